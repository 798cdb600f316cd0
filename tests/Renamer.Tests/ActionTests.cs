/*
 * Checks the rename and tag actions one by one against a real file. Every test calls NewEntry
 * first, which makes a fresh temp folder holding one small file, builds an AppContext over that
 * folder, adds the file as an entry and sets the shared context and settings fields. The tests
 * then configure an action, run it through Apply or through the action's own Apply, and compare
 * the entry's base name, attributes, tags or folder with the expected values. The last tests check
 * that settings survive SaveSettings into the ini file and a Serialize/Deserialize line, and that
 * CreateAction picks the action type from a line's key.
 */
using System;
using System.Collections;
using System.IO;
using Xunit;

/// <summary>
/// Each existing action applied to a file entry that AppContext.AddFileEntry made from a real file.
/// RegexReplaceAction builds its expression from hidden strings, so no name it gives is checked.
/// </summary>
public class ActionTests
{
    /// <summary>
    /// Set by NewEntry. xUnit builds a new ActionTests for each test, so neither field carries over
    /// from one test to the next.
    /// </summary>
    private AppContext context;
    /// <summary>
    /// Path of actions.ini in the test's own folder. Every action is constructed with it, and
    /// SettingsComeBackFromTheIniFile shows the actions save their settings there and read them
    /// back from it.
    /// </summary>
    private string settings;

    private AudioFile NewEntry(string fileName)
    {
        // The trailing separator lets the later paths be built by plain concatenation, such as dir
        // + fileName and dir + "actions.ini". The "N" format gives 32 hex digits without dashes.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        File.WriteAllText(dir + fileName, "x");
        settings = dir + "actions.ini";
        context = new AppContext(typeof(AppContext).Assembly.Location, dir);
        // Fails the test at once if the file is refused, before GetFiles()[0] and the cast below
        // are reached.
        Assert.True(context.AddFileEntry(dir + fileName));
        return (AudioFile)context.GetFiles()[0];
    }

    private CommonTypes.ApplyResult Apply(OptionsBase action, AudioFile entry)
    {
        // Each call gets fresh run state: counter 0, width -1, no values and an empty message. The
        // item index is always 0, and whatever the action leaves in these ref values is discarded,
        // so a test that needs state kept between runs, such as the numbering test, calls the
        // action's Apply itself.
        int counter = 0, width = -1;
        string[] values = null;
        string message = string.Empty;
        return action.Apply(entry, 0, false, ref counter, ref width, ref values, ref message, context);
    }

    [Fact]
    public void TrimRemovesFromTheChosenSide()
    {
        AudioFile entry = NewEntry("My Song 01.mp3");
        TrimRule trim = new TrimRule(settings);
        trim.SetTrimCount(3);
        trim.SetTrimSide(CommonTypes.TrimSide.Right);
        // The base name is "My Song 01" without the .mp3 extension. Trimming 3 characters from the
        // right drops " 01" and leaves "My Song".
        Assert.Equal(CommonTypes.ApplyResult.Changed, Apply(trim, entry));
        Assert.Equal("My Song", entry.BaseName());
        // 20 is more than the 7 characters that are left, yet the expected result is an empty name
        // rather than an error.
        trim.SetTrimCount(20);
        Apply(trim, entry);
        Assert.Equal(string.Empty, entry.BaseName());
    }

