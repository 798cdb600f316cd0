/*
 * Inserts text into an audio file's base name, or writes it over characters already there, at a
 * one-based offset counted from the left or the right. CommonTypes.ExpandSliceTokens expands
 * tokens in the text for each file before use. Settings are read from the INI file when the object
 * is built, saved by SaveSettings and ResetDefaults, and carried after the base data by Serialize
 * and Deserialize. On the way out the text is encoded by swapping one resource-defined substring
 * for another, and on the way in it is decoded.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Web;
using TagLib;
using System.Collections.Generic;
using DevExpress.XtraBars;

using System.Drawing.Imaging;
using System.Web.Caching;

public sealed class InsertTextAction : OptionsBase {
	#region [] Fields
	/// <summary>
	/// Raw text with its tokens still unexpanded.
	/// </summary>
	string text;
	/// <summary>
	/// One-based position; with Anchor set to Right, 1 means the end of the name.
	/// </summary>
	int offset;
	CommonTypes.TrimSide anchor;
	bool overwrite;
	#endregion 

	#region [] Constructors

	public InsertTextAction(string name) {
		SetKind(CommonTypes.EntryKind.InsertText);
		SetCaption(ResourceStrings.wk(-959927427));
		SetSection(ResourceStrings.wk(-959952715));
		SetEnabled(true);
		SetTypeName(name);
		LoadSettings();
	}
	#endregion

	#region [] Methods
	public override CommonTypes.ApplyResult Apply(AudioFile file, int index, bool lastOperation, ref int firstCounter, ref int secondCounter, ref string[] messages, ref string errorMessage, AppContext context) {
		string oldName = file.BaseName();
		string newName = oldName;
		int position = 0;
		int length = 0;

		try {
			// Empty text leaves the name as it was, though the name is still written back.
			if(Text().Length != 0) {
				if(Overwrite() == false) {
					if(Anchor() == CommonTypes.TrimSide.Left) {
						// From the left, offset 1 inserts before the first character and a value
						// past the end appends. Offset 0 or below gives a negative position, and
						// Insert throws into errorMessage.
						position = Offset() - 1;

						if(position >= newName.Length) {
							position = newName.Length;
						}
					}
					else {
						// From the right, offset 1 gives the length, so the text is appended;
						// offset 2 puts it before the last character. Positions before the start
						// clamp to 0.
						position = newName.Length - Offset() + 1;

						if(position < 0) {
							position = 0;
						}
					}

					newName = newName.Insert(position, CommonTypes.ExpandSliceTokens(Text(), file, null, index, context));
				}
				else {
					if(Anchor() == CommonTypes.TrimSide.Left) {
						position = Offset() - 1;

						if(position >= newName.Length) {
							position = newName.Length;
						}
					}
					else {
						position = newName.Length - Offset() + 1;

						if(position < 0) {
							position = 0;
						}
					}

					// Overwrite removes as many characters as the expanded text has, but no more
					// than remain, and then inserts. For "abcdef" with "XY" at left offset 3:
					// position 2, length 2, "cd" is removed, giving "abXYef". Tokens are expanded
					// twice, once to measure and once to insert.
					length = CommonTypes.ExpandSliceTokens(Text(), file, null, index, context).Length;

					if(position >= newName.Length) {
						position = newName.Length;
					}

					// At the end of the name nothing is removed and the text is simply appended.
					if(position + length >= newName.Length) {
						length = newName.Length - position;
					}

					newName = newName.Remove(position, length);

					newName = newName.Insert(position, CommonTypes.ExpandSliceTokens(Text(), file, null, index, context));
				}
			}

			file.BaseName(newName);
		}
		catch(Exception exception) {
			errorMessage = exception.Message;

			return CommonTypes.ApplyResult.Unchanged;
		}

		if(oldName.CompareTo(newName) != 0) {
			return CommonTypes.ApplyResult.Changed;
		}

		return CommonTypes.ApplyResult.Unchanged;
	}

	public override Control CreateEditor(AppContext context, ListView listView)	{
		return new InsertEditor(this, context, listView);
	}

	/// <summary>
	/// Defaults to empty text at left offset 1 in insert mode, which leaves names unchanged; these
	/// are then saved.
	/// </summary>
	public override bool ResetDefaults() {
		Text(string.Empty);
		Offset(1);
		Anchor(CommonTypes.TrimSide.Left);
		Overwrite(false);

		SaveSettings();

		return true;
	}

	public override bool LoadSettings() {
		string value = string.Empty;

		IniFile ini = new IniFile(GetTypeName());

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959949493));

		try {
			// Strips one resource-defined substring, then turns the encoded form SaveSettings
			// wrote back into it; Deserialize uses the same pair of replacements.
			Text(value.Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
		}
		catch(Exception) {
			Text(string.Empty);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959949478));

		try {
			Offset(int.Parse(value));
		}
		catch(Exception) {
			Offset(1);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959949397));

		try {
			Anchor((CommonTypes.TrimSide)int.Parse(value));
		}
		catch(Exception) {
			Anchor(CommonTypes.TrimSide.Left);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959949382));

		try {
			Overwrite(bool.Parse(value));
		}
		catch(Exception) {
			Overwrite(false);
		}

		return true;
	}

	public override bool SaveSettings() {
		IniFile ini = new IniFile(GetTypeName());

		// Occurrences of one resource-defined substring are replaced with another before writing,
		// which LoadSettings reverses.
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959949493), string.Format(ResourceStrings.wk(-959915680), Text().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531))));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959949478), string.Format(ResourceStrings.wk(-959915680), Offset()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959949397), string.Format(ResourceStrings.wk(-959915680), (int)Anchor()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959949382), string.Format(ResourceStrings.wk(-959915680), Overwrite()));

		return true;
	}

	public override string Serialize() {
		string description = string.Empty;

		description = base.Serialize();

		string format = ResourceStrings.wk(-959949418);

		// Base data comes first, then the encoded text, the offset, the anchor as an integer and
		// the overwrite flag.
		description = string.Format(format, description, Text().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531)), Offset(), (int)Anchor(), Overwrite());

		return description;
	}

	public override void Deserialize(string settings) {
		int first = 0;

		// Blank fields are kept, so a blank text leaves later ones in place. This step's data starts
		// at index 2. With fewer than six fields, IndexOutOfRangeException propagates out of this
		// method.
		string[] parts = settings.Split(new char []{Convert.ToChar(167)}, StringSplitOptions.None);

		base.Deserialize(settings);

		// Raw operation data.
		first = 2;

		if(parts[first] != null) {
			try {
				Text(parts[first].Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
			}
			catch(Exception) {
				Text(string.Empty);
			}
		}

		if(parts[first+1] != null) {
			try {
				Offset(Int32.Parse(parts[first+1].Trim()));
			}
			catch(Exception) {
				Offset(1);
			}
		}

		if(parts[first+2] != null) {
			try {
				Anchor((CommonTypes.TrimSide)Int32.Parse(parts[first+2].Trim()));
			}
			catch(Exception) {
				Anchor(CommonTypes.TrimSide.Left);
			}
		}

		if(parts[first+3] != null) {
			try {
				Overwrite(Boolean.Parse(parts[first+3].Trim()));
			}
			catch(Exception) {
				Overwrite(false);
			}
		}
	}
	#endregion

	#region [] Properties
	public string Text() {
		return text;
	}

	public void Text(string value) {
		text = value;
	}
	public int Offset() {
		return offset;
	}

	public void Offset(int value) {
		offset = value;
	}
	public CommonTypes.TrimSide Anchor() {
		return anchor;
	}

	public void Anchor(CommonTypes.TrimSide value) {
		anchor = value;
	}
	public bool Overwrite() {
		return overwrite;
	}

	public void Overwrite(bool value) {
		overwrite = value;
	}
	#endregion
}
