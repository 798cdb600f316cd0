using System;
using System.Windows.Forms;

/// <summary>
/// Removes every occurrence of each of the given characters from the base name: "a_b-c" with "_-"
/// becomes "abc".
/// </summary>
public sealed class RemoveCharactersAction : TextSettingAction
{
	public RemoveCharactersAction(string objConfigFile)
		: base("_Chars", string.Empty)
	{
		SetKind(CommonTypes.EntryKind.RemoveCharacters);
		SetCaption("Remove Characters");
		SetSection(ResourceStrings.Get(-959951982));
		SetEnabled(true);
		SetTypeName(objConfigFile);
		LoadSettings();
	}//end-sub

	public override CommonTypes.ApplyResult Apply(AudioFile SongData, int intCount, bool boolPreview, ref int intCounter, ref int intWidth, ref string[] strCustVar, ref string strMod, AppContext objMain)
	{
		string sNewFile = SongData.BaseName();
		string sTmp = sNewFile;

		try
		{
			// Each character becomes a one-character string for ReplaceAll.
			sTmp = CommonTypes.ReplaceAll(sTmp, Array.ConvertAll(GetCharacters().ToCharArray(), Convert.ToString), string.Empty);
			SongData.BaseName(sTmp);
		}
		catch (Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		if (sNewFile.CompareTo(sTmp) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new TextFieldsEditor(this, objMain, lstNewFiles, new string[] { "&Characters:" }, new Func<string>[] { GetCharacters }, new Action<string>[] { SetCharacters }); }

	//  Get Characters
	public string GetCharacters() { return GetText(); }
	//  Set Characters
	public void SetCharacters(string value) { SetText(value); }

}//end-class
