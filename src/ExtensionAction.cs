using System;
using System.Windows.Forms;

/// <summary>
/// Gives the entry a new extension built from a text, whose tokens are filled in from the entry.
/// The default text is the extension token alone, so the extension stays as it is. Folders keep
/// theirs.
/// </summary>
public sealed class ExtensionAction : OptionsBase
{
	private string p_Ext;

	public ExtensionAction(string objConfigFile)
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

	public override bool ResetDefaults()
	{
		SetExtension(ResourceStrings.Get(-959910284));
		SaveSettings();
		return true;
	}//end-sub

	public override bool LoadSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		string sTmp = objDB.ReadValue(GetSection(), "_Ext");
		// An empty value falls back to the default.
		SetExtension(sTmp.Length != 0 ? Unescape(sTmp) : ResourceStrings.Get(-959910284));
		return true;
	}//end-sub

	public override bool SaveSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		objDB.WriteValue(GetSection(), "_Ext", Escape(GetExtension()));
		return true;
	}//end-sub

	public override string Serialize()
	{
		return string.Format("{0}§{1}", base.Serialize(), Escape(GetExtension()));
	}//end-sub

	public override void Deserialize(string strUpdate)
	{
		string[] sArr1 = strUpdate.Split(new char[] { '§' }, StringSplitOptions.RemoveEmptyEntries);
		base.Deserialize(strUpdate);
		try { SetExtension(Unescape(sArr1[2])); } catch (Exception) { SetExtension(ResourceStrings.Get(-959910284)); }
	}//end-sub

	//  Get Extension
	public string GetExtension() { return p_Ext; }
	//  Set Extension
	public void SetExtension(string p_Ext) { this.p_Ext = p_Ext; }

}//end-class
