/*
 * Gets icons from the Windows shell through SHGetFileInfo: either the icon for a file path or a
 * folder icon, in large or small size. Each method builds a flag set and lets the shell fill a
 * ShellFileInfo. It then clones the returned icon into a managed copy and destroys the native
 * handle.
 */
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;

public sealed partial class IconLoader {
	public enum IconKind { Large, Small }
	public enum IconSize { Open, Closed }

	#region [] Constants
	/// <summary>
	/// SHGFI_ICON plus SHGFI_USEFILEATTRIBUTES, so the shell works from the given attributes and
	/// the path need not exist.
	/// </summary>
	private const uint IconFlags = 0x110;
	private const uint LinkOverlayFlag = 0x8000;
	private const uint SmallIconFlag = 0x1;
	private const uint OpenIconFlag = 0x2;
	private const uint NormalFileAttribute = 0x80;
	private const uint DirectoryAttribute = 0x10;
	#endregion

	#region [] Methods
	public static Icon LoadFileIcon(string path, IconKind kind, bool linkOverlay) {
		ShellNativeMethods.ShellFileInfo info = new ShellNativeMethods.ShellFileInfo();

		uint flags = IconFlags;

		if(linkOverlay == true) {
			// The flags are separate bits, so adding them is the same as combining them.
			flags = flags + LinkOverlayFlag;
		}

		if(kind == IconKind.Small) {
			flags = flags + SmallIconFlag;
		}

		ShellNativeMethods.SHGetFileInfo(path, NormalFileAttribute, ref info, (uint)Marshal.SizeOf(info), flags);

		// The clone does not depend on the native handle, which is destroyed next.
		Icon icon = (Icon)Icon.FromHandle(info.iconHandle).Clone(); 

		IconNativeMethods.DestroyIcon(info.iconHandle);

		return icon;
	}

	public static Icon LoadShellIcon(IconKind kind, IconSize state) {
		uint flags = IconFlags;

		if(state == IconSize.Open){
			flags = flags + OpenIconFlag;
		}

		if(kind == IconKind.Small){
			flags = flags + SmallIconFlag;
		}

		ShellNativeMethods.ShellFileInfo info = new ShellNativeMethods.ShellFileInfo();

		ShellNativeMethods.SHGetFileInfo(null, DirectoryAttribute, ref info, (uint)Marshal.SizeOf(info), flags);

		Icon icon = Icon.FromHandle(info.iconHandle);

		icon = (Icon)Icon.FromHandle(info.iconHandle).Clone();

		IconNativeMethods.DestroyIcon(info.iconHandle);

		return icon;
	}
	#endregion
}
