using System.Text;
using System.Runtime.InteropServices;

/// <summary>
/// Gør det muligt at skrive til og læse fra .INI filer.
/// </summary>
public sealed class IniFile
{
	//danner INI stien
	public string FilePath;
	/// <summary>
	/// Without a CharSet these imports marshal strings as ANSI, the DllImport default.
	/// </summary>
	[DllImport("kernel32")]
	private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
	[DllImport("kernel32")]
	private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
	/// <summary>
	/// Kræver at der gives en INI fil som argument.
	/// </summary>
	/// <param name="iniPath">Den sti INI filen ligger på.</param>
	public IniFile(string iniPath)
	{
		FilePath = iniPath;
	}
	/// <summary>
	/// Skriver til .INI fil.
	/// </summary>
	public void WriteValue(string section, string key, string value)
	{
		WritePrivateProfileString(section, key, value, this.FilePath);
	}
	/// <summary>
	/// Læser fra .INI fil.
	/// </summary>
	public string ReadValue(string section, string key)
	{

		System.Text.StringBuilder buffer = new System.Text.StringBuilder(255);
		// At most 254 characters come back, as the 255 buffer also holds the closing null; a
		// missing key or section gives an empty string through the "" default.
		GetPrivateProfileString(section, key, "", buffer, 255, this.FilePath);
		return buffer.ToString();

	}
}
