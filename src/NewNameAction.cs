using System;
using System.Windows.Forms;

/// <summary>
/// Gives the base name a new name built from a pattern, whose tokens are filled in from the entry.
/// The default pattern is the base-name token alone, so the name stays as it is.
/// </summary>
public sealed class NewNameAction : OptionsBase
{
	private string p_Pattern;

	public NewNameAction(string objConfigFile)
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

	public override bool ResetDefaults()
	{
		SetPattern(ResourceStrings.Get(-959910397));
		SaveSettings();
		return true;
	}//end-sub

	public override bool LoadSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		string sTmp = objDB.ReadValue(GetSection(), "_Pattern");
		// An empty value falls back to the default.
		SetPattern(sTmp.Length != 0 ? Unescape(sTmp) : ResourceStrings.Get(-959910397));
		return true;
	}//end-sub

	public override bool SaveSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		objDB.WriteValue(GetSection(), "_Pattern", Escape(GetPattern()));
		return true;
	}//end-sub

	public override string Serialize()
	{
		return string.Format("{0}§{1}", base.Serialize(), Escape(GetPattern()));
	}//end-sub

	public override void Deserialize(string strUpdate)
	{
		string[] sArr1 = strUpdate.Split(new char[] { '§' }, StringSplitOptions.RemoveEmptyEntries);
		base.Deserialize(strUpdate);
		// The index is read inside the try, so a line without the pattern falls back to the default.
		try { SetPattern(Unescape(sArr1[2])); } catch (Exception) { SetPattern(ResourceStrings.Get(-959910397)); }
	}//end-sub

	//  Get Pattern
	public string GetPattern() { return p_Pattern; }
	//  Set Pattern
	public void SetPattern(string p_Pattern) { this.p_Pattern = p_Pattern; }

}//end-class
