using System;
using System.Windows.Forms;

/// <summary>
/// Gives the base name a new name built from a pattern, whose tokens are filled in from the entry.
/// The default pattern is the base-name token alone, so the name stays as it is.
/// </summary>
public sealed class NewNameAction : TextSettingAction
{
	public NewNameAction(string objConfigFile)
		: base("_Pattern", ResourceStrings.Get(-959910397))
	{
		SetKind(CommonTypes.EntryKind.NewName);
		SetCaption("New Name");
		SetSection(ResourceStrings.Get(-959937171));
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
			sTmp = CommonTypes.ExpandSliceTokens(GetPattern(), SongData, null, intCount, objMain);
			SongData.BaseName(sTmp);
		}
		catch (Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		if (sNewFile.CompareTo(sTmp) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new TokenTextEditor(this, objMain, lstNewFiles, GetPattern, SetPattern); }

	//  Get Pattern
	public string GetPattern() { return GetText(); }
	//  Set Pattern
	public void SetPattern(string value) { SetText(value); }

}//end-class
