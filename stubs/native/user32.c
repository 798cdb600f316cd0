/* Stand-in for user32.dll: DestroyIcon as src/IconNativeMethods.cs imports it. Under Mono an
 * icon handle is a libgdiplus image (shell32's SHGetFileInfo makes them), so destroying it
 * disposes that image. Returns nonzero on success. */
extern int GdipDisposeImage(void *image);

int DestroyIcon(void *icon)
{
    return icon != 0 && GdipDisposeImage(icon) == 0;
}
