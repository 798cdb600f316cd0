/*
 * Keeps only a span of an audio file's base name, with each end counted from the left or the
 * right, and drops the rest. It works out the span the same way DeleteRangeAction does and uses
 * the same INI keys and serialized layout. Settings load from the INI file at construction, are
 * saved by SaveSettings and ResetDefaults, and travel after the base data through Serialize and
 * Deserialize.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Web;
using TagLib;
using DevExpress.XtraBars;

using System.Drawing.Imaging;
using System.Web.Caching;

public sealed class SubstringAction : OptionsBase {
	#region [] Fields
	/// <summary>
	/// One-based position of one end; SelectStartMode picks the side it is counted from.
	/// </summary>
	int selectStart;
	/// <summary>
	/// The other end; the two may come in either order.
	/// </summary>
	int selectEnd;
	CommonTypes.TrimSide selectStartMode;
	CommonTypes.TrimSide selectEndMode;
	#endregion

	#region [] Constructors

	/// <summary>
	/// Section and type name are set before LoadSettings, which needs both.
	/// </summary>
	public SubstringAction(string name) {
		SetKind(CommonTypes.EntryKind.Substring);
		SetCaption(ResourceStrings.wk(-959931816));
		SetSection(ResourceStrings.wk(-959952834));
		SetEnabled(true);
		SetTypeName(name);
		LoadSettings();
	}
	#endregion

	#region [] Methods
	public override CommonTypes.ApplyResult Apply(AudioFile file, int index, bool lastOperation, ref int firstCounter, ref int secondCounter, ref string[] messages, ref string errorMessage, AppContext context) {
		string oldName = file.BaseName();
		string newName = oldName;
		int start = 0;
		int end = 0;
		int swap = 0;

		try {
			if(SelectStartMode() == CommonTypes.TrimSide.Left) {
				start = SelectStart() - 1;
			}
			else {
				// From the right, 1 is the last character and counts past the length clamp to
				// index 0. From the left there is no clamp, so 0 or less gives a negative start.
				start = newName.Length - SelectStart();
				if(start < 0) {
					start = 0;
				}
			}

			if(SelectEndMode() == CommonTypes.TrimSide.Left) {
				end = SelectEnd() - 1;
			}
			else {
				end = newName.Length - SelectEnd();
				if(end < 0) {
					end = 0;
				}
			}

			// Swapping lets the ends be given in either order.
			if(end < start) {
				swap = start;
				start = end;
				end = swap;
			}

			// Makes the end inclusive and turns it into a length. For "abcdefgh" with the defaults
			// 1 and 5 from the left: start 0, length 5, result "abcde". With start 3 from the
			// right and end 2 from the left, 5 and 1 swap, the length is 5 and the result is
			// "bcdef".
			end ++;

			end = end - start;

			// Index could exceed the length.
			if(start + end > newName.Length) {
				// When start lies beyond the name, this gives a negative length, and the probe
				// below then fails.
				end = newName.Length - start;
			}

			try {
				// The results are discarded; these calls only test the bounds, so a start that is
				// negative or too large fails here and its message goes to errorMessage.
				newName.Substring(0, start);
				newName.Substring(start + end);
			}
			catch(Exception exception) {
				errorMessage = exception.Message;

				return CommonTypes.ApplyResult.Unchanged;
			}

			try {
				// The kept span replaces the whole name.
				newName = newName.Substring(start, end);
			}
			catch(Exception exception) {
				errorMessage = exception.Message;

				return CommonTypes.ApplyResult.Unchanged;
			}

			file.BaseName(newName);
		}
		catch(Exception exception) {
			errorMessage = exception.Message;

			return CommonTypes.ApplyResult.Unchanged;
		}

		// Culture-sensitive CompareTo; an equal result counts as unchanged.
		if(oldName.CompareTo(newName) != 0) {
			return CommonTypes.ApplyResult.Changed;
		}

		return CommonTypes.ApplyResult.Unchanged;
	}

	public override Control CreateEditor(AppContext context, ListView listView)	{
		return new SubstringEditor(this, context, listView);
	}

	/// <summary>
	/// The defaults keep the first five characters and are saved at once.
	/// </summary>
	public override bool ResetDefaults() {
		SelectStart(1);
		SelectEnd(5);
		SelectStartMode(CommonTypes.TrimSide.Left);
		SelectEndMode(CommonTypes.TrimSide.Left);

		SaveSettings();

		return true;
	}

	/// <summary>
	/// Each key is parsed on its own; a missing or bad value takes its default.
	/// </summary>
	public override bool LoadSettings() {
		string value = string.Empty;

		IniFile ini = new IniFile(GetTypeName());

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959949334));

		try {
			SelectStart(Int32.Parse(value));
		}
		catch(Exception) {
			SelectStart(1);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959949370));

		try {
			SelectEnd(Int32.Parse(value));
		}
		catch(Exception) {
			SelectEnd(5);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959949356));

		try {
			SelectStartMode((CommonTypes.TrimSide)Int32.Parse(value));
		}
		catch(Exception) {
			SelectStartMode(CommonTypes.TrimSide.Left);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959944156));

		try {
			SelectEndMode((CommonTypes.TrimSide)Int32.Parse(value));
		}
		catch(Exception) {
			SelectEndMode(CommonTypes.TrimSide.Left);
		}

		return true;
	}

	public override bool SaveSettings() {
		IniFile ini = new IniFile(GetTypeName());

		ini.WriteValue(GetSection(), ResourceStrings.wk(-959949334), string.Format(ResourceStrings.wk(-959915680), SelectStart()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959949370), string.Format(ResourceStrings.wk(-959915680), SelectEnd()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959949356), string.Format(ResourceStrings.wk(-959915680), (int)SelectStartMode()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959944156), string.Format(ResourceStrings.wk(-959915680), (int)SelectEndMode()));

		return true;
	}

	public override string Serialize() {
		string description = string.Empty;

		description = base.Serialize();

		string format = ResourceStrings.wk(-959907051);

		// Base data comes first, then both ends and both modes as integers.
		description = string.Format(format, description, SelectStart(), SelectEnd(), (int)SelectStartMode(), (int)SelectEndMode());

		return description;
	}

	public override void Deserialize(string settings) {
		int first = 0;

		// Splits on character code 167 with empty fields dropped, so an empty field shifts later
		// values down. Data starts at index 2, and fewer than six fields throws out of this
		// method.
		string[] parts = settings.Split(new char []{Convert.ToChar(167)}, StringSplitOptions.RemoveEmptyEntries);

		base.Deserialize(settings);

		// Raw operation data.
		first = 2;

		if(parts[first] != null) {
			try {
				SelectStart(Int32.Parse(parts[first].Trim()));
			}
			catch(Exception) {
				SelectStart(1);
			}
		}

		if(parts[first+1] != null) {
			try {
				SelectEnd(Int32.Parse(parts[first+1].Trim()));
			}
			catch(Exception) {
				SelectEnd(5);
			}
		}

		if(parts[first+2] != null) {
			try {
				SelectStartMode((CommonTypes.TrimSide)Int32.Parse(parts[first+2].Trim()));
			}
			catch(Exception) {
				SelectStartMode(CommonTypes.TrimSide.Left);
			}
		}

		if(parts[first+3] != null) {
			try {
				SelectEndMode((CommonTypes.TrimSide)Int32.Parse(parts[first+3].Trim()));
			}
			catch(Exception) {
				SelectEndMode(CommonTypes.TrimSide.Left);
			}
		}
	}
	#endregion

	#region [] Properties
	public int SelectStart() {
		return selectStart;
	}

	public void SelectStart(int value) {
		selectStart = value;
	}
	public int SelectEnd() {
		return selectEnd;
	}

	public void SelectEnd(int value) {
		selectEnd = value;
	}
	public CommonTypes.TrimSide SelectStartMode() {
		return selectStartMode;
	}

	public void SelectStartMode(CommonTypes.TrimSide value) {
		selectStartMode = value;
	}
	public CommonTypes.TrimSide SelectEndMode() {
		return selectEndMode;
	}

	public void SelectEndMode(CommonTypes.TrimSide value) {
		selectEndMode = value;
	}
	#endregion
}
