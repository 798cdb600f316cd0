using System;
using System.Windows.Forms;

/// <summary>
/// Adds a text, whose tokens are filled in from the entry, before the base name (Left) or after it
/// (Right).
/// </summary>
public sealed class AddTextAction : OptionsBase
{
	private string p_Text;
	private CommonTypes.TrimSide p_Side;

	public AddTextAction(string objConfigFile)
	{
		SetKind(CommonTypes.EntryKind.AddText);
		SetCaption("Add Text");
		SetSection(ResourceStrings.Get(-959915875));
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
			if (GetSide() == CommonTypes.TrimSide.Right) { sTmp = sTmp + CommonTypes.ExpandSliceTokens(GetText(), SongData, null, intCount, objMain); }
			else { sTmp = CommonTypes.ExpandSliceTokens(GetText(), SongData, null, intCount, objMain) + sTmp; }
			SongData.BaseName(sTmp);
		}
		catch (Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		if (sNewFile.CompareTo(sTmp) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new AddTextEditor(this, objMain, lstNewFiles); }

	public override bool ResetDefaults()
	{
		SetText(string.Empty);
		SetSide(CommonTypes.TrimSide.Left);
		SaveSettings();
		return true;
	}//end-sub

	public override bool LoadSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		SetText(Unescape(objDB.ReadValue(GetSection(), "_Text")));
		try { SetSide((CommonTypes.TrimSide)int.Parse(objDB.ReadValue(GetSection(), "_Side"))); } catch (Exception) { SetSide(CommonTypes.TrimSide.Left); }
		return true;
	}//end-sub

	public override bool SaveSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		objDB.WriteValue(GetSection(), "_Text", Escape(GetText()));
		objDB.WriteValue(GetSection(), "_Side", string.Format("{0}", (int)GetSide()));
		return true;
	}//end-sub

	/// <summary>
	/// The side comes before the text, so an empty text, which the split drops, is the last field
	/// and leaves the side in its place.
	/// </summary>
	public override string Serialize()
	{
		return string.Format("{0}§{1}§{2}", base.Serialize(), (int)GetSide(), Escape(GetText()));
	}//end-sub

	public override void Deserialize(string strUpdate)
	{
		string[] sArr1 = strUpdate.Split(new char[] { '§' }, StringSplitOptions.RemoveEmptyEntries);
		base.Deserialize(strUpdate);
		try { SetSide((CommonTypes.TrimSide)int.Parse(sArr1[2].Trim())); } catch (Exception) { SetSide(CommonTypes.TrimSide.Left); }
		try { SetText(Unescape(sArr1[3])); } catch (Exception) { SetText(string.Empty); }
	}//end-sub

	//  Get Text
	public string GetText() { return p_Text; }
	//  Set Text
	public void SetText(string p_Text) { this.p_Text = p_Text; }
	//  Get Side
	public CommonTypes.TrimSide GetSide() { return p_Side; }
	//  Set Side
	public void SetSide(CommonTypes.TrimSide p_Side) { this.p_Side = p_Side; }

}//end-class
