/*
 * Builds a sequence number, numeric or alphabetic, wraps it in a prefix and suffix, expands
 * tokens, and sets the result as the file's new base name. The old base name is used only to
 * decide whether Apply reports Changed or Unchanged. Apply shares its ref counter and width with
 * the caller across calls. A width of -1 marks the first call: that call computes the width and
 * resets the counter to the start number, and later calls reuse both and add the step. Settings
 * live in an INI section and in §-separated text, with backslashes in the prefix and suffix
 * escaped in both forms.
 */
using System;
using System.Windows.Forms;

public sealed class NumberingRule : OptionsBase
{
	/// <summary>
	/// Start number: the value the counter is reset to on the first Apply call.
	/// </summary>
	private int p_Num;
	/// <summary>
	/// Step added to the counter after each file is numbered.
	/// </summary>
	private int p_Inc;
	/// <summary>
	/// Width used only when the padding mode is Fixed.
	/// </summary>
	private int p_Pad;
	/// <summary>
	/// Style read by Apply: Numeric formats the counter as digits, Alphabetic through
	/// ToColumnLetters.
	/// </summary>
	private CommonTypes.NumberingStyle p_N;
	/// <summary>
	/// Padding mode: None skips padding, Fixed uses p_Pad, and Auto derives the width on the first
	/// call.
	/// </summary>
	private CommonTypes.PaddingMode p_LZ;
	/// <summary>
	/// Held unescaped in memory; the backslash escape is applied only when saving or serializing.
	/// </summary>
	private  string p_P; 
	private string p_S; 
	/// <summary>
	/// Rule-specific flag persisted as _Valid, kept apart from the value the constructor passes to
	/// the base SetEnabled.
	/// </summary>
	private bool p_V;

	// ==========================================================================
	//  Name : NumberingRule
	//  Purpose : constructor
	//  Returns : none
	// ==========================================================================
	public NumberingRule(string objConfigFile)
	{
		// File Renaming
		SetKind(CommonTypes.EntryKind.Numbering);
		SetCaption("File Renaming");
		SetSection("frename");
		SetEnabled(true);
		SetTypeName(objConfigFile);
		// Loading comes last because it reads the INI file named by SetTypeName under the section
		// set just above.
		LoadSettings();
	}//end-sub

