using System;
using System.Windows.Forms;

/// <summary>
/// Gives the entry a new folder. In Pattern mode the folder is the pattern itself, in Text mode it
/// is a subfolder of the entry's folder named by the text; the tokens of both are filled in from
/// the entry. The default pattern is the folder token and the default text is empty, so neither
/// mode moves anything until it is edited. FolderSourcePanel calls the members by their short
/// names: bpr and ew(string) for the pattern, ex for the text, ew for the mode.
/// </summary>
public sealed class FolderSettings : OptionsBase
{
	private string p_Pattern;
	private string p_Text;
	private CommonTypes.GroupMode p_Mode;

	public FolderSettings(string objConfigFile)
	{
		SetKind(CommonTypes.EntryKind.Folder);
		SetCaption("Move to Folder");
		SetSection(ResourceStrings.Get(-959915609));
		SetEnabled(true);
		SetTypeName(objConfigFile);
		LoadSettings();
	}//end-sub

	public override CommonTypes.ApplyResult Apply(AudioFile SongData, int intCount, bool boolPreview, ref int intCounter, ref int intWidth, ref string[] strCustVar, ref string strMod, AppContext objMain)
	{
		string sOldFolder = SongData.Directory();

		try
		{
			if (ew() == CommonTypes.GroupMode.Pattern) { SongData.Directory(CommonTypes.ExpandSliceTokens(bpr(), SongData, null, intCount, objMain)); }
			else { SongData.Directory(sOldFolder + CommonTypes.ExpandSliceTokens(ex(), SongData, null, intCount, objMain)); }
		}
		catch (Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		// The setter ends the folder with one backslash, so the stored folder is compared.
		if (sOldFolder.CompareTo(SongData.Directory()) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new FolderSourcePanel(this, objMain, lstNewFiles); }

	public override bool ResetDefaults()
	{
		ew(ResourceStrings.Get(-959910334));
		ex(string.Empty);
		ew(CommonTypes.GroupMode.Text);
		SaveSettings();
		return true;
	}//end-sub

	public override bool LoadSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		string sTmp = objDB.ReadValue(GetSection(), "_Pattern");
		ew(sTmp.Length != 0 ? Unescape(sTmp) : ResourceStrings.Get(-959910334));
		ex(Unescape(objDB.ReadValue(GetSection(), "_Text")));
		try { ew((CommonTypes.GroupMode)int.Parse(objDB.ReadValue(GetSection(), "_Mode"))); } catch (Exception) { ew(CommonTypes.GroupMode.Text); }
		return true;
	}//end-sub

	public override bool SaveSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		objDB.WriteValue(GetSection(), "_Pattern", Escape(bpr()));
		objDB.WriteValue(GetSection(), "_Text", Escape(ex()));
		objDB.WriteValue(GetSection(), "_Mode", string.Format("{0}", (int)ew()));
		return true;
	}//end-sub

	/// <summary>
	/// The mode comes first and the text last; the split keeps empty fields, so an empty pattern or
	/// text reads back as empty.
	/// </summary>
	public override string Serialize()
	{
		return string.Format("{0}§{1}§{2}§{3}", base.Serialize(), (int)ew(), Escape(bpr()), Escape(ex()));
	}//end-sub

	public override void Deserialize(string strUpdate)
	{
		string[] sArr1 = strUpdate.Split(new char[] { '§' }, StringSplitOptions.None);
		base.Deserialize(strUpdate);
		try { ew((CommonTypes.GroupMode)int.Parse(sArr1[2].Trim())); } catch (Exception) { ew(CommonTypes.GroupMode.Text); }
		try { ew(Unescape(sArr1[3])); } catch (Exception) { ew(ResourceStrings.Get(-959910334)); }
		try { ex(Unescape(sArr1[4])); } catch (Exception) { ex(string.Empty); }
	}//end-sub

	//  Get Pattern
	public string bpr() { return p_Pattern; }
	//  Set Pattern
	public void ew(string p_Pattern) { this.p_Pattern = p_Pattern; }
	//  Get Text
	public string ex() { return p_Text; }
	//  Set Text
	public void ex(string p_Text) { this.p_Text = p_Text; }
	//  Get Mode
	public CommonTypes.GroupMode ew() { return p_Mode; }
	//  Set Mode
	public void ew(CommonTypes.GroupMode p_Mode) { this.p_Mode = p_Mode; }

}//end-class
