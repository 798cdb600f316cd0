/*
 * Removes a set number of characters from one end of a file's base name and writes the result
 * back. Apply reports Changed or Unchanged and puts any exception message in strMod. The count and
 * side are stored in the INI section "trim" and also round-trip through §-separated text appended
 * to the base text.
 */
using System;
using System.Windows.Forms;

public sealed class TrimRule : OptionsBase
{
	private int p_Count;
	private CommonTypes.TrimSide p_Side;

	// ==========================================================================
	//  Name : TrimRule
	//  Purpose : constructor
	//  Returns : none
	// ==========================================================================
	public TrimRule(string objConfigFile)
	{
		SetKind(CommonTypes.EntryKind.Trim);
		SetCaption("Trim Characters");
		SetSection("trim");
		SetEnabled(true);
		SetTypeName(objConfigFile);
		// Loading comes last because it needs the section and file name set above.
		LoadSettings();
	}//end-sub

	public override CommonTypes.ApplyResult Apply(AudioFile SongData, int intCount, bool boolPreview, ref int intCounter, ref int intWidth, ref string[] strCustVar, ref string strMod, AppContext objMain)
	{
		string sNewFile = SongData.BaseName();
		string sTmp = sNewFile;

		try
		{
			// A count at or above the length empties the name. For "Track01" with count 2, Right
			// gives "Track" and Left gives "ack01"; a count of 7 or more gives an empty name. Any
			// side other than Right trims from the left. A negative count makes Remove throw,
			// which the catch turns into Unchanged.
			if (GetTrimCount() >= sTmp.Length) { sTmp = string.Empty; }
			else if (GetTrimSide() == CommonTypes.TrimSide.Right) { sTmp = sTmp.Remove(sTmp.Length - GetTrimCount()); }
			else { sTmp = sTmp.Remove(0, GetTrimCount()); }
			SongData.BaseName(sTmp);
		}
		catch(Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		if (sNewFile.CompareTo(sTmp) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new TrimEditor(this, objMain, lstNewFiles); }

	public override bool ResetDefaults()
	{
		SetTrimCount(1);
		SetTrimSide(CommonTypes.TrimSide.Left);
		// Sets count 1 on the Left side and saves it at once.
		SaveSettings();
		return true;
	}//end-sub

	public override bool LoadSettings()
	{
		string sTmp = string.Empty;

		IniFile objDB = new IniFile(GetTypeName());

		sTmp = objDB.ReadValue(GetSection(), "_Count");
		try { SetTrimCount(int.Parse(sTmp)); } catch (Exception) { SetTrimCount(1); }
		sTmp = objDB.ReadValue(GetSection(), "_Side");
		// The side is stored as its enum integer, and any integer parses and is cast without a
		// range check.
		try { SetTrimSide((CommonTypes.TrimSide)int.Parse(sTmp)); } catch (Exception) { SetTrimSide(CommonTypes.TrimSide.Left); }
		return true;
	}//end-sub

	public override bool SaveSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		objDB.WriteValue(GetSection(), "_Count", string.Format("{0}", GetTrimCount()));
		objDB.WriteValue(GetSection(), "_Side", string.Format("{0}", (int)GetTrimSide()));
		return true;
	}//end-sub

	public override string Serialize()
	{
		string sTmp = string.Empty;
		sTmp = base.Serialize();
		sTmp = String.Format("{0}§{1}§{2}", sTmp, GetTrimCount(), (int)GetTrimSide());
		return sTmp;
	}//end-sub

	public override void Deserialize(string strUpdate)
	{
		int i = 0;
		// Empty segments are dropped, so the indexes count only non-empty fields; the count and
		// side are read at indexes 2 and 3.
		string[] sArr1 = strUpdate.Split(new char[] {'§'}, StringSplitOptions.RemoveEmptyEntries);
		base.Deserialize(strUpdate);
		i = 2;
		if (sArr1[i] != null) { try { SetTrimCount(int.Parse(sArr1[i].Trim())); } catch (Exception) { SetTrimCount(1); } }
		if (sArr1[i + 1] != null) { try { SetTrimSide((CommonTypes.TrimSide)int.Parse(sArr1[i + 1].Trim())); } catch (Exception) { SetTrimSide(CommonTypes.TrimSide.Left); } }
	}//end-sub

	//  Get Count
	public int GetTrimCount() { return p_Count; }
	//  Set Count
	public void SetTrimCount(int p_Count) { this.p_Count = p_Count; }
	//  Get Side
	public CommonTypes.TrimSide GetTrimSide() { return p_Side; }
	//  Set Side
	public void SetTrimSide(CommonTypes.TrimSide p_Side) { this.p_Side = p_Side; }

}//end-class
