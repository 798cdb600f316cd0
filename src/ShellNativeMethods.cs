/*
 * Declares the Shell32 SHGetFileInfo call and the structures passed to native code.
 */
using System;
using System.Runtime.InteropServices;

public sealed class ShellNativeMethods {
	#region [] Methods
	[DllImport("Shell32.dll")]
	public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref ShellFileInfo psfi, uint cbFileInfo, uint uFlags);
	#endregion

	#region [] Structures
	/// <summary>
	/// Mirrors the Win32 SHFILEINFO layout; with no CharSet given the strings marshal as ANSI, so
	/// the two inline buffers hold 260 and 80 bytes.
	/// </summary>
	public struct ShellFileInfo {
		public IntPtr iconHandle;
		public int iconIndex;
		public uint attributes;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string displayName;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string typeName;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct RawBlock {
		public ushort reserved;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public byte[] data;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct RawBlockContainer {
		public RawBlock content;
	}

	/// <summary>
	/// Uses a Unicode layout, so caption is marshaled as a pointer to a wide string.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	public struct WindowBlock {
		public IntPtr handle;
		public IntPtr module;
		public IntPtr instance;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string caption;
		public UInt32 style;
		public IntPtr flags;
		public int index;
		public IntPtr extra;
	}
	#endregion
}
