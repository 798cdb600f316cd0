/*
 * Moves one delimiter-separated segment of an audio file's base name to another position among the
 * segments. The segment is picked by a one-based number, counted from the front or, when Relative
 * is set, from the back, and is moved by a signed offset. Settings are read from the INI file at
 * construction and saved by SaveSettings and ResetDefaults. Serialize and Deserialize carry them
 * in a text line after the base class's data.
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

public sealed class InsertLineAction : OptionsBase {
	#region [] Fields
	/// <summary>
	/// Separator used both to split the name and to join the segments back together.
	/// </summary>
	string delimiter;
	int lineNumber;
	/// <summary>
	/// Signed number of places to move the chosen segment; a negative value moves it toward the
	/// front.
	/// </summary>
	int lineOffset;
	/// <summary>
	/// When true, LineNumber counts from the last segment.
	/// </summary>
	bool relative;
	#endregion

	#region [] Constructors

	public InsertLineAction(string name) {
		SetKind(CommonTypes.EntryKind.InsertLine);
		SetCaption(ResourceStrings.wk(-959927421));
		SetSection(ResourceStrings.wk(-959952696));
		SetEnabled(true);
		SetTypeName(name);
		LoadSettings();
	}
	#endregion

	#region [] Methods
	public override CommonTypes.ApplyResult Apply(AudioFile file, int index, bool lastOperation, ref int firstCounter, ref int secondCounter, ref string[] messages, ref string errorMessage, AppContext context) {
		string oldName = file.BaseName();
		string newName = oldName;
		string before = string.Empty;
		string after = string.Empty;
		string[] parts = null;
		int shift = 0;
		int line = LineNumber();
		int i;
		int j;

		try {
			shift = LineOffset();

			parts = newName.Split(new string[]{Delimiter()}, StringSplitOptions.None);

			if(Relative() == true) {
				// With n segments, n + 1 - line maps 1 to the last segment and n to the first;
				// results below 1 become 1.
				line = (parts.GetUpperBound(0) + 1 + 1) - line;

				if(line <= 0) {
					line = 1;
				}
			}

			// Runs only with at least two segments and a line that falls within them; otherwise
			// the name is kept. A non-relative line of 0 or less indexes below zero, and the
			// exception ends in errorMessage.
			if((parts.GetUpperBound(0) > 0) && (parts.GetUpperBound(0) >= line - 1)) {
				newName = parts[line - 1];

				// The shift is clamped so the target stays between the first slot and the slot
				// after the last segment.
				if(line - 1 + shift < 0) {
					shift  = -(line - 1);
				}

				if(line + shift > parts.GetUpperBound(0) + 1) {
					shift = parts.GetUpperBound(0) + 1 - line;
				}

				for(i = 0; i < line - 1; i ++) {
					if(i == line - 1 + shift) {
						before = before + newName + Delimiter();
					}

					before = before + parts[i] + Delimiter();
				}

				for(j = line; j < parts.GetUpperBound(0) + 1; j ++) {
					if(j == line + shift) {
						after = after + newName + Delimiter();
					}

					after = after + parts[j] + Delimiter();
				}

				// A target just past the last segment matches no loop index, so the segment is
				// appended: shift 2 in the example gives "a-c-d-b".
				if((parts.GetUpperBound(0) > 0) && (parts.GetUpperBound(0) + 1 == line + shift)) {
					after = after + newName + Delimiter();
				}

				newName = before + after;

				// Each piece was added with a trailing delimiter; this drops the last one.
				newName = newName.Remove(newName.LastIndexOf(Delimiter()));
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
		return new LineEditor(this, context, listView);
	}

	/// <summary>
	/// Defaults are the first segment, offset 1, counted from the front; they are then saved.
	/// </summary>
	public override bool ResetDefaults() {
		Delimiter(ResourceStrings.wk(-959935080));
		LineNumber(1);
		LineOffset(1);
		Relative(false);

		SaveSettings();

		return true;
	}

	public override bool LoadSettings() {
		string value = string.Empty;

		IniFile ini = new IniFile(GetTypeName());

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959944138));

		try {
			// One resource-defined substring is stripped from the stored delimiter, as Deserialize
			// also does.
			Delimiter(value.Replace(ResourceStrings.wk(-959915539), string.Empty));
		}
		catch(Exception) {
			Delimiter(ResourceStrings.wk(-959935080));
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959944191));

		try {
			LineNumber(Int32.Parse(value));
		}
		catch(Exception) {
			LineNumber(1);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959944161));

		try {
			LineOffset(Int32.Parse(value));
		}
		catch(Exception) {
			LineOffset(1);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959944084));

		try {
			Relative(bool.Parse(value));
		}
		catch(Exception) {
			Relative(false);
		}

		return true;
	}

	public override bool SaveSettings() {
		IniFile ini = new IniFile(GetTypeName());

		ini.WriteValue(GetSection(), ResourceStrings.wk(-959944138), string.Format(ResourceStrings.wk(-959915680), Delimiter()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959944191), string.Format(ResourceStrings.wk(-959915680), LineNumber()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959944161), string.Format(ResourceStrings.wk(-959915680), LineOffset()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959944084), string.Format(ResourceStrings.wk(-959915680), Relative()));

		return true;
	}

	public override string Serialize() {
		string description = string.Empty;

		description = base.Serialize();

		string format = ResourceStrings.wk(-959949418);

		// Base data comes first, then delimiter, line number, offset and the relative flag, the
		// order Deserialize reads from index 2.
		description = string.Format(format, description, Delimiter(), LineNumber(), LineOffset(), Relative());

		return description;
	}

	public override void Deserialize(string settings) {
		int first = 0;

		// Blank fields are kept, and this step's data starts at index 2.
		string[] parts = settings.Split(new char []{Convert.ToChar(167)}, StringSplitOptions.None);

		base.Deserialize(settings);

		// Raw operation data.
		first = 2;

		if(parts[first] != null) {
			try {
				Delimiter(parts[first].Replace(ResourceStrings.wk(-959915539), string.Empty));
			}
			catch(Exception) {
				Delimiter(ResourceStrings.wk(-959935080));
			}
		}

		if(parts[first+1] != null) {
			try {
				LineNumber(Int32.Parse(parts[first+1].Trim()));
			}
			catch(Exception) {
				LineNumber(1);
			}
		}

		if(parts[first+2] != null) {
			try {
				LineOffset(Int32.Parse(parts[first+2].Trim()));
			}
			catch(Exception) {
				LineOffset(1);
			}
		}

		// The index of the fourth field is read inside the try, so with exactly five fields
		// Relative becomes false instead of throwing.
		try {
			if(parts[first+3] != null) {
				Relative(Boolean.Parse(parts[first+3].Trim()));
			}
		}
		catch(Exception) {
			Relative(false);
		}
	}
	#endregion

	#region [] Properties
	public string Delimiter() {
		return delimiter;
	}

	public void Delimiter(string value) {
		delimiter = value;
	}
	public int LineNumber() {
		return lineNumber;
	}

	public void LineNumber(int value) {
		lineNumber = value;
	}
	public int LineOffset() {
		return lineOffset;
	}

	public void LineOffset(int value) {
		lineOffset = value;
	}
	public bool Relative() {
		return relative;
	}

	public void Relative(bool value) {
		relative = value;
	}
	#endregion
}
