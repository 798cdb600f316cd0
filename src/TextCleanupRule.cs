/*
 * Cleans whitespace in an audio file's base name as an OptionsBase rule. It either removes every
 * space character, or trims the ends and optionally collapses inner whitespace runs. The four
 * option fields are persisted two ways: through an INI file named by the type name, under the
 * section set in the constructor, and through a '§'-separated string appended to the base class's
 * text. ResetDefaults and every parse fallback share the same defaults: no space removal, no
 * collapsing, and trimming of both ends.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
public sealed class TextCleanupRule : OptionsBase
{
	public TextCleanupRule(string text)
	{
		SetKind(CommonTypes.EntryKind.Trim);
		SetCaption("Trim and replace");
		SetSection("TrimReplace");
		SetEnabled(true);
		SetTypeName(text);
		// Runs after the setup calls because GetSection() supplies the INI section it reads.
		LoadSettings();
	}
	public override CommonTypes.ApplyResult Apply(AudioFile file, int currentIndex, bool actual, ref int checkedItems, ref int executedItems, ref string[] affectedItems, ref string errorMessage, AppContext callingObject)
	{
		string text = file.BaseName();
		string text2 = text;
		try
		{
			// Removes only the ' ' character, not tabs, and skips trimming and collapsing
			// entirely.
			if (this.removeAllWhitespace)
			{
				text2 = text2.Replace(" ", string.Empty);
			}
			else
			{
				if (this.trimEnds)
				{
					switch (this.trimSide)
					{
					case CommonTypes.TrimMode.Start:
						// An empty char array makes TrimStart/TrimEnd trim all whitespace. With
						// trimming of both ends and collapsing, "  a \t b " becomes "a b".
						text2 = text2.TrimStart(new char[0]);
						break;
					case CommonTypes.TrimMode.End:
						text2 = text2.TrimEnd(new char[0]);
						break;
					default:
						text2 = text2.Trim();
						break;
					}
				}
				if (this.useRegex)
				{
					text2 = Regex.Replace(text2, "\\s+", " ");
				}
			}
			file.BaseName(text2);
		}
		catch (Exception ex)
		{
			// The base name is assigned as the last step in the try, so if an earlier step throws
			// it keeps its old value, and the rule reports unchanged.
			errorMessage = ex.Message;
			return CommonTypes.ApplyResult.Unchanged;
		}
		// Compares the computed string, not the value the BaseName setter stored after
		// RemoveStripTokens.
		if (text.CompareTo(text2) == 0)
		{
			return CommonTypes.ApplyResult.Unchanged;
		}
		return CommonTypes.ApplyResult.Changed;
	}
	public override Control CreateEditor(AppContext context, ListView listView)
	{
		return new RuleEditor(this, context, listView);
	}
	/// <summary>
	/// Restores the same defaults LoadSettings falls back to and writes them to the INI file at
	/// once.
	/// </summary>
	public override bool ResetDefaults()
	{
		this.removeAllWhitespace = false;
		this.useRegex = false;
		this.trimEnds = true;
		this.trimSide = CommonTypes.TrimMode.Both;
		SaveSettings();
		return true;
	}
	public override bool LoadSettings()
	{
		string value = string.Empty;
		IniFile val = new IniFile(GetTypeName());
		// Key names do not follow the fields: TrimTrim holds useRegex and
		// TrimTrimMultipleWhitespaces holds trimEnds. Keeping the names unchanged lets stored
		// settings still load. A missing or unparsable value falls back to its default.
		value = val.ReadValue(GetSection(), "TrimRemoveSpaces");
		try
		{
			this.removeAllWhitespace = bool.Parse(value);
		}
		catch (Exception)
		{
			this.removeAllWhitespace = false;
		}
		value = val.ReadValue(GetSection(), "TrimTrim");
		try
		{
			this.useRegex = bool.Parse(value);
		}
		catch (Exception)
		{
			this.useRegex = false;
		}
		value = val.ReadValue(GetSection(), "TrimTrimMultipleWhitespaces");
		try
		{
			this.trimEnds = bool.Parse(value);
		}
		catch (Exception)
		{
			this.trimEnds = true;
		}
		value = val.ReadValue(GetSection(), "TrimTrimType");
		try
		{
			this.trimSide = (CommonTypes.TrimMode)int.Parse(value);
		}
		catch (Exception)
		{
			this.trimSide = CommonTypes.TrimMode.Both;
		}
		return true;
	}
	public override bool SaveSettings()
	{
		IniFile obj = new IniFile(GetTypeName());
		obj.WriteValue(GetSection(), "TrimRemoveSpaces", string.Format(ResourceStrings.wk(-959915680), this.removeAllWhitespace));
		obj.WriteValue(GetSection(), "TrimTrim", string.Format(ResourceStrings.wk(-959915680), this.useRegex));
		obj.WriteValue(GetSection(), "TrimTrimMultipleWhitespaces", string.Format(ResourceStrings.wk(-959915680), this.trimEnds));
		// The trim side is written as its integer value, which LoadSettings reads back with
		// int.Parse.
		obj.WriteValue(GetSection(), "TrimTrimType", string.Format(ResourceStrings.wk(-959915680), (int)this.trimSide));
		return true;
	}
	public override string Serialize()
	{
		string text = base.Serialize();
		// Field order after the base text must match Deserialize's reads from index 2.
		return string.Format("{0}§{1}§{2}§{3}§{4}", text, this.removeAllWhitespace, this.useRegex, this.trimEnds, (int)this.trimSide);
	}
	public override void Deserialize(string input)
	{
		int num = 0;
		string[] array = input.Split(new char[]
		{
			'§'
		}, StringSplitOptions.RemoveEmptyEntries);
		base.Deserialize(input);
		// Split drops empty entries, and the option fields are read from index 2 onward, which
		// leaves indices 0 and 1 to the base class's part. Each unparsable field falls back to its
		// default.
		num = 2;
		if (array[num] != null)
		{
			try
			{
				this.removeAllWhitespace = bool.Parse(array[num].Trim());
			}
			catch (Exception)
			{
				this.removeAllWhitespace = false;
			}
		}
		if (array[num + 1] != null)
		{
			try
			{
				this.useRegex = bool.Parse(array[num + 1].Trim());
			}
			catch (Exception)
			{
				this.useRegex = false;
			}
		}
		if (array[num + 2] != null)
		{
			try
			{
				this.trimEnds = bool.Parse(array[num + 2].Trim());
			}
			catch (Exception)
			{
				this.trimEnds = true;
			}
		}
		if (array[num + 3] != null)
		{
			try
			{
				this.trimSide = (CommonTypes.TrimMode)int.Parse(array[num + 3].Trim());
			}
			catch (Exception)
			{
				this.trimSide = CommonTypes.TrimMode.Both;
			}
		}
	}
	public bool RemoveAllWhitespace()
	{
		return this.removeAllWhitespace;
	}
	public void RemoveAllWhitespace(bool value)
	{
		this.removeAllWhitespace = value;
	}
	public bool UseRegex()
	{
		return this.useRegex;
	}
	public void UseRegex(bool value)
	{
		this.useRegex = value;
	}
	public bool TrimEnds()
	{
		return this.trimEnds;
	}
	public void TrimEnds(bool value)
	{
		this.trimEnds = value;
	}
	public CommonTypes.TrimMode TrimSide()
	{
		return this.trimSide;
	}
	public void TrimSide(CommonTypes.TrimMode value)
	{
		this.trimSide = value;
	}
	private bool removeAllWhitespace;
	private bool useRegex;
	private bool trimEnds;
	private CommonTypes.TrimMode trimSide;
}