    [Fact]
    public void NumberingCountsFromStartWithFixedPadding()
    {
        AudioFile entry = NewEntry("a.txt");
        NumberingRule numbering = new NumberingRule(settings);
        numbering.SetStartNumber(5);
        numbering.SetStep(2);
        numbering.SetPaddingMode(CommonTypes.PaddingMode.Fixed);
        numbering.SetPaddingWidth(3);
        numbering.SetPrefix("T");
        int counter = 0, width = -1;
        string[] values = null;
        string message = string.Empty;
        // Start 5, fixed padding to width 3 and prefix "T" give "T005".
        numbering.Apply(entry, 0, false, ref counter, ref width, ref values, ref message, context);
        Assert.Equal("T005", entry.BaseName());
        numbering.SetNumberingStyle(CommonTypes.NumberingStyle.Alphabetic);
        // This is item 1 and reuses the same counter and width, so the number is 5 + 2 = 7. The
        // expected "T00H" shows the letter H for 7 (A standing for 0), still padded with zeros to
        // width 3. The whole base name is replaced, not built on "T005".
        numbering.Apply(entry, 1, false, ref counter, ref width, ref values, ref message, context);
        Assert.Equal("T00H", entry.BaseName());
    }

    [Fact]
    public void WordSplitSpacesWordsAndNumbers()
    {
        AudioFile entry = NewEntry("MyABC12.txt");
        // Each capital letter after another character starts a new word, so the run "ABC" splits
        // into single letters, and the digits "12" are split from the letters.
        Assert.Equal(CommonTypes.ApplyResult.Changed, Apply(new WordSplitRule(settings), entry));
        Assert.Equal("My A B C 12", entry.BaseName());
        // A line from Serialize must lead CreateAction back to the same action type.
        Assert.IsType<WordSplitRule>(context.CreateAction(new WordSplitRule(settings).Serialize()));
    }

    [Fact]
    public void TruncateKeepsTheChosenEnd()
    {
        AudioFile entry = NewEntry("abcdefgh.txt");
        TruncateFilter truncate = new TruncateFilter(settings);
        truncate.SetMaxLength(5);
        truncate.SetTruncateSide(CommonTypes.TrimSide.Right);
        // With TruncateSide Right the right end is kept: 5 of "abcdefgh" leaves "defgh". This is
        // the opposite of TrimRule, where Right is the side removed.
        Apply(truncate, entry);
        Assert.Equal("defgh", entry.BaseName());
        truncate.SetTruncateSide(CommonTypes.TrimSide.Left);
        truncate.SetMaxLength(2);
        // Now the left end of "defgh" is kept: 2 characters give "de".
        Apply(truncate, entry);
        Assert.Equal("de", entry.BaseName());
    }

    [Fact]
    public void AttributesAreSetAndClearedOnlyForFiles()
    {
        AudioFile entry = NewEntry("a.txt");
        FileAttributeOptions attributes = new FileAttributeOptions(settings);
        attributes.SetReadOnlyMode(2);
        attributes.SetHiddenMode(1);
        // Read-only mode 2 and hidden mode 1 must leave the new file with ReadOnly set and Hidden
        // clear. Only these two flags are compared, since the file can carry others such as
        // Archive.
        Assert.Equal(CommonTypes.ApplyResult.Changed, Apply(attributes, entry));
        Assert.Equal(FileAttributes.ReadOnly, entry.Attributes() & (FileAttributes.ReadOnly | FileAttributes.Hidden));
        // The attributes already match the modes, so a second run reports no change.
        Assert.Equal(CommonTypes.ApplyResult.Unchanged, Apply(attributes, entry));
        entry.Status(CommonTypes.ItemType.Folder);
        attributes.SetReadOnlyMode(1);
        // After the entry is marked as a folder, the test expects Unchanged even though the
        // read-only mode has just been changed.
        Assert.Equal(CommonTypes.ApplyResult.Unchanged, Apply(attributes, entry));
    }

    [Fact]
    public void ReplaceRuleReplacesInNameAndFromRulesFile()
    {
        AudioFile entry = NewEntry("My Song 01.mp3");
        ReplaceRule replace = new ReplaceRule(settings);
        replace.FindText("song");
        replace.ReplaceText("Track");
        // Match case is off by default here, so "song" finds "Song".
        Assert.Equal(CommonTypes.ApplyResult.Changed, Apply(replace, entry));
        Assert.Equal("My Track 01", entry.BaseName());
        string rules = settings + ".rules";
        // Each line of the rules file is a find|replace pair. The line without a bar must not stop
        // the other two pairs from being applied.
        File.WriteAllText(rules, "Track|Tune" + Environment.NewLine + "01|02" + Environment.NewLine + "no bar" + Environment.NewLine);
        replace.RulesFilePath(rules);
        replace.MatchCase(true);
        // With MatchCase on, "Track" becomes "Tune" and "01" becomes "02", giving "My Tune 02".
        Apply(replace, entry);
        Assert.Equal("My Tune 02", entry.BaseName());
    }

