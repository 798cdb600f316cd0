/*
 * Rewrites an audio file's base name with Regex.Replace, using one stored pattern setting. The
 * pattern is loaded from the INI file when the object is built and saved by SaveSettings and
 * ResetDefaults. Serialize carries it after the base data in its line, and Deserialize reads it
 * back.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Web;
using TagLib;
using DevExpress.XtraBars;

using System.Drawing.Imaging;
using System.Web.Caching;
using System.Text.RegularExpressions;

public sealed class RegexReplaceAction : OptionsBase {
	#region [] Fields
	/// <summary>
	/// Stored setting; LoadSettings and Deserialize trim it, while SaveSettings writes it as held.
	/// </summary>
	string pattern;
	#endregion

	#region [] Constructors

	public RegexReplaceAction(string name) {
		SetKind(CommonTypes.EntryKind.RegexReplace);
		SetCaption(ResourceStrings.wk(-959927798));
		SetSection(ResourceStrings.wk(-959951875));
		SetEnabled(true);
		SetTypeName(name);
		LoadSettings();
	}
	#endregion

	#region [] Methods
	public override CommonTypes.ApplyResult Apply(AudioFile file, int index, bool lastOperation, ref int firstCounter, ref int secondCounter, ref string[] messages, ref string errorMessage, AppContext context) {
		string oldName = file.BaseName();
		string newName = oldName;

		try {
			// The regex is built from CommonTypes.ToByteHex of the setting plus a resource suffix,
			// and the setting itself is the replacement. Any exception from either step goes to
			// errorMessage and the name is left as it was.
			newName = Regex.Replace(newName, CommonTypes.ToByteHex(Pattern()) + ResourceStrings.wk(-959944071), Pattern());

			file.BaseName(newName);
		}
		catch(Exception exception) {
			errorMessage = exception.Message;

			return CommonTypes.ApplyResult.Unchanged;
		}

		// Culture-sensitive CompareTo decides between Changed and Unchanged.
		if(oldName.CompareTo(newName) != 0) {
			return CommonTypes.ApplyResult.Changed;
		}

		return CommonTypes.ApplyResult.Unchanged;
	}

	public override Control CreateEditor(AppContext context, ListView listView)	{
		return new RegexEditor(this, context, listView);
	}

	public override bool ResetDefaults() {
		// The default pattern comes from a resource string and is saved at once.
		Pattern(ResourceStrings.wk(-959935080));

		SaveSettings();

		return true;
	}

	public override bool LoadSettings() {
		string value = string.Empty;

		IniFile ini = new IniFile(GetTypeName());

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959944114));

		try {
			// Trimmed, so leading and trailing whitespace in the pattern is never kept.
			// Deserialize trims the same way.
			Pattern(value.Trim());
		}
		catch(Exception) {
			Pattern(ResourceStrings.wk(-959935080));
		}

		return true;
	}

	public override bool SaveSettings() {
		IniFile ini = new IniFile(GetTypeName());

		ini.WriteValue(GetSection(), ResourceStrings.wk(-959944114), string.Format(ResourceStrings.wk(-959915680), Pattern()));

		return true;
	}

	public override string Serialize() {
		string description = string.Empty;

		description = base.Serialize();

		// Base data is argument 0 and the pattern argument 1.
		description = string.Format(ResourceStrings.wk(-959944098), description, Pattern());

		return description;
	}

	public override void Deserialize(string settings) {
		int first = 0;

		// Blank fields are kept, so the pattern is read from index 2; with fewer than three fields
		// the indexing throws out of this method.
		string[] parts = settings.Split(new char []{Convert.ToChar(167)}, StringSplitOptions.None);

		base.Deserialize(settings);

		// Raw operation data.
		first = 2;

		if(parts[first] != null) {
			try {
				Pattern(parts[first].Trim());
			}
			catch(Exception) {
				Pattern(ResourceStrings.wk(-959935080));
			}
		}
	}
	#endregion

	#region [] Properties
	public string Pattern() {
		return pattern;
	}

	public void Pattern(string value) {
		pattern = value;
	}
	#endregion
}