	public override CommonTypes.ApplyResult Apply(AudioFile SongData, int intCount, bool boolPreview, ref int intCounter, ref int intWidth, ref string[] strCustVar, ref string strMod, AppContext objMain)
	{
		string sNewFile = SongData.BaseName();
		string sTmp = sNewFile;

		try
		{
			if (intWidth == -1)
			{ intWidth = 1;	if (GetPaddingMode() == CommonTypes.PaddingMode.Fixed) { intWidth = GetPaddingWidth();	} if (GetPaddingMode() == CommonTypes.PaddingMode.Auto) { if (GetNumberingStyle() == CommonTypes.NumberingStyle.Numeric) { intWidth = ((intCounter*GetStep()) + GetStartNumber()).ToString().Length; } if (GetNumberingStyle() == CommonTypes.NumberingStyle.Alphabetic) { intWidth = CommonTypes.ToColumnLetters((intCounter*GetStep()) + GetStartNumber()).Length; } }
				intCounter = GetStartNumber();
			}

			// Only these two styles replace sTmp; any other style value leaves it holding the old
			// base name.
			if (GetNumberingStyle() == CommonTypes.NumberingStyle.Numeric) { sTmp = intCounter.ToString();	}
			if (GetNumberingStyle() == CommonTypes.NumberingStyle.Alphabetic) { sTmp = CommonTypes.ToColumnLetters(intCounter); }
			// Every mode except None pads to the width fixed on the first call.
			if (GetPaddingMode() != CommonTypes.PaddingMode.None)	{ sTmp = CommonTypes.PadLeftTo(sTmp, intWidth); }
			// The counter advances after formatting, so the first file gets the start number:
			// start 1 and step 2 give 1, 3, 5.
			intCounter = intCounter + GetStep();
			sTmp = GetPrefix() + sTmp + GetSuffix();
			// Tokens are expanded after the prefix and suffix are joined, so tokens written in
			// either one are expanded too. If this call throws, the counter has already advanced,
			// but the base name is left as it was.
			sTmp = CommonTypes.ExpandSliceTokens(sTmp, SongData, null, intCount, objMain);
			SongData.BaseName(sTmp);
		}
		catch(Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		// A zero CompareTo result means the new name equals the old one, so the file counts as
		// unchanged.
		if (sNewFile.CompareTo(sTmp) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub
	
	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new NumberingEditor(this, objMain, lstNewFiles); }

	/// <summary>
	/// Resets memory to the defaults and then writes them, so the INI file matches right away.
	/// </summary>
	public override bool ResetDefaults()
	{
		SetStartNumber(1);
		SetStep(1);
		SetPaddingWidth(1);
		SetNumberingStyle(CommonTypes.NumberingStyle.Numeric);
		SetPaddingMode(CommonTypes.PaddingMode.Auto);
		SetPrefix(string.Empty);
		SetSuffix("");
		SetIsEnabled(false);
		SaveSettings();
		return true;
	}//end-sub

	public override bool LoadSettings()
	{
		string sTmp = string.Empty;

		// Each value falls back to its default when it is missing or cannot be parsed. Any parsed
		// integer is cast to its enum without a range check.
		IniFile objDB = new IniFile(GetTypeName());

		sTmp = objDB.ReadValue(GetSection(), "_Start");
		try { SetStartNumber(int.Parse(sTmp)); } catch (Exception Exp) { SetStartNumber(1); }
		sTmp = objDB.ReadValue(GetSection(), "_Inc");
		try { SetStep(int.Parse(sTmp)); } catch (Exception Exp) { SetStep(1); }
		sTmp = objDB.ReadValue(GetSection(), "_Indent");
		try { SetPaddingWidth(int.Parse(sTmp)); } catch (Exception Exp) { SetPaddingWidth(1); }
		sTmp = objDB.ReadValue(GetSection(), "_Type");
		try { SetNumberingStyle((CommonTypes.NumberingStyle)int.Parse(sTmp)); } catch (Exception Exp) { SetNumberingStyle(CommonTypes.NumberingStyle.Numeric); }
		sTmp = objDB.ReadValue(GetSection(), "_Lead");
		try { SetPaddingMode((CommonTypes.PaddingMode)int.Parse(sTmp)); } catch (Exception Exp) { SetPaddingMode(CommonTypes.PaddingMode.Auto); }
		sTmp = objDB.ReadValue(GetSection(), "_Pre");
		// Reverses the escape that SaveSettings applies to backslashes; if processing fails, the
		// prefix becomes empty.
		try { SetPrefix(sTmp.Replace("َ\\:","\\")); } catch (Exception Exp) { SetPrefix(string.Empty); }
		sTmp = objDB.ReadValue(GetSection(), "_Post");
		try { SetSuffix(sTmp.Replace("َ\\:","\\")); } catch (Exception Exp) { SetSuffix(""); }
		sTmp = objDB.ReadValue(GetSection(), "_Valid");
		try { SetIsEnabled(bool.Parse(sTmp)); } catch (Exception Exp) { SetIsEnabled(false); }
		return true;

	}//end-sub
	
	public override bool SaveSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		// Enums are written as integers and the flag as bool text, which is the form LoadSettings
		// parses back.
		objDB.WriteValue(GetSection(), "_Start", string.Format("{0}", GetStartNumber()));
		objDB.WriteValue(GetSection(), "_Inc", string.Format("{0}", GetStep()));
		objDB.WriteValue(GetSection(), "_Indent", string.Format("{0}", GetPaddingWidth()));
		objDB.WriteValue(GetSection(), "_Type", string.Format("{0}", (int)GetNumberingStyle()));
		objDB.WriteValue(GetSection(), "_Lead", string.Format("{0}", (int)GetPaddingMode()));
		objDB.WriteValue(GetSection(), "_Pre", string.Format("{0}", GetPrefix().Replace("\\", "َ\\:")));
		objDB.WriteValue(GetSection(), "_Post", string.Format("{0}", GetSuffix().Replace("\\", "َ\\:")));
		objDB.WriteValue(GetSection(), "_Valid", string.Format("{0}", GetIsEnabled()));
		return true;

	}//end-sub
	
	public override string Serialize()
	{
		string sTmp = string.Empty;
		sTmp = base.Serialize();
		// Fields follow the base text, each after a "§". Their order must match the indexes that
		// Deserialize reads.
		sTmp = String.Format("{0}§{1}§{2}§{3}§{4}§{5}§{6}§{7}§{8}", sTmp, GetStartNumber(), GetStep(), GetPaddingWidth(), (int)GetNumberingStyle(), (int)GetPaddingMode(), GetPrefix().Replace("\\", "َ\\:"), GetSuffix().Replace("\\", "َ\\:"), GetIsEnabled());
		return sTmp;

	}//end-sub
	
	public override void Deserialize(string strUpdate)
	{
		int i = 0;
		// Empty entries are kept, so an empty prefix or suffix leaves later fields at their index.
		// Too few fields cause an IndexOutOfRange exception, which the per-field catches do not
		// handle.
		string[] sArr1 = strUpdate.Split(new char[] {'§'}, StringSplitOptions.None);
		base.Deserialize(strUpdate);
		// Fields are read from index 2 onward, so the base text is expected to fill indexes 0 and
		// 1.
		i = 2;
		if (sArr1[i] != null) { try { SetStartNumber(int.Parse(sArr1[i].Trim()));	} catch (Exception Exp) { SetStartNumber(1); } }
		if (sArr1[i + 1] != null) { try { SetStep(int.Parse(sArr1[i + 1].Trim())); } catch (Exception Exp) { SetStep(1); } }
		if (sArr1[i + 2] != null) { try { SetPaddingWidth(int.Parse(sArr1[i + 2].Trim())); }	catch (Exception Exp) { SetPaddingWidth(1); } }
		if (sArr1[i + 3] != null) { try { SetNumberingStyle((CommonTypes.NumberingStyle)int.Parse(sArr1[i + 3].Trim())); } catch (Exception Exp) { SetNumberingStyle(CommonTypes.NumberingStyle.Numeric); } }
		if (sArr1[i + 4] != null) { try { SetPaddingMode((CommonTypes.PaddingMode)int.Parse(sArr1[i + 4].Trim())); } catch (Exception Exp) { SetPaddingMode(CommonTypes.PaddingMode.Auto); } }
		if (sArr1[i + 5] != null) { try { SetPrefix(sArr1[i + 5].Replace("َ\\:","\\")); }	catch (Exception Exp) { SetPrefix(string.Empty); } }
		if (sArr1[i + 6] != null) { try { SetSuffix(sArr1[i + 6].Replace("َ\\:","\\")); }	catch (Exception Exp) { SetSuffix(""); } }
		// Unlike the fields above, this index access sits inside the try, so a missing last field
		// sets the flag to false.
		try { if (sArr1[i + 7] != null) { SetIsEnabled(bool.Parse(sArr1[i + 7].Trim())); } }	catch (Exception Exp) { SetIsEnabled(false); }

	}//end-sub
	
	//  Get Start
	public int GetStartNumber() { return p_Num; }
	//  Set Start
	public void SetStartNumber(int p_Num) { this.p_Num = p_Num; }
	//  Get Increment
	public int GetStep() { return p_Inc; }
	//  Set Increment
	public void SetStep(int p_Inc) { this.p_Inc = p_Inc; }
	//  Get Indent
	public int GetPaddingWidth() { return p_Pad; }
	//  Set Indent
	public void SetPaddingWidth(int p_Pad) { this.p_Pad = p_Pad; }
	//  Get Type
	public CommonTypes.NumberingStyle GetNumberingStyle() { return p_N; }
	//  Set Type
	public void SetNumberingStyle(CommonTypes.NumberingStyle p_N) { this.p_N = p_N; }
	//  Get Lead
	public CommonTypes.PaddingMode GetPaddingMode() { return p_LZ; }
	//  Set Lead
	public void SetPaddingMode(CommonTypes.PaddingMode p_LZ) { this.p_LZ = p_LZ; }
	//  Get Pre
	public string GetPrefix() { return p_P; }
	//  Set Pre
	public void SetPrefix(string p_P) { this.p_P = p_P; }
	//  Get Post
	public string GetSuffix() { return p_S; }
	//  Set Post
	public void SetSuffix(string p_S) { this.p_S = p_S; }
	// Get Enabled
	public bool GetIsEnabled() { return p_V; }
	// Set Enabled
	public void SetIsEnabled(bool p_V) { this.p_V = p_V; }

}//end-class