    [Fact]
    public void TextCleanupCollapsesAndTrimsWhitespace()
    {
        AudioFile entry = NewEntry(" My   Song .txt");
        TextCleanupRule cleanup = new TextCleanupRule(settings);
        cleanup.UseRegex(true);
        // The base name " My   Song " loses its outer spaces, and the run of three inner spaces
        // shrinks to one.
        Apply(cleanup, entry);
        Assert.Equal("My Song", entry.BaseName());
        // Removing every whitespace character joins the two words into "MySong".
        cleanup.RemoveAllWhitespace(true);
        Apply(cleanup, entry);
        Assert.Equal("MySong", entry.BaseName());
    }

    [Fact]
    public void SubstringKeepsAndDeleteRangeRemovesPositions()
    {
        AudioFile entry = NewEntry("My Song 01.mp3");
        SubstringAction substring = new SubstringAction(settings);
        substring.SelectStart(7);
        substring.SelectEnd(4);
        // From "My Song 01" (10 characters), settings 7 and 4 must give "Song", the characters at
        // zero-based 3 to 6.
        Apply(substring, entry);
        Assert.Equal("Song", entry.BaseName());

        // Restores the name, because the substring action has just shortened it.
        entry.BaseName("My Song 01");
        DeleteRangeAction delete = new DeleteRangeAction(settings);
        delete.StartIndex(3);
        delete.EndIndex(3);
        delete.EndMode(CommonTypes.TrimSide.Right);
        // " Song " must be removed: the six characters at zero-based 2 to 7, which are the 3rd
        // from the left and the 3rd from the right when counting from 1.
        Apply(delete, entry);
        Assert.Equal("My01", entry.BaseName());
    }

    [Fact]
    public void InsertTextInsertsOrOverwritesAtOffset()
    {
        AudioFile entry = NewEntry("abcde.txt");
        InsertTextAction insert = new InsertTextAction(settings);
        insert.Text("XY");
        insert.Offset(1);
        insert.Anchor(CommonTypes.TrimSide.Right);
        insert.Overwrite(false);
        // With the Right anchor, offset 1 and no overwrite, "XY" is appended after the last
        // character of "abcde".
        Apply(insert, entry);
        Assert.Equal("abcdeXY", entry.BaseName());
        insert.Anchor(CommonTypes.TrimSide.Left);
        insert.Offset(2);
        insert.Overwrite(true);
        // With the Left anchor, offset 2 and overwrite, "XY" writes over the 2nd and 3rd
        // characters, "bc", and the length of the name stays the same.
        Apply(insert, entry);
        Assert.Equal("aXYdeXY", entry.BaseName());
    }

    [Fact]
    public void InsertLineMovesAPartBetweenDelimiters()
    {
        AudioFile entry = NewEntry("a-b-c-d.txt");
        InsertLineAction line = new InsertLineAction(settings);
        line.Delimiter("-");
        line.LineNumber(2);
        line.LineOffset(1);
        line.Relative(false);
        // The name is split on "-" into a, b, c and d. With Relative off, part 2 ("b") must end up
        // third.
        Apply(line, entry);
        Assert.Equal("a-c-b-d", entry.BaseName());
        line.Relative(true);
        line.LineNumber(1);
        line.LineOffset(-3);
        Apply(line, entry);
        Assert.Equal("d-a-c-b", entry.BaseName());
    }

