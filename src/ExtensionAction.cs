using System;
using System.Windows.Forms;

/// <summary>
/// Gives the entry a new extension built from a text, whose tokens are filled in from the entry.
/// The default text is the extension token alone, so the extension stays as it is. Folders keep
/// theirs.
/// </summary>
public sealed class ExtensionAction : TextSettingAction
{
	public ExtensionAction(string objConfigFile)
		: base("_Ext", ResourceStrings.Get(-959910284))
	{
		SetKind(CommonTypes.EntryKind.Extension);
		SetCaption("Change Extension");
		SetSection(ResourceStrings.Get(-959952849));
		SetEnabled(true);
		SetTypeName(objConfigFile);
		LoadSettings();
	}//end-sub

	public override CommonTypes.ApplyResult Apply(AudioFile SongData, int intCount, bool boolPreview, ref int intCounter, ref int intWidth, ref string[] strCustVar, ref string strMod, AppContext objMain)
	{
		string sNewExt = SongData.Extension();
		string sTmp = sNewExt;

		if (SongData.Status() == CommonTypes.ItemType.Folder) { return CommonTypes.ApplyResult.Unchanged; }
		try
		{
			sTmp = CommonTypes.ExpandSliceTokens(GetExtension(), SongData, null, intCount, objMain);
			SongData.Extension(sTmp);
		}
		catch (Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		if (sNewExt.CompareTo(sTmp) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new TokenTextEditor(this, objMain, lstNewFiles, GetExtension, SetExtension); }

	//  Get Extension
	public string GetExtension() { return GetText(); }
	//  Set Extension
	public void SetExtension(string value) { SetText(value); }

}//end-class
