/*
 * Applies a find-and-replace rule to one part of an audio file entry (base name, extension or full
 * path) and writes the result back into the entry. Apply picks the source text, then runs either
 * the stored find and replace pair once or one pair per line of a rules file, passing each result
 * to the next. FindAndReplace does plain, regex or evaluator-based replacement and stores the
 * result. Apply keeps the entry, status and context in fields so the match evaluator, which only
 * receives a Match, can expand replacement tokens. Settings round-trip through an INI file named
 * by the type name and through a §-separated string.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#region public sealed class ReplaceRule : OptionsBase
public sealed class ReplaceRule : OptionsBase
{// ReplaceRule
    #region Members
    private string _find;
    private string _replaceWith;
    private bool _matchCase;
    private bool _skipProtectedRanges;
    private bool _useRegex;
    private int _numberOfInstances;
    private string _rulesPath;
    private CommonTypes.TextFormat _textBase;

    // FindAndReplaceRule needs to parse thought the rules path itself 
    // this is because they were being over writin by future rules.
    private string _findAndReplaceRuleFind = String.Empty;
    private string _findAndReplaceRuleReplace = String.Empty;
    /// <summary>
    /// Holds the text as it was before any rule ran; the evaluator's whole-word test reads it, and
    /// it is not updated as rules change the text.
    /// </summary>
    private string _sourceText = String.Empty;

    /// <summary>
    /// Apply stores these three so FindAndReplaceMatchCaseParser, called by the regex engine with
    /// only a Match, can pass them on when expanding the replacement.
    /// </summary>
    private AudioFile _matroskaFileSystemEntry;
    private int _directory;
    private AppContext _os;
    #endregion

    #region Constructors
    /// <summary>
    /// The path becomes the type name, which names the INI file that LoadSettings reads, so
    /// settings are loaded during construction.
    /// </summary>
    public ReplaceRule(string path)
        : base()
    {// ReplaceRule
        // Set the kind.
        SetKind(CommonTypes.EntryKind.Replace);
        // Set the title.
        SetCaption(@"Find And Replace");
        // Set the category.
        SetSection(@"Default");
        // Set the apply mode.
        SetEnabled(true);

        // Set the fields.
        SetTypeName(path);
        LoadSettings();
    }// ReplaceRule
    #endregion

    /// <summary>
    /// Returns Changed only when the final text differs from the starting text under
    /// culture-sensitive CompareTo. Neither this method nor FindAndReplace writes processed, failed
    /// or results, and error keeps the message of the last failed replacement.
    /// </summary>
    public override CommonTypes.ApplyResult Apply(AudioFile fileSystemEntry, int connectionStatus, bool operationIsRunning, ref int processed, ref int failed, ref string[] results, ref string error, AppContext os)
    {// Apply
        // Declarations.
        string strResult = string.Empty;
        string strLine = string.Empty;
        String[] linebreak = null;
        String[] rulearis = null;

        // Store the values.
        _os = os;
        _matroskaFileSystemEntry = fileSystemEntry;
        _directory = connectionStatus;

        // Figure out the base of the conversion name.
        switch(_textBase)
        {
            case CommonTypes.TextFormat.FileName:
                {
                    strLine = fileSystemEntry.BaseName();
                    break;
                }
            case CommonTypes.TextFormat.FileExtension:
                {
                    strLine = fileSystemEntry.Extension();
                    break;
                }
            case CommonTypes.TextFormat.FullName:
                {
                    // include the complete path.
                    strLine = fileSystemEntry.FullPath();
                    break;
                }
        }

        // This needs to be set before the replacing begins so that 
        // FindAndReplaceMatchCaseParser 
        // works properly while doing many searches in same file's name.
        strResult = strLine;
        _sourceText = strResult;

        // The multiple rule method -- runs one search after the next.
        if(RulesFilePath().Length != 0)
        {
            // A nonempty rules file path takes precedence, so FindText and ReplaceText are ignored
            // and each line supplies its own pair. Match case, regex, skip and limit settings
            // apply to every line.
            try
            {
                string Multiple_File_RuleLine;
                using(StreamReader sr = new StreamReader(RulesFilePath(), System.Text.Encoding.Default))
                {
                    Multiple_File_RuleLine = sr.ReadToEnd();
                }

                if((Multiple_File_RuleLine != null) && (Multiple_File_RuleLine.Length != 0))
                {
                    // Splitting on both line endings with RemoveEmptyEntries drops blank lines, so
                    // "a|b", an empty line and "c|d" yield two rules.
                    linebreak = Multiple_File_RuleLine.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if(linebreak != null)
                    {
                        foreach(string ruleachek in linebreak)
                        {
                            rulearis = ruleachek.Split('|');
                            // A line needs at least two '|' fields: a line without '|' is skipped,
                            // and fields after the second are ignored, so "x|y|z" replaces x with
                            // y.
                            if((rulearis != null) && (rulearis.GetUpperBound(0) >= 1))
                            {
                                _findAndReplaceRuleFind = rulearis[0];
                                // Each rule works on the previous rule's output, so "a|b" followed
                                // by "b|c" turns "a" into "c".
                                _findAndReplaceRuleReplace = rulearis[1];

                                // Find and replace.
                                strResult = FindAndReplace(strResult, fileSystemEntry, connectionStatus, operationIsRunning, ref processed, ref failed, ref results, ref error, os);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // A read or split failure reports the error and returns Unchanged. Rules that ran
                // before the failure have already written into the entry.
                error = ex.Message;
                return CommonTypes.ApplyResult.Unchanged;
            }
        }
        else
        {
            _findAndReplaceRuleFind = FindText();
            _findAndReplaceRuleReplace = ReplaceText();
            strResult = FindAndReplace(strResult, fileSystemEntry, connectionStatus, operationIsRunning, ref processed, ref failed, ref results, ref error, os);
        }

        // Unchanged.
        if(strLine.CompareTo(strResult) == 0)
            return CommonTypes.ApplyResult.Unchanged;
        else
            return CommonTypes.ApplyResult.Changed;

    }// Apply

    /// <summary>
    /// Replaces using the current pair held in the _findAndReplaceRule fields, writes the outcome
    /// into the entry and returns it. An empty find string returns the input without touching the
    /// entry. Any exception sets error and returns the input unchanged, so the caller's next rule
    /// still runs.
    /// </summary>
    private string FindAndReplace(string result, AudioFile fileSystemEntry, int connectionStatus, bool operationIsRunning, ref int processed, ref int failed, ref string[] results, ref string error, AppContext os)
    {// FindAndReplace

        // Find and replace.
        string result_return= result;
        try
        {
            if(_findAndReplaceRuleFind.Length != 0)
            {
                // Declarations
                int index = 0;
                string strComp = string.Empty;

                // Do we need to use regular expressions?
                if((this.UseRegex() == false) && (this.SkipProtectedRanges() == false))
                {
                    // Case of search.
                    if(this.MatchCase())
                    {
                        // Perform the search.
                        for(int i = 0; i < this.ReplaceLimit(); i++)
                        {
                            // Searching resumes after the inserted replacement, so replacement
                            // text is never rescanned. With find "a", replace "aa" and text "aXa",
                            // the result is "aaXa" at index 2, then "aaXaa" at index 5, then no
                            // match.
                            index = result_return.IndexOf(_findAndReplaceRuleFind, index);
                            if(index == -1) break;

                            // Remove the text.
                            result_return = result_return.Remove(index, _findAndReplaceRuleFind.Length);

                            // Make the description.
                            strComp = CommonTypes.ExpandSliceTokens(_findAndReplaceRuleReplace, fileSystemEntry, (SearchResult)null, connectionStatus, os);

                            // Insert the string.
                            result_return = result_return.Insert(index, strComp);

                            // Move the index.
                            index += strComp.Length;
                        }
                    }
                    else
                    {
                        // Perform the search.
                        for(int i = 0; i < this.ReplaceLimit(); i++)
                        {
                            // This loop matches the case-sensitive one, except that matching
                            // ignores case under the current culture. ReplaceLimit caps the number
                            // of replacements, and a limit of zero or less leaves the text as it
                            // is.
                            index = result_return.IndexOf(_findAndReplaceRuleFind, index, StringComparison.CurrentCultureIgnoreCase);
                            if(index == -1) break;

                            // Remove the text.
                            result_return = result_return.Remove(index, _findAndReplaceRuleFind.Length);

                            // Make the description.
                            strComp = CommonTypes.ExpandSliceTokens(_findAndReplaceRuleReplace, fileSystemEntry, (SearchResult)null, connectionStatus, os);

                            // Insert the string.
                            result_return = result_return.Insert(index, strComp);

                            // Move the index.
                            index += strComp.Length;
                        }
                    }
                }
                else
                {
                    // Both passes below run when UseRegex and SkipProtectedRanges are both true;
                    // the loaders keep the two flags exclusive, but the setters do not. In both
                    // passes the find text is parsed as a regular expression. In the first pass
                    // the expanded replacement is a Regex replacement pattern, and a negative
                    // count means no limit.
                    Regex regex;

                    // Regular expression search.
                    if(this.UseRegex())
                    {
                        // Declarations.
                        regex = null;

                        // Case of search.
                        if(this.MatchCase())
                            regex = new Regex(_findAndReplaceRuleFind);
                        else
                            regex = new Regex(_findAndReplaceRuleFind, RegexOptions.IgnoreCase);

                        // Match.
                        result_return = regex.Replace(result_return, CommonTypes.ExpandSliceTokens(_findAndReplaceRuleReplace, fileSystemEntry, (SearchResult)null, connectionStatus, os), this.ReplaceLimit());
                    }

                    // Search that skips protected ranges.
                    if(this.SkipProtectedRanges())
                    {
                        // Declarations.
                        regex = null;

                        // Case of search.
                        if(this.MatchCase())
                            regex = new Regex(_findAndReplaceRuleFind);
                        else
                            regex = new Regex(_findAndReplaceRuleFind, RegexOptions.IgnoreCase);

                        // Match.
                        result_return = regex.Replace(result_return, new MatchEvaluator(FindAndReplaceMatchCaseParser), this.ReplaceLimit());
                    }
                }

                // Store.
                switch(this.TextFormat())
                {
                    // The result is stored through the same format that chose the source text in
                    // Apply, since both read _textBase.
                    case CommonTypes.TextFormat.FileName:
                        {
                            fileSystemEntry.BaseName(result_return);
                            break;
                        }
                    case CommonTypes.TextFormat.FileExtension:
                        {
                            fileSystemEntry.Extension(result_return);
                            break;
                        }
                    case CommonTypes.TextFormat.FullName:
                        {
                            fileSystemEntry.TrySetFromPath(result_return);
                            break;
                        }
                }
            }
        }
        catch(Exception ex)
        {
            // Give message.
            error = ex.Message;

            // Return the value unchanged.
            return result;
        }

        return result_return;
    }// FindAndReplace

    /// <summary>
    /// Runs once per match in the skip pass. A match is replaced only if CommonTypes.IsWholeWordAt
    /// accepts its index and length in _sourceText; otherwise the matched text is returned, so it
    /// stays. Match positions refer to the text being replaced, while _sourceText is the text
    /// before any rule ran, so the two can differ once earlier rules have changed it.
    /// </summary>
    string FindAndReplaceMatchCaseParser(Match match)
    {// FindAndReplaceMatchCaseParser
        // Are protected ranges skipped?
        if(!this.SkipProtectedRanges())
        {
            // Make the description.
            return CommonTypes.ExpandSliceTokens(_findAndReplaceRuleReplace, _matroskaFileSystemEntry, (SearchResult)null, _directory, _os);
        }
        else if(CommonTypes.IsWholeWordAt(_sourceText, match.Index, match.Length))
        {
            // Make the description.
            return CommonTypes.ExpandSliceTokens(_findAndReplaceRuleReplace, _matroskaFileSystemEntry, (SearchResult)null, _directory, _os);
        }
        else
            return match.Value;
    }// FindAndReplaceMatchCaseParser

    public override Control CreateEditor(AppContext os, ListView listView)
    {// CreateEditor
        return new RulePanel(this, os, listView);
    }// CreateEditor

    /// <summary>
    /// Restores the defaults, including a limit of 999 and the file-name format, and saves them at
    /// once to the INI file.
    /// </summary>
    public override bool ResetDefaults()
    {// ResetDefaults
        FindText(String.Empty);
        ReplaceText(String.Empty);
        MatchCase(false);
        SkipProtectedRanges(false);
        UseRegex(false);
        ReplaceLimit(999);
        RulesFilePath(String.Empty);
        TextFormat(CommonTypes.TextFormat.FileName);
        SaveSettings();
        return true;
    }// ResetDefaults

    /// <summary>
    /// Each value falls back to its default when it is missing or cannot be parsed. The skip flag
    /// is read before the regex flag, and each one clears the other when true, so stored True/True
    /// ends with regex on and skip off.
    /// </summary>
    public override bool LoadSettings()
    {// LoadSettings
        // Declarations.
        string strResult = string.Empty;
        IniFile reader = new IniFile(GetTypeName());

        // Attempt to read the values.
        strResult = reader.ReadValue(GetSection(), "FindValue");
        // Text values are decoded by removing "%20" and turning "%25" into "%20", which reverses
        // SaveSettings: "a%20b" is saved as "a%25b" and loads back as "a%20b".
        try { this.FindText(strResult.Replace("%20", String.Empty).Replace("%25", "%20")); }
        catch(Exception) { this.FindText(String.Empty); }
        strResult = reader.ReadValue(GetSection(), "ReplaceValue");
        try { this.ReplaceText(strResult.Replace("%20", String.Empty).Replace("%25", "%20")); }
        catch(Exception) { this.ReplaceText(String.Empty); }
        strResult = reader.ReadValue(GetSection(), "MatchCase");
        try { this.MatchCase(Boolean.Parse(strResult)); }
        catch(Exception) { this.MatchCase(false); }
        // The skip flag is stored under "NumberOfInstances", the regex flag under "WholeWord" and
        // the limit under "Number". SaveSettings uses the same keys, so renaming one here stops
        // values saved under the old key from loading.
        strResult = reader.ReadValue(GetSection(), "NumberOfInstances");
        try
        {
            this.SkipProtectedRanges(Boolean.Parse(strResult));
            if(this.SkipProtectedRanges()) this.UseRegex(false);
        }
        catch(Exception) { this.SkipProtectedRanges(false); }
        strResult = reader.ReadValue(GetSection(), "WholeWord");
        try
        {
            this.UseRegex(Boolean.Parse(strResult));
            if(this.UseRegex()) this.SkipProtectedRanges(false);
        }
        catch(Exception) { this.UseRegex(false); }
        strResult = reader.ReadValue(GetSection(), "Number");
        try { this.ReplaceLimit(Int32.Parse(strResult)); }
        catch(Exception) { this.ReplaceLimit(999); }
        strResult = reader.ReadValue(GetSection(), "RulesPath");
        try { this.RulesFilePath(strResult.Replace("%20", String.Empty).Replace("%25", "%20")); }
        catch(Exception) { this.RulesFilePath(String.Empty); }
        strResult = reader.ReadValue(GetSection(), "ApplytoBase");
        // The format is stored as its integer value, and casting the parsed integer to the enum
        // accepts a number outside the defined values.
        try { this.TextFormat((CommonTypes.TextFormat)Int32.Parse(strResult)); }
        catch(Exception) { this.TextFormat(CommonTypes.TextFormat.FileName); }

        // Return the result.
        return true;
    }// LoadSettings

    /// <summary>
    /// Writes every setting to the INI file named by the type name, under the rule's section.
    /// Booleans are written as True or False, which Boolean.Parse accepts on load.
    /// </summary>
    public override bool SaveSettings()
    {// SaveSettings
        // Declarations.
        IniFile writer = new IniFile(GetTypeName());

        // Attempt to save the values.
        writer.WriteValue(GetSection(), "FindValue", String.Format("{0}", this.FindText().Replace("%20", "%25")));
        writer.WriteValue(GetSection(), "ReplaceValue", String.Format("{0}", this.ReplaceText().Replace("%20", "%25")));
        writer.WriteValue(GetSection(), "MatchCase", String.Format("{0}", this.MatchCase()));
        writer.WriteValue(GetSection(), "NumberOfInstances", String.Format("{0}", this.SkipProtectedRanges()));
        writer.WriteValue(GetSection(), "WholeWord", String.Format("{0}", this.UseRegex()));
        writer.WriteValue(GetSection(), "Number", String.Format("{0}", this.ReplaceLimit()));
        writer.WriteValue(GetSection(), "RulesPath", String.Format("{0}", this.RulesFilePath().Replace("%20", "%25")));
        writer.WriteValue(GetSection(), "ApplytoBase", String.Format("{0}", (int)this.TextFormat()));

        // Normal exists.
        return true;
    }// SaveSettings

    /// <summary>
    /// Text fields use the same "%20" to "%25" encoding as SaveSettings, and a value must not
    /// contain '§', because the split in Deserialize would read it as a field boundary.
    /// </summary>
    public override string Serialize()
    {// Serialize
        // Declarations.
        string strArg = string.Empty;

        // Attempt to save the values.
        strArg = base.Serialize();
        // The base output is followed by eight fields in a fixed order: find, replace, match case,
        // skip ranges, regex, limit, rules path, format. Deserialize reads them in the same
        // order.
        return String.Format
        (
            "{0}§{1}" +
            "§{2}" +
            "§{3}" +
            "§{4}" +
            "§{5}" +
            "§{6}" +
            "§{7}" +
            "§{8}",
            strArg, this.FindText().Replace("%20", "%25"), this.ReplaceText().Replace("%20", "%25"),
            this.MatchCase(), this.SkipProtectedRanges(), this.UseRegex(), this.ReplaceLimit(),
            this.RulesFilePath().Replace("%20", "%25"), (Int32)this.TextFormat()
        );
    }// Serialize

    /// <summary>
    /// base.Deserialize receives the whole string, and this method reads its eight fields from
    /// position 2 of the split, in Serialize's order. A missing field throws
    /// IndexOutOfRangeException inside its own try, so that setting and each later one fall back to
    /// their defaults.
    /// </summary>
    public override void Deserialize(string data)
    {// Deserialize
        // Declarations.
        int index = 0;

        // Split the arguments.
        string[] args = data.Split(new char[] { '§' }, StringSplitOptions.None);

        // Assign to the base.
        base.Deserialize(data);

        index = 2;

        // Parse.
        try
        {
            if(args[index] != null)
                this.FindText(args[index].Replace("%20", String.Empty).Replace("%25", "%20"));
        }
        catch(Exception) { this.FindText(String.Empty); }
        try
        {
            if(args[index + 1] != null)
                this.ReplaceText(args[index + 1].Replace("%20", String.Empty).Replace("%25", "%20"));
        }
        catch(Exception) { this.ReplaceText(String.Empty); }
        try
        {
            if(args[index + 2] != null)
                this.MatchCase(Boolean.Parse(args[index + 2].Trim()));
        }
        catch(Exception) { this.MatchCase(false); }
        try
        {
            if(args[index + 3] != null)
            {
                this.SkipProtectedRanges(Boolean.Parse(args[index + 3].Trim()));
                // As in LoadSettings, regex is parsed after skip, so True/True leaves only regex
                // on.
                if(this.SkipProtectedRanges()) this.UseRegex(false);
            }
        }
        catch(Exception) { this.SkipProtectedRanges(false); }
        try
        {
            if(args[index + 4] != null)
            {
                this.UseRegex(Boolean.Parse(args[index + 4].Trim()));
                if(this.UseRegex()) this.SkipProtectedRanges(false);
            }
        }
        catch(Exception) { this.UseRegex(false); }
        try
        {
            if(args[index + 5] != null)
                this.ReplaceLimit(Int32.Parse(args[index + 5].Trim()));
        }
        catch(Exception) { this.ReplaceLimit(999); }
        try
        {
            if(args[index + 6] != null)
                this.RulesFilePath(args[index + 6].Replace("%20", String.Empty).Replace("%25", "%20"));
        }
        catch(Exception) { this.RulesFilePath(String.Empty); }
        try
        {
            if(args[index + 7] != null)
                this.TextFormat((CommonTypes.TextFormat)Int32.Parse(args[index + 7].Trim()));
        }
        catch(Exception) { this.TextFormat(CommonTypes.TextFormat.FileName); }
    }// Deserialize

    #region Properties
    public string FindText()
    {// FindText
        return _find;
    }// FindText
    public void FindText(string value)
    {// FindText
        _find = value;
    }// FindText
    public string ReplaceText()
    {// ReplaceText
        return _replaceWith;
    }// ReplaceText
    public void ReplaceText(string value)
    {// ReplaceText
        _replaceWith = value;
    }// ReplaceText
    public bool MatchCase()
    {// MatchCase
        return _matchCase;
    }// MatchCase
    public void MatchCase(bool value)
    {// MatchCase
        _matchCase = value;
    }// MatchCase
    public bool SkipProtectedRanges()
    {// SkipProtectedRanges
        return _skipProtectedRanges;
    }// SkipProtectedRanges
    public void SkipProtectedRanges(bool value)
    {// SkipProtectedRanges
        _skipProtectedRanges = value;
    }// SkipProtectedRanges
    public bool UseRegex()
    {// UseRegex
        return _useRegex;
    }// UseRegex
    public void UseRegex(bool value)
    {// UseRegex
        _useRegex = value;
    }// UseRegex
    /// <summary>
    /// Serves as the loop bound in plain search and as the count passed to Regex.Replace.
    /// </summary>
    public int ReplaceLimit()
    {// ReplaceLimit
        return _numberOfInstances;
    }// ReplaceLimit
    public void ReplaceLimit(int value)
    {// ReplaceLimit
        _numberOfInstances = value;
    }// ReplaceLimit
    /// <summary>
    /// A nonempty value makes Apply read its rules from this file.
    /// </summary>
    public string RulesFilePath()
    {// RulesFilePath
        return _rulesPath;
    }// RulesFilePath
    public void RulesFilePath(string value)
    {// RulesFilePath
        _rulesPath = value;
    }// RulesFilePath
    public CommonTypes.TextFormat TextFormat()
    {// TextFormat
        return _textBase;
    }// TextFormat
    public void TextFormat(CommonTypes.TextFormat value)
    {// TextFormat
        _textBase = value;
    }// TextFormat
    #endregion
}// ReplaceRule
#endregion