    [Fact]
    public void CaseConverterRaisesCharactersAfterSeparators()
    {
        AudioFile entry = NewEntry("a.mp3");
        entry.Conductor("the wall");
        TextCaseConverter converter = new TextCaseConverter(settings);
        converter.SetTargetField(CommonTypes.TextFormat.TITLE);
        converter.SetCaseMode(CommonTypes.bf.CHARS_AFTER);
        converter.SetWordSeparators(" ");
        // The TITLE target is read here through Conductor. Only the characters after a separator
        // are raised, so the first "t" stays lowercase and the result is "the Wall".
        Assert.Equal(CommonTypes.ApplyResult.Changed, Apply(converter, entry));
        Assert.Equal("the Wall", entry.Conductor());
        converter.SetCaseMode(CommonTypes.bf.ALL_CAPS);
        converter.SetTargetField(CommonTypes.TextFormat.ALBUM);
        // The album field is never set in this test, and all caps on it must report no change.
        Assert.Equal(CommonTypes.ApplyResult.Unchanged, Apply(converter, entry));
    }

    [Fact]
    public void TagUpdateWritesTitleOnlyForReadTags()
    {
        AudioFile entry = NewEntry("a.mp3");
        TagUpdateSettings update = new TagUpdateSettings(settings);
        update.SetUpdateTitle(true);
        update.SetTitleFormat("New Title");
        // The result depends on the flag that IsTemporary sets: Unchanged before it is set,
        // Changed after, with the new title then read through Conductor.
        Assert.Equal(CommonTypes.ApplyResult.Unchanged, Apply(update, entry));
        entry.IsTemporary(true);
        Assert.Equal(CommonTypes.ApplyResult.Changed, Apply(update, entry));
        Assert.Equal("New Title", entry.Conductor());
    }

    [Fact]
    public void TagMappingMovesIntoFolderFromTemplate()
    {
        AudioFile entry = NewEntry("a.mp3");
        TagMappingSettings mapping = new TagMappingSettings(settings);
        SearchResult track = new SearchResult();
        track.SetEditions(new ArrayList());
        mapping.SelectedTrack = track;
        mapping.AutoTrackNumbers = false;
        mapping.AutoFillEnabled = true;
        mapping.ArtistTemplate = "Artist";
        int counter = 0, width = -1;
        string[] values = null;
        string message = string.Empty;
        // The artist template "Artist" must become the entry's folder, with a backslash after it
        // on any platform, while the base name "a" stays as it was. The selected track has an
        // empty edition list.
        Assert.Equal(CommonTypes.ApplyResult.Changed, mapping.Apply(entry, 0, false, ref counter, ref width, ref values, ref message, context));
        Assert.Equal("Artist\\", entry.Directory());
        Assert.Equal("a", entry.BaseName());
    }

    [Fact]
    public void TagRemovalDropsChosenTagTypes()
    {
        AudioFile entry = NewEntry("a.mp3");
        entry.IsTemporary(true);
        entry.TagTypes(TagLib.TagTypes.Id3v1 | TagLib.TagTypes.Id3v2);
        TagRemovalSettings removal = new TagRemovalSettings(settings);
        removal.RemoveId3v1 = true;
        // Of the two tag types, only Id3v1 is chosen for removal, so Id3v2 is left; a second run
        // finds nothing left to remove.
        Assert.Equal(CommonTypes.ApplyResult.Changed, Apply(removal, entry));
        Assert.Equal(TagLib.TagTypes.Id3v2, entry.TagTypes());
        Assert.Equal(CommonTypes.ApplyResult.Unchanged, Apply(removal, entry));
    }

