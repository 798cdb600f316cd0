/*
 * Removes a span of characters from an audio file's base name, with each end of the span counted
 * from the left or the right. Its four settings are read from an INI file named by the type name
 * when the object is built. SaveSettings and ResetDefaults write them back, and Serialize and
 * Deserialize pack them into one text line after the base class's data. Apply reads the name,
 * works out the span, writes the result back through BaseName, and reports Changed only when the
 * text differs.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Web;
using TagLib;
using DevExpress.XtraBars;

using System.Drawing.Imaging;
using System.Web.Caching;

public sealed class DeleteRangeAction : OptionsBase {
	#region [] Fields
	/// <summary>
	/// One-based position of one end of the span; StartMode picks the side of the name it is
	/// counted from.
	/// </summary>
	int startIndex;
	/// <summary>
	/// One-based position of the other end; it may lie before the start, since Apply swaps the two.
	/// </summary>
	int endIndex;
	CommonTypes.TrimSide startMode;
	CommonTypes.TrimSide endMode;
	#endregion

	#region [] Constructors

	/// <summary>
	/// SetSection and SetTypeName run before LoadSettings because it needs both to find the INI
	/// file and section.
	/// </summary>
	public DeleteRangeAction(string name) {
		SetKind(CommonTypes.EntryKind.DeleteRange);
		SetCaption(ResourceStrings.wk(-959936244));
		SetSection(ResourceStrings.wk(-959952887));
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
		int start = 0;
		int end = 0;
		int swap = 0;

		try {
			// From the left, 1 gives index 0. From the right, 1 gives the last character, and a
			// count past the length clamps to 0. The left side has no clamp, so 0 or below gives a
			// negative index that makes Substring throw further down.
			if(StartMode() == CommonTypes.TrimSide.Left) {
				start = StartIndex() - 1;
			}
			else {
				start = newName.Length - StartIndex();
				if(start < 0) {
					start = 0;
				}
			}

			if(EndMode() == CommonTypes.TrimSide.Left) {
				end = EndIndex() - 1;
			}
			else {
				end = newName.Length - EndIndex();
				if(end < 0) {
					end = 0;
				}
			}

			// The ends may be given in either order; swapping makes start the lower index.
			if(end < start) {
				swap = start;
				start = end;
				end = swap;
			}

			// The end character is included, so end is made exclusive and then turned into a
			// count. For "abcdefgh" with the defaults 1 and 5 from the left, start 0 and end 4
			// give a count of 5, which removes "abcde" and leaves "fgh".
			end ++;

			end = end - start;

			// Index could exceed the length.
			if(start + end > newName.Length) {
				end = newName.Length - start;
			}

			try {
				// Bad bounds fail here rather than at the join, so the message goes to
				// errorMessage and the name stays as it was.
				before = newName.Substring(0, start);
				after = newName.Substring(start + end);
			}
			catch(Exception exception) {
				errorMessage = exception.Message;

				return CommonTypes.ApplyResult.Unchanged;
			}

			try {
				newName = before + after;
			}
			catch(Exception exception) {
				errorMessage = exception.Message;

				return CommonTypes.ApplyResult.Unchanged;
			}

			// The name is written back even when nothing changed.
			file.BaseName(newName);
		}
		catch(Exception exception) {
			errorMessage = exception.Message;

			return CommonTypes.ApplyResult.Unchanged;
		}

		// CompareTo is culture-sensitive; a zero result counts as unchanged.
		if(oldName.CompareTo(newName) != 0) {
			return CommonTypes.ApplyResult.Changed;
		}

		return CommonTypes.ApplyResult.Unchanged;
	}

	public override Control CreateEditor(AppContext context, ListView listView)	{
		return new RangeEditor(this, context, listView);
	}

	/// <summary>
	/// Restores the span 1 to 5 counted from the left, then saves so the INI file matches.
	/// </summary>
	public override bool ResetDefaults() {
		StartIndex(1);
		EndIndex(5);
		StartMode(CommonTypes.TrimSide.Left);
		EndMode(CommonTypes.TrimSide.Left);

		SaveSettings();

		return true;
	}

	/// <summary>
	/// Each key is parsed on its own; a missing or unparsable value falls back to that field's
	/// default without affecting the others.
	/// </summary>
	public override bool LoadSettings() {
		string value = string.Empty;

		IniFile ini = new IniFile(GetTypeName());

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959949334));

		try {
			StartIndex(Int32.Parse(value));
		}
		catch(Exception) {
			StartIndex(1);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959949370));

		try {
			EndIndex(Int32.Parse(value));
		}
		catch(Exception) {
			EndIndex(5);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959949356));

		try {
			StartMode((CommonTypes.TrimSide)Int32.Parse(value));
		}
		catch(Exception) {
			StartMode(CommonTypes.TrimSide.Left);
		}

		value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959944156));

		try {
			EndMode((CommonTypes.TrimSide)Int32.Parse(value));
		}
		catch(Exception) {
			EndMode(CommonTypes.TrimSide.Left);
		}

		return true;
	}

	public override bool SaveSettings() {
		IniFile ini = new IniFile(GetTypeName());

		// The modes are stored as integers so that LoadSettings can cast them back.
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959949334), string.Format(ResourceStrings.wk(-959915680), StartIndex()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959949370), string.Format(ResourceStrings.wk(-959915680), EndIndex()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959949356), string.Format(ResourceStrings.wk(-959915680), (int)StartMode()));
		ini.WriteValue(GetSection(), ResourceStrings.wk(-959944156), string.Format(ResourceStrings.wk(-959915680), (int)EndMode()));

		return true;
	}

	public override string Serialize() {
		string description = string.Empty;

		description = base.Serialize();

		string format = ResourceStrings.wk(-959907051);

		// Base data is argument 0, then start, end and the two modes as integers, the order
		// Deserialize reads from index 2.
		description = string.Format(format, description, StartIndex(), EndIndex(), (int)StartMode(), (int)EndMode());

		return description;
	}

	public override void Deserialize(string settings) {
		int first = 0;

		// Splits on character code 167 with empty fields dropped, so an empty field shifts later
		// values down one place. With fewer than six non-empty fields, the indexing below throws
		// out of this method.
		string[] parts = settings.Split(new char []{Convert.ToChar(167)}, StringSplitOptions.RemoveEmptyEntries);

		base.Deserialize(settings);

		// Raw operation data.
		first = 2;

		if(parts[first] != null) {
			try {
				StartIndex(Int32.Parse(parts[first].Trim()));
			}
			catch(Exception) {
				StartIndex(1);
			}
		}

		if(parts[first+1] != null) {
			try {
				EndIndex(Int32.Parse(parts[first+1].Trim()));
			}
			catch(Exception) {
				EndIndex(5);
			}
		}

		if(parts[first+2] != null) {
			try {
				StartMode((CommonTypes.TrimSide)Int32.Parse(parts[first+2].Trim()));
			}
			catch(Exception) {
				StartMode(CommonTypes.TrimSide.Left);
			}
		}

		if(parts[first+3] != null) {
			try {
				EndMode((CommonTypes.TrimSide)Int32.Parse(parts[first+3].Trim()));
			}
			catch(Exception) {
				EndMode(CommonTypes.TrimSide.Left);
			}
		}
	}
	#endregion

	#region [] Properties
	/// <summary>
	/// Each pair of overloads reads a field with no argument and sets it with one, with no checks.
	/// </summary>
	public int StartIndex() {
		return startIndex;
	}

	public void StartIndex(int value) {
		startIndex = value;
	}
	public int EndIndex() {
		return endIndex;
	}

	public void EndIndex(int value) {
		endIndex = value;
	}
	public CommonTypes.TrimSide StartMode() {
		return startMode;
	}

	public void StartMode(CommonTypes.TrimSide value) {
		startMode = value;
	}
	public CommonTypes.TrimSide EndMode() {
		return endMode;
	}

	public void EndMode(CommonTypes.TrimSide value) {
		endMode = value;
	}
	#endregion
}
