using System;
using System.Windows.Forms;

/// <summary>
/// Replaces every occurrence of each of the given characters in the base name with one text:
/// "a_b.c" with "_." and " " becomes "a b c".
/// </summary>
public sealed class ReplaceCharactersAction : OptionsBase
{
	private string p_Chars;
	private string p_With;

	public ReplaceCharactersAction(string objConfigFile)
	{
		SetKind(CommonTypes.EntryKind.ReplaceCharacters);
		SetCaption("Replace Characters");
		SetSection(ResourceStrings.Get(-959951891));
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
			// ReplaceAll runs on its own result, so a replacement that holds one of the characters
			// can be replaced again by a later one.
			sTmp = CommonTypes.ReplaceAll(sTmp, Array.ConvertAll(GetCharacters().ToCharArray(), Convert.ToString), GetReplacement());
			SongData.BaseName(sTmp);
		}
		catch (Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		if (sNewFile.CompareTo(sTmp) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new TextFieldsEditor(this, objMain, lstNewFiles, new string[] { "&Characters:", "&Replace with:" }, new Func<string>[] { GetCharacters, GetReplacement }, new Action<string>[] { SetCharacters, SetReplacement }); }

	public override bool ResetDefaults()
	{
		SetCharacters(string.Empty);
		SetReplacement(string.Empty);
		SaveSettings();
		return true;
	}//end-sub

	public override bool LoadSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		SetCharacters(Unescape(objDB.ReadValue(GetSection(), "_Chars")));
		SetReplacement(Unescape(objDB.ReadValue(GetSection(), "_With")));
		return true;
	}//end-sub

	public override bool SaveSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		objDB.WriteValue(GetSection(), "_Chars", Escape(GetCharacters()));
		objDB.WriteValue(GetSection(), "_With", Escape(GetReplacement()));
		return true;
	}//end-sub

	/// <summary>
	/// An empty field is kept by the split, so an empty replacement reads back as empty.
	/// </summary>
	public override string Serialize()
	{
		return string.Format("{0}§{1}§{2}", base.Serialize(), Escape(GetCharacters()), Escape(GetReplacement()));
	}//end-sub

	public override void Deserialize(string strUpdate)
	{
		string[] sArr1 = strUpdate.Split(new char[] { '§' }, StringSplitOptions.None);
		base.Deserialize(strUpdate);
		try { SetCharacters(Unescape(sArr1[2])); } catch (Exception) { SetCharacters(string.Empty); }
		try { SetReplacement(Unescape(sArr1[3])); } catch (Exception) { SetReplacement(string.Empty); }
	}//end-sub

	//  Get Characters
	public string GetCharacters() { return p_Chars; }
	//  Set Characters
	public void SetCharacters(string p_Chars) { this.p_Chars = p_Chars; }
	//  Get Replacement
	public string GetReplacement() { return p_With; }
	//  Set Replacement
	public void SetReplacement(string p_With) { this.p_With = p_With; }

}//end-class