    [Fact]
    public void SettingsComeBackFromTheIniFile()
    {
        NewEntry("a.txt");
        TrimRule trim = new TrimRule(settings);
        trim.SetTrimCount(4);
        trim.SetTrimSide(CommonTypes.TrimSide.Right);
        trim.SaveSettings();
        NumberingRule numbering = new NumberingRule(settings);
        numbering.SetStartNumber(9);
        numbering.SetPaddingMode(CommonTypes.PaddingMode.None);
        // "D1\\x" is the C# form of D1\x, so it checks that a single backslash survives the ini
        // file.
        numbering.SetPrefix("D1\\x");
        numbering.SetSuffix("-x");
        numbering.SaveSettings();
        ReplaceRule replace = new ReplaceRule(settings);
        replace.FindText("a b");
        replace.ReplaceLimit(2);
        replace.UseRegex(true);
        replace.SaveSettings();

        // Three actions saved to one file, each read back by a fresh instance, so each type keeps
        // its own section and does not overwrite the others.
        TrimRule trimRead = new TrimRule(settings);
        Assert.Equal(4, trimRead.GetTrimCount());
        Assert.Equal(CommonTypes.TrimSide.Right, trimRead.GetTrimSide());
        NumberingRule numberingRead = new NumberingRule(settings);
        Assert.Equal(9, numberingRead.GetStartNumber());
        Assert.Equal(CommonTypes.PaddingMode.None, numberingRead.GetPaddingMode());
        Assert.Equal("-x", numberingRead.GetSuffix());
        Assert.Equal("D1\\x", numberingRead.GetPrefix());
        ReplaceRule replaceRead = new ReplaceRule(settings);
        Assert.Equal("a b", replaceRead.FindText());
        Assert.Equal(2, replaceRead.ReplaceLimit());
        Assert.True(replaceRead.UseRegex());
        // ResetDefaults must reach the file, since a TrimRule created afterwards reads a trim
        // count of 1.
        trimRead.ResetDefaults();
        Assert.Equal(1, new TrimRule(settings).GetTrimCount());
    }

    [Fact]
    public void SerializedLinesComeBackThroughDeserialize()
    {
        NewEntry("a.txt");
        TrimRule trim = new TrimRule(settings);
        trim.SetTrimCount(6);
        trim.SetTrimSide(CommonTypes.TrimSide.Right);
        TrimRule trimRead = new TrimRule(settings);
        // No SaveSettings call here: the values travel only in the line, from one instance in
        // memory to another.
        trimRead.Deserialize(trim.Serialize());
        Assert.Equal(6, trimRead.GetTrimCount());
        Assert.Equal(CommonTypes.TrimSide.Right, trimRead.GetTrimSide());

        NumberingRule numbering = new NumberingRule(settings);
        numbering.SetStartNumber(3);
        numbering.SetStep(4);
        numbering.SetPrefix("P\\q");
        numbering.SetSuffix("S");
        NumberingRule numberingRead = new NumberingRule(settings);
        numberingRead.Deserialize(numbering.Serialize());
        Assert.Equal(4, numberingRead.GetStep());
        Assert.Equal("S", numberingRead.GetSuffix());
        Assert.Equal("P\\q", numberingRead.GetPrefix());

        TextCleanupRule cleanup = new TextCleanupRule(settings);
        cleanup.UseRegex(true);
        cleanup.TrimSide(CommonTypes.TrimMode.End);
        TextCleanupRule cleanupRead = new TextCleanupRule(settings);
        cleanupRead.Deserialize(cleanup.Serialize());
        Assert.True(cleanupRead.UseRegex());
        Assert.Equal(CommonTypes.TrimMode.End, cleanupRead.TrimSide());

        ReplaceRule replace = new ReplaceRule(settings);
        replace.FindText("x");
        replace.ReplaceText("y");
        replace.RulesFilePath("rules.txt");
        replace.TextFormat(CommonTypes.TextFormat.FileExtension);
        ReplaceRule replaceRead = new ReplaceRule(settings);
        // The rules path and the text format come after the replace text in the line, so reading
        // them back checks that the fields stay aligned.
        replaceRead.Deserialize(replace.Serialize());
        Assert.Equal("y", replaceRead.ReplaceText());
        Assert.Equal(CommonTypes.TextFormat.FileExtension, replaceRead.TextFormat());
    }

