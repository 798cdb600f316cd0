using System;
using System.Windows.Forms;

/// <summary>
/// Removes every occurrence of each of the given characters from the base name: "a_b-c" with "_-"
/// becomes "abc".
/// </summary>
public sealed class RemoveCharactersAction : OptionsBase
{
	private string p_Chars;

	public RemoveCharactersAction(string objConfigFile)
	{
		SetKind(CommonTypes.EntryKind.RemoveCharacters);
		SetCaption("Remove Characters");
		SetSection(ResourceStrings.Get(-959951982));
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
			// Each character becomes a one-character string for ReplaceAll.
			sTmp = CommonTypes.ReplaceAll(sTmp, Array.ConvertAll(GetCharacters().ToCharArray(), Convert.ToString), string.Empty);
			SongData.BaseName(sTmp);
		}
		catch (Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		if (sNewFile.CompareTo(sTmp) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new TextFieldsEditor(this, objMain, lstNewFiles, new string[] { "&Characters:" }, new Func<string>[] { GetCharacters }, new Action<string>[] { SetCharacters }); }

	public override bool ResetDefaults()
	{
		SetCharacters(string.Empty);
		SaveSettings();
		return true;
	}//end-sub

	public override bool LoadSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		SetCharacters(Unescape(objDB.ReadValue(GetSection(), "_Chars")));
		return true;
	}//end-sub

	public override bool SaveSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		objDB.WriteValue(GetSection(), "_Chars", Escape(GetCharacters()));
		return true;
	}//end-sub

	public override string Serialize()
	{
		return string.Format("{0}§{1}", base.Serialize(), Escape(GetCharacters()));
	}//end-sub

	public override void Deserialize(string strUpdate)
	{
		string[] sArr1 = strUpdate.Split(new char[] { '§' }, StringSplitOptions.RemoveEmptyEntries);
		base.Deserialize(strUpdate);
		try { SetCharacters(Unescape(sArr1[2])); } catch (Exception) { SetCharacters(string.Empty); }
	}//end-sub

	//  Get Characters
	public string GetCharacters() { return p_Chars; }
	//  Set Characters
	public void SetCharacters(string p_Chars) { this.p_Chars = p_Chars; }

}//end-class
