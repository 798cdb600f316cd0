/*
 * Inserts a space between adjacent characters at case and digit boundaries in the base name. The
 * rule has no settings of its own: reset, load and save do nothing, and serialization carries only
 * the base text. Its section name comes from a resource lookup.
 */
using System;
using System.Windows.Forms;

public sealed class WordSplitRule : OptionsBase
{
	public WordSplitRule(string objConfigFile)
	{
		SetKind(CommonTypes.EntryKind.WordSplit);
		SetCaption("Split Words");
		SetSection(ResourceStrings.Get(-959952749));
		SetEnabled(true);
		SetTypeName(objConfigFile);
		LoadSettings();
	}//end-sub

	public override CommonTypes.ApplyResult Apply(AudioFile SongData, int intCount, bool boolPreview, ref int intCounter, ref int intWidth, ref string[] strCustVar, ref string strMod, AppContext objMain)
	{
		string sNewFile = SongData.BaseName();
		string sTmp = sNewFile;
		string sOut = string.Empty;

		try
		{
			// Each character is copied, and a space follows it when the pair matches a boundary.
			// "DJMix1" becomes "D J Mix 1": upper before upper, and lower before digit. A digit
			// before a lower-case letter stays joined. A second run adds nothing, because every
			// inserted space breaks the pair it split.
			for (int i = 0; i < sTmp.Length; i++)
			{
				sOut = sOut + sTmp[i];
				if (i + 1 < sTmp.Length)
				{
					char cCur = sTmp[i];
					char cNext = sTmp[i + 1];
					if ((char.IsLower(cCur) && char.IsUpper(cNext)) || (char.IsLower(cCur) && char.IsDigit(cNext)) || (char.IsUpper(cCur) && char.IsDigit(cNext)) || (char.IsDigit(cCur) && char.IsUpper(cNext)) || (char.IsUpper(cCur) && char.IsUpper(cNext)))
					{ sOut += " "; }
				}
			}
			sTmp = sOut;
			SongData.BaseName(sTmp);
		}
		catch(Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }
		
		if (sNewFile.CompareTo(sTmp) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;

	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new WordSplitEditor(); }

	public override bool ResetDefaults()
	{ return true; }//end-sub

	public override bool LoadSettings()
	{ return true; }//end-sub

	public override bool SaveSettings()
	{ return true; }//end-sub
	
	public override string Serialize()
	{
		string sTmp = string.Empty;
		sTmp = base.Serialize();
		sTmp = string.Format("{0}", sTmp);
		return sTmp;

	}//end-sub

	public override void Deserialize(string strUpdate)
	{
		base.Deserialize(strUpdate);
	}//end-sub
}//end-class
