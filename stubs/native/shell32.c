/* Stand-in for shell32.dll: SHGetFileInfo as src/IconLoader.cs calls it (ANSI form, as
 * src/ShellNativeMethods.cs imports it without a CharSet). Under Mono an icon handle is a
 * libgdiplus image, so the icon asked for (SHGFI_ICON) is answered with a blank, fully
 * transparent 32-bit ARGB bitmap, 16x16 for SHGFI_SMALLICON and 32x32 otherwise, put in the
 * struct's icon field; user32's DestroyIcon disposes it. The other fields are left as given. */
#include <stdint.h>
#include <stddef.h>

#define SHGFI_SMALLICON 0x1
#define SHGFI_ICON 0x100
#define PIXEL_FORMAT_32BPP_ARGB 0x26200A
#define GDIPLUS_NOT_INITIALIZED 18

/* ShellNativeMethods.ShellFileInfo: sequential, CharSet Ansi. */
typedef struct {
    void *iconHandle;
    int32_t iconIndex;
    uint32_t attributes;
    char displayName[260];
    char typeName[80];
} ShellFileInfo;

typedef struct {
    uint32_t GdiplusVersion;
    void *DebugEventCallback;
    int32_t SuppressBackgroundThread;
    int32_t SuppressExternalCodecs;
} GdiplusStartupInput;

extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);
extern int GdiplusStartup(uintptr_t *token, const GdiplusStartupInput *input, void *output);

static void *blank_icon(int size)
{
    void *image = NULL;
    int status = GdipCreateBitmapFromScan0(size, size, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &image);
    if (status == GDIPLUS_NOT_INITIALIZED) {
        /* Called before System.Drawing has started GDI+. */
        GdiplusStartupInput input = { 1, NULL, 0, 0 };
        uintptr_t token;
        GdiplusStartup(&token, &input, NULL);
        status = GdipCreateBitmapFromScan0(size, size, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &image);
    }
    return status == 0 ? image : NULL;
}

intptr_t SHGetFileInfoA(const char *path, uint32_t attributes, ShellFileInfo *info, uint32_t size, uint32_t flags)
{
    (void)path;
    (void)attributes;
    if (!info || size < sizeof(ShellFileInfo)) return 0;
    if (flags & SHGFI_ICON) {
        info->iconHandle = blank_icon(flags & SHGFI_SMALLICON ? 16 : 32);
        info->iconIndex = 0;
        return info->iconHandle != NULL;
    }
    return 1;
}

intptr_t SHGetFileInfo(const char *path, uint32_t attributes, ShellFileInfo *info, uint32_t size, uint32_t flags)
{
    return SHGetFileInfoA(path, attributes, info, size, flags);
}
