using System;

/// <summary>
/// The actions whose one setting is a text (NewNameAction, ExtensionAction, RemoveCharactersAction,
/// FileLineItem): the text is kept in the INI file under its key and at index 2 of the serialized
/// line, escaped as InsertTextAction escapes its text. An empty or missing text falls back to the
/// default.
/// </summary>
public abstract class TextSettingAction : OptionsBase
{
	private string p_Text;
	private readonly string p_Key;
	private readonly string p_Default;

	protected TextSettingAction(string key, string defaultText)
	{
		p_Key = key;
		p_Default = defaultText;
	}//end-sub

	public override bool ResetDefaults()
	{
		SetText(p_Default);
		SaveSettings();
		return true;
	}//end-sub

	public override bool LoadSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		string sTmp = objDB.ReadValue(GetSection(), p_Key);
		SetText(sTmp.Length != 0 ? Unescape(sTmp) : p_Default);
		return true;
	}//end-sub

	public override bool SaveSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		objDB.WriteValue(GetSection(), p_Key, Escape(GetText()));
		return true;
	}//end-sub

	public override string Serialize()
	{
		return string.Format("{0}§{1}", base.Serialize(), Escape(GetText()));
	}//end-sub

	public override void Deserialize(string strUpdate)
	{
		string[] sArr1 = strUpdate.Split(new char[] { '§' }, StringSplitOptions.RemoveEmptyEntries);
		base.Deserialize(strUpdate);
		// The index is read inside the try, so a line without the text falls back to the default.
		try { SetText(Unescape(sArr1[2])); } catch (Exception) { SetText(p_Default); }
	}//end-sub

	protected string GetText() { return p_Text; }
	protected void SetText(string p_Text) { this.p_Text = p_Text; }
}//end-class
