using System;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Security.Principal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

#region TextCaseConverter
/// <summary>
/// Changes the capitalization of a tag field of an audio file.
/// </summary>
public sealed class TextCaseConverter : OptionsBase
{
    #region Private Variables
    private CommonTypes.bf caseMode;
    private string wordSeparators;
    private CommonTypes.TextFormat targetField;
    #endregion

    #region Constructors
    /// <summary>
    /// The constructor requires the readable key name of the operation.
    /// </summary>
    /// <param name="_readableKeyName">The readable key name of this operation.</param>
    public TextCaseConverter(string _readableKeyName)
    {
        SetKind(CommonTypes.EntryKind.TAG_CAPITALIZE);
        SetCaption(ResourceStrings.wk(-959928186));
        SetSection(ResourceStrings.wk(-959952712));
        SetEnabled(true);
        SetTypeName(_readableKeyName);
        LoadSettings();
    }
    #endregion

    #region Update Functions
    /// <summary>
    /// Does the actual operation.
    /// </summary>
    /// <param name="file">The file representation to operate on.</param>
    /// <param name="count">The location in the list of the file being renamed.</param>
    /// <param name="preview">Whether or not this is a preview rename.</param>
    /// <param name="correctingFactor">Normally 0, but can be set by another function to correct the file numbering.</param>
    /// <param name="countCorrection">The amount to correct the numbering by.</param>
    /// <param name="invalidPathChars">A list of invalid characters to replace with valid characters in the new file name.</param>
    /// <param name="ErrorMessage">Returns any error messages that could appear</param>
    /// <param name="owner">The owner of this operation.</param>
    /// <returns>The result status of the operation.</returns>
    public override CommonTypes.ApplyResult Apply(AudioFile file, int count, bool preview, ref int correctingFactor, ref int countCorrection, ref string[] invalidPathChars, ref string ErrorMessage, AppContext owner)
    {
        // result keeps the field as read so the end of the method can tell whether the chosen mode
        // changed anything.
        string result = string.Empty;
        string s = string.Empty;
        string temp = string.Empty;
        string s2 = string.Empty;
        char ch2 = ' ';
        char next = ' ';
        char[] cArray = null;
        Regex re;
        bool capNext = false;
        Random r = new Random();

        // Only the artist, album and title fields are handled; any other target leaves s empty, so
        // the mode code below throws or yields an empty string.
        CommonTypes.TextFormat type = GetTargetField();

        switch (type) {
            case CommonTypes.TextFormat.ARTIST:
                result = file.Composers()[0];
                s = result;
                break;
            case CommonTypes.TextFormat.ALBUM:
                result = file.Grouping();
                s = result;
                break;
            case CommonTypes.TextFormat.TITLE:
                result = file.Conductor();
                s = result;
                break;
        }

        // Any exception in a mode, such as indexing s[0] when the field is empty, is caught and
        // reported as Unchanged with its message, and nothing is written back.
        try {
            CommonTypes.bf options = GetCaseMode();

            switch (options) {
                // Default also catches mode values read from settings that match no case here, so
                // an unknown number behaves like FIRST_WORD.
                case CommonTypes.bf.FIRST_WORD:
                default:
                    // The whole field is lowercased first, so only the first character and
                    // characters after a separator end up in upper case. For example, "the WALL-e"
                    // becomes "The Wall-e" when only the space is a separator.
                    s = s.ToLower();
                    s = char.ToUpper(s[0]) + s.Substring(1);
                    s2 = ResourceStrings.wk(-959907081);
                    temp = s[0].ToString();
                    for (int i = 1; i < s.Length; i++) {
                        ch2 = s[i];
                        next = s[i - 1];
                        // The test looks at the previous character, so a separator at the very end
                        // of the string has no effect.
                        if (s2.IndexOf(next) == -1) {
                            temp = temp + ch2.ToString();
                        } else {
                            temp = temp + ch2.ToString().ToUpper();
                        }
                    }
                    s = temp;
                    break;

                case CommonTypes.bf.WORD:
                    // Starts true so the first letter is capitalised even when it follows leading
                    // spaces or digits.
                    capNext = true;
                    for (int i = 0; i < s.Length; i++) {
                        if (!capNext) {
                            temp = temp + s[i].ToString().ToLower();
                            // CommonTypes.IsAllowedChar decides from the current character whether the next
                            // letter is capitalised.
                            capNext = CommonTypes.IsAllowedChar(s[i]);
                        } else if (char.IsLetter(s[i])) {
                            temp = temp + s[i].ToString().ToUpper();
                            capNext = CommonTypes.IsAllowedChar(s[i]);
                        } else {
                            // A non-letter met while capNext is true is copied unchanged and
                            // leaves capNext set, so the next letter is still capitalised.
                            temp = temp + s[i].ToString();
                        }
                    }
                    s = temp;
                    break;

                case CommonTypes.bf.SENTENCE:
                    // Only the first character of the whole field is raised; a letter after a full
                    // stop stays lower case.
                    temp = s.ToLower();
                    s = char.ToUpper(temp[0]) + temp.Substring(1);
                    break;

                case CommonTypes.bf.ALL_CAPS:
                    s = s.ToUpper();
                    break;

                case CommonTypes.bf.NO_CAPS:
                    s = s.ToLower();
                    break;

                case CommonTypes.bf.FULL_SWITCH:
                    for (int i = 0; i < s.Length; i++) {
                        if (char.IsLetter(s[i])) {
                            if (char.IsLower(s[i])) {
                                temp = temp + s[i].ToString().ToUpper();
                            } else {
                                temp = temp + s[i].ToString().ToLower();
                            }
                        } else {
                            temp = temp + s[i].ToString();
                        }
                    }
                    s = temp;
                    break;

                // A new Random is created on each call with a seed based on the clock. Files
                // processed in quick succession can therefore get the same pattern.
                case CommonTypes.bf.RANDOM:
                    for (int i = 0; i < s.Length; i++) {
                        if (char.IsLetter(s[i])) {
                            if (r.Next(2) == 0) {
                                temp = temp + s[i].ToString().ToLower();
                            } else {
                                temp = temp + s[i].ToString().ToUpper();
                            }
                        } else {
                            temp = temp + s[i].ToString();
                        }
                    }
                    s = temp;
                    break;

                // Only characters inside regex matches are raised; all other characters keep their
                // case, and a match never shortens the array.
                case CommonTypes.bf.ROMAN_NUMERALS_SINGLE:
                    cArray = s.ToCharArray();

                    re = new Regex(ResourceStrings.wk(-959948679));
                    foreach (Match match in re.Matches(s)) {
                        for (int i = match.Index; i < match.Index + match.Length; i++) {
                            cArray[i] = char.ToUpper(cArray[i]);
                        }
                    }

                    // CommonTypes.FromCharArray turns the edited
                    // array back into the string.
                    s = CommonTypes.FromCharArray(cArray);
                    break;

                // Unlike FIRST_WORD, nothing is lowercased and the first character keeps its case.
                // Only the characters that follow a user-chosen separator are raised.
                case CommonTypes.bf.CHARS_AFTER:
                    s2 = GetWordSeparators();
                    temp = s[0].ToString();
                    for (int i = 1; i < s.Length; i++) {
                        ch2 = s[i];
                        next = s[i - 1];
                        if (s2.IndexOf(next) == -1) {
                            temp = temp + ch2.ToString();
                        } else {
                            temp = temp + ch2.ToString().ToUpper();
                        }
                    }
                    s = temp;
                    break;
            }

            // The target is read again here. It equals the one used for reading unless the
            // settings changed in between.
            switch (GetTargetField()) {
                case CommonTypes.TextFormat.ARTIST:
                    file.Composers(new string[] { s });
                    break;
                case CommonTypes.TextFormat.ALBUM:
                    file.Grouping(s);
                    break;
                case CommonTypes.TextFormat.TITLE:
                    file.Conductor(s);
                    break;
            }

        } catch (Exception e) {
            ErrorMessage = e.Message;
            return CommonTypes.ApplyResult.Unchanged;
        }

        // A change in case alone still counts as a change. An unchanged string gives Unchanged
        // even though it was written back.
        if (result.CompareTo(s) == 0) {
            return CommonTypes.ApplyResult.Unchanged;
        }

        return CommonTypes.ApplyResult.Changed;
    }

