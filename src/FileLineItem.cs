using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Names the entries from the lines of a text file: the entry at position N in the list gets line
/// N as its base name. Entries past the last line, or on an empty line, keep their name, and so
/// does every entry while no file is set.
/// </summary>
public sealed class FileLineItem : TextSettingAction
{
	public FileLineItem(string objConfigFile)
		: base("_File", string.Empty)
	{
		SetKind(CommonTypes.EntryKind.FileLine);
		SetCaption("Names from File");
		SetSection(ResourceStrings.Get(-959952601));
		SetEnabled(true);
		SetTypeName(objConfigFile);
		LoadSettings();
	}//end-sub

	/// <summary>
	/// The lines are read once per run into strCustVar, which RunActions starts as null and hands to
	/// every entry. A file that can't be read gives its message on each entry.
	/// </summary>
	public override CommonTypes.ApplyResult Apply(AudioFile SongData, int intCount, bool boolPreview, ref int intCounter, ref int intWidth, ref string[] strCustVar, ref string strMod, AppContext objMain)
	{
		string sNewFile = SongData.BaseName();
		string sTmp = sNewFile;

		if (GetListFile().Length == 0) { return CommonTypes.ApplyResult.Unchanged; }
		try
		{
			if (strCustVar == null) { strCustVar = File.ReadAllLines(GetListFile()); }
			if (intCount < strCustVar.Length && strCustVar[intCount].Length != 0) { sTmp = strCustVar[intCount]; }
			SongData.BaseName(sTmp);
		}
		catch (Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		if (sNewFile.CompareTo(sTmp) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new TextFieldsEditor(this, objMain, lstNewFiles, new string[] { null }, new Func<string>[] { GetListFile }, new Action<string>[] { SetListFile }); }

	//  Get ListFile
	public string GetListFile() { return GetText(); }
	//  Set ListFile
	public void SetListFile(string value) { SetText(value); }

}//end-class
