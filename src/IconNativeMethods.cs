/*
 * Declares User32 DestroyIcon, which frees a native icon handle.
 */
using System;
using System.Runtime.InteropServices;

public sealed class IconNativeMethods {
	#region [] Methods
	[DllImport("User32.dll")]
	public static extern int DestroyIcon(IntPtr hIcon);
	#endregion
}