    /// <summary>
    /// Returns the GUI to be displayed to configure this operation.
    /// </summary>
    /// <param name="_parent">The context that owns this operation</param>
    /// <param name="_previewControl">The ListView that shows the results of updating with this operation</param>
    /// <returns>The control to display options to configure this operation</returns>
    public override Control CreateEditor(AppContext _parent, System.Windows.Forms.ListView _previewControl)
    {
        return new bt(this, _parent, _previewControl);
    }

    #endregion

    #region Serialization
    /// <summary>
    /// Sets default settings in an operation.
    /// </summary>
    /// <returns>True if the operation succeeds.</returns>
    public override bool ResetDefaults()
    {
        SetCaseMode(CommonTypes.bf.FIRST_WORD);
        // These defaults must match the fallbacks in LoadSettings and Deserialize so that a
        // missing or bad value gives the same result as a reset.
        SetWordSeparators(ResourceStrings.wk(-959948630));
        SetTargetField(CommonTypes.TextFormat.ARTIST);

        // Reset writes straight to the settings file, so the defaults persist even if the user
        // cancels later.
        SaveSettings();

        return true;
    }

    /// <summary>
    /// Reads the settings of this operation from the settings file.
    /// </summary>
    public override bool LoadSettings()
    {
        string tempString = string.Empty;
        IniFile ini = new IniFile(GetTypeName());

        #region Case Mode
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948615));

        try {
            // A value that is not a number falls back to FIRST_WORD. A number outside the enum is
            // kept and then handled by the default case in Apply.
            SetCaseMode((CommonTypes.bf)int.Parse(tempString));
        } catch (Exception) {
            SetCaseMode(CommonTypes.bf.FIRST_WORD);
        }
        #endregion

        #region Characters to Cap After
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948653));

        try {
            // This reverses the escaping done in SaveSettings. Stray copies of the first marker
            // are removed before the second marker is turned back into it, so the two replacements
            // must stay in this order and match SaveSettings and Serialize.
            SetWordSeparators(tempString.Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
        } catch (Exception) {
            SetWordSeparators(ResourceStrings.wk(-959948630));
        }
        #endregion

        #region Target Field
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948563));

        try {
            SetTargetField((CommonTypes.TextFormat)int.Parse(tempString));
        } catch (Exception) {
            SetTargetField(CommonTypes.TextFormat.ARTIST);
        }
        #endregion

        return true;
    }

    /// <summary>
    /// Writes the settings of this operation to the settings file.
    /// </summary>
    public override bool SaveSettings()
    {
        IniFile ini = new IniFile(GetTypeName());

        // The values are stored as numbers, so renumbering the enums changes the meaning of saved
        // settings.
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948615), string.Format(ResourceStrings.wk(-959915680), (int)GetCaseMode()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948653), string.Format(ResourceStrings.wk(-959915680), GetWordSeparators().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531))));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948563), string.Format(ResourceStrings.wk(-959915680), (int)GetTargetField()));

        return true;
    }

    /// <summary>
    /// Gets the configuration of this operation in string format.
    /// </summary>
    /// <returns>The configuration of this operation in string format.</returns>
    public override string Serialize()
    {
        string retVal = string.Empty;

        retVal = base.Serialize();

        // The separators are escaped the same way as in SaveSettings so that Deserialize can
        // reverse them.
        retVal = string.Format(ResourceStrings.wk(-959948548), retVal, (int)GetCaseMode(), GetWordSeparators().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531)), (int)GetTargetField());

        return retVal;
    }

    /// <summary>
    /// Sets the configuration of this operation in string format.
    /// </summary>
    /// <param name="savedConfArg">The saved configuration string to set this operation configuration to.</param>
    public override void Deserialize(string savedConfArg)
    {
        int i = 0;
        // Empty fields are kept, so an empty separator string leaves the target field at its index.
        string[] srcRenameOpConf = savedConfArg.Split(new char[] { '§' }, StringSplitOptions.None);

        base.Deserialize(savedConfArg);

        // Indexes 0 and 1 belong to the base class, which reads them from the same string.
        i = 2;

        // Split never yields null entries, so this check always passes. A string with too few
        // fields throws an out-of-range exception here, outside the try blocks.
        if (srcRenameOpConf[i] != null) {
            try {
                SetCaseMode((CommonTypes.bf)int.Parse(srcRenameOpConf[i].Trim()));
            } catch (Exception) {
                SetCaseMode(CommonTypes.bf.FIRST_WORD);
            }
        }

        if (srcRenameOpConf[i + 1] != null) {
            try {
                SetWordSeparators(srcRenameOpConf[i + 1].Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
            } catch (Exception) {
                SetWordSeparators(ResourceStrings.wk(-959948630));
            }
        }

        if (srcRenameOpConf[i + 2] != null) {
            try {
                SetTargetField((CommonTypes.TextFormat)int.Parse(srcRenameOpConf[i + 2].Trim()));
            } catch (Exception) {
                SetTargetField(CommonTypes.TextFormat.ARTIST);
            }
        }
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets which capitalization option the user wishes to enact on files.
    /// </summary>
    public CommonTypes.bf GetCaseMode()
    {
        return caseMode;
    }

    /// <summary>
    /// Sets which capitalization option the user wishes to enact on files.
    /// </summary>
    public void SetCaseMode(CommonTypes.bf value)
    {
        caseMode = value;
    }

    /// <summary>
    /// Gets the characters after which the next character is capitalized.
    /// </summary>
    public string GetWordSeparators()
    {
        return wordSeparators;
    }

    /// <summary>
    /// Sets the characters after which the next character is capitalized.
    /// </summary>
    public void SetWordSeparators(string value)
    {
        wordSeparators = value;
    }

    /// <summary>
    /// Gets which tag field this operation capitalizes.
    /// </summary>
    public CommonTypes.TextFormat GetTargetField()
    {
        return targetField;
    }

    /// <summary>
    /// Sets which tag field this operation capitalizes.
    /// </summary>
    public void SetTargetField(CommonTypes.TextFormat value)
    {
        targetField = value;
    }
    #endregion
}
#endregion