    [Fact]
    public void EmptyTextFieldsKeepTheLaterFieldsInPlace()
    {
        NewEntry("a.txt");
        NumberingRule numbering = new NumberingRule(settings);
        numbering.SetPrefix(string.Empty);
        numbering.SetSuffix("S");
        NumberingRule numberingRead = new NumberingRule(settings);
        // The empty prefix must still take its own field, or "S" would be read back as the prefix.
        numberingRead.Deserialize(numbering.Serialize());
        Assert.Equal(string.Empty, numberingRead.GetPrefix());
        Assert.Equal("S", numberingRead.GetSuffix());

        ReplaceRule replace = new ReplaceRule(settings);
        replace.FindText("x");
        replace.ReplaceText(string.Empty);
        replace.TextFormat(CommonTypes.TextFormat.FileExtension);
        ReplaceRule replaceRead = new ReplaceRule(settings);
        replaceRead.Deserialize(replace.Serialize());
        Assert.Equal(string.Empty, replaceRead.ReplaceText());
        Assert.Equal(CommonTypes.TextFormat.FileExtension, replaceRead.TextFormat());

        // These write their lines through hidden format strings, so the lines are written out here.
        InsertTextAction insert = new InsertTextAction(settings);
        // The fields are split on §, and the first two ("a", "k") are skipped. Then the empty
        // field 2 is the text, 5 the offset, 1 the Right anchor and True the overwrite flag.
        insert.Deserialize("a§k§§5§1§True");
        Assert.Equal(string.Empty, insert.Text());
        Assert.Equal(5, insert.Offset());
        Assert.Equal(CommonTypes.TrimSide.Right, insert.Anchor());
        Assert.True(insert.Overwrite());

        TextCaseConverter textCase = new TextCaseConverter(settings);
        // Field 3 is empty and gives empty word separators; field 4, "2", is the target field.
        textCase.Deserialize("a§k§1§§2");
        Assert.Equal(string.Empty, textCase.GetWordSeparators());
        Assert.Equal((CommonTypes.TextFormat)2, textCase.GetTargetField());

        TagUpdateSettings update = new TagUpdateSettings(settings);
        // Fields 9, 11, 13 and 17 are empty but must each keep their slot, so the year 2001 is
        // read from field 15 and the comment format "c" from the last one, field 19.
        update.Deserialize("a§k§False§False§False§False§False§1§False§§True§§False§§False§2001§False§§True§c");
        Assert.Equal(2001, update.GetYearValue());
        Assert.Equal("c", update.GetCommentFormat());

        TagMappingSettings mapping = new TagMappingSettings(settings);
        // The artist template "art" is field 5 and the lyrics template "l" is the last one, field
        // 20, after the two empty fields 2 and 3.
        mapping.Deserialize("a§k§§§True§art§True§1§f§p§False§False§False§False§False§False§g§False§c§True§l");
        Assert.Equal("art", mapping.ArtistTemplate);
        Assert.Equal("l", mapping.LyricsTemplate);
    }

    [Fact]
    public void CreateActionPicksTheTypeByKeyAndDeserializeReadsFromIndexTwo()
    {
        NewEntry("a.txt");
        string key = new FileAttributeOptions(settings).GetSection();
        // GetSection gives the key that CreateAction matches against field 1 of a line. The values
        // then start at field 2.
        string line = "True§" + key + "§2§1§0§2";
        FileAttributeOptions attributes = (FileAttributeOptions)context.CreateAction(line);
        attributes.Deserialize(line);
        Assert.Equal(2, attributes.GetReadOnlyMode());
        Assert.Equal(1, attributes.GetHiddenMode());
        // The system mode comes from field 5; field 4 ("0") is not checked by this test.
        Assert.Equal(2, attributes.GetSystemMode());
        // A key that matches no action type gives null.
        Assert.Null(context.CreateAction("True§unknown§1"));
    }
}
