/*
 * Every test takes one path: build the action on a file in a fresh temp folder, and create its
 * editor with CreateEditor against the context and an empty ListView. It then sets controls found
 * by name and reads the result back. No save call is made, yet a second instance built right after
 * on the same file already sees the values, so the editor saves as its controls change.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

/// <summary>
/// A change made in an editor's control reaches its action and the action's INI file. Where an
/// action writes its keys and values through hidden strings, the file is compared with one that
/// the action's own SaveSettings writes for the expected values.
/// </summary>
public class EditorTests1
{
    private static AppContext NewContext(out string settingsFile)
    {
        // The GUID folder keeps each test's INI file apart from the others. The file itself is not
        // created here.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        // Each action gets a file of its own, so its keys exist only once its editor saved them.
        settingsFile = dir + "actions.ini";
        return new AppContext(typeof(AppContext).Assembly.Location, dir);
    }

    private static T Find<T>(Control editor, string name) where T : Control
    {
        // Passing true searches the whole control tree and the first match is taken. A name that
        // is not found throws, because index 0 of the empty result is read.
        return (T)editor.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// The editor's file holds what the action's own SaveSettings writes for the expected values.
    /// </summary>
    private static void AssertSavedAs(OptionsBase expected, string file)
    {
        // The expected action writes first, and its GetTypeName result is then read as a file
        // path. The two texts are compared whole, so keys, values and their order must all agree.
        expected.SaveSettings();
        Assert.Equal(File.ReadAllText(expected.GetTypeName()), File.ReadAllText(file));
    }

    [Fact]
    public void TrimEditorSavesCountAndSide()
    {
        string file;
        AppContext context = NewContext(out file);
        // Checking checkSide0 selects the right side. The reread instance shows both values were
        // already in the file.
        Control editor = new TrimRule(file).CreateEditor(context, new ListView());
        Find<TextEdit>(editor, "textNumber0").Text = "4";
        Find<CheckEdit>(editor, "checkSide0").Checked = true;
        TrimRule reread = new TrimRule(file);
        Assert.Equal(4, reread.GetTrimCount());
        Assert.Equal(CommonTypes.TrimSide.Right, reread.GetTrimSide());
    }

    [Fact]
    public void NumberingEditorSavesItsFields()
    {
        string file;
        AppContext context = NewContext(out file);
        Control editor = new NumberingRule(file).CreateEditor(context, new ListView());
        // Padding index 1 maps to Fixed. The prefix is set through SetEditText on the
        // TextInsertControl, and checking checkPerFolder reads back as the rule being enabled.
        Find<TextEdit>(editor, "textStart").Text = "7";
        Find<RadioGroup>(editor, "radioPadding").SelectedIndex = 1;
        ((TextInsertControl)Find<Control>(editor, "textPrefix")).SetEditText("Track-");
        Find<CheckEdit>(editor, "checkPerFolder").Checked = true;
        NumberingRule reread = new NumberingRule(file);
        Assert.Equal(7, reread.GetStartNumber());
        Assert.Equal(CommonTypes.PaddingMode.Fixed, reread.GetPaddingMode());
        Assert.Equal("Track-", reread.GetPrefix());
        Assert.True(reread.GetIsEnabled());
    }

    [Fact]
    public void TruncateEditorSavesLengthAndSide()
    {
        string file;
        AppContext context = NewContext(out file);
        TruncateFilter action = new TruncateFilter(file);
        Control editor = action.CreateEditor(context, new ListView());
        Find<TextEdit>(editor, "textNumber0").Text = "12";
        Find<CheckEdit>(editor, "checkSide0").Checked = true;
        // The live action holds the new values at once. The expected action writes its own
        // .expected file, so its save does not touch the file under test.
        Assert.Equal(12, action.MaxLength());
        Assert.Equal(CommonTypes.TrimSide.Right, action.TruncateSide());
        TruncateFilter expected = new TruncateFilter(file + ".expected");
        expected.SetMaxLength(12);
        expected.SetTruncateSide(CommonTypes.TrimSide.Right);
        AssertSavedAs(expected, file);
    }

    [Fact]
    public void SubstringEditorSavesBothEnds()
    {
        string file;
        AppContext context = NewContext(out file);
        SubstringAction action = new SubstringAction(file);
        Control editor = action.CreateEditor(context, new ListView());
        // Here textNumber1 is the end field, and checkSide0 sets the start mode.
        Find<TextEdit>(editor, "textNumber1").Text = "9";
        Find<CheckEdit>(editor, "checkSide0").Checked = true;
        Assert.Equal(9, action.SelectEnd());
        Assert.Equal(CommonTypes.TrimSide.Right, action.SelectStartMode());
        SubstringAction expected = new SubstringAction(file + ".expected");
        expected.SelectEnd(9);
        expected.SelectStartMode(CommonTypes.TrimSide.Right);
        AssertSavedAs(expected, file);
    }

    [Fact]
    public void RegexEditorSavesPattern()
    {
        string file;
        AppContext context = NewContext(out file);
        RegexReplaceAction action = new RegexReplaceAction(file);
        Control editor = action.CreateEditor(context, new ListView());
        // Only the pattern changes, so every other setting sits at its default in both files and
        // is covered by the comparison too.
        Find<TextEdit>(editor, "textPattern").Text = "[0-9]+";
        Assert.Equal("[0-9]+", action.Pattern());
        RegexReplaceAction expected = new RegexReplaceAction(file + ".expected");
        expected.Pattern("[0-9]+");
        AssertSavedAs(expected, file);
    }

    [Fact]
    public void InsertEditorSavesTextAndPlace()
    {
        string file;
        AppContext context = NewContext(out file);
        InsertTextAction action = new InsertTextAction(file);
        Control editor = action.CreateEditor(context, new ListView());
        ((TextInsertControl)Find<Control>(editor, "textInsert")).SetEditText("[Today]-");
        Find<TextEdit>(editor, "textOffset").Text = "3";
        Find<CheckEdit>(editor, "checkOverwrite").Checked = true;
        Assert.Equal("[Today]-", action.Text());
        Assert.Equal(3, action.Offset());
        Assert.True(action.Overwrite());
        InsertTextAction expected = new InsertTextAction(file + ".expected");
        expected.Text("[Today]-");
        expected.Offset(3);
        expected.Overwrite(true);
        AssertSavedAs(expected, file);
    }

    [Fact]
    public void LineEditorSavesDelimiterAndPart()
    {
        string file;
        AppContext context = NewContext(out file);
        InsertLineAction action = new InsertLineAction(file);
        Control editor = action.CreateEditor(context, new ListView());
        // The delimiter, part number and relative flag each have their own control and are read
        // back in that order.
        Find<TextEdit>(editor, "textDelimiter").Text = "-";
        Find<TextEdit>(editor, "textLine").Text = "2";
        Find<CheckEdit>(editor, "checkRelative").Checked = true;
        Assert.Equal("-", action.Delimiter());
        Assert.Equal(2, action.LineNumber());
        Assert.True(action.Relative());
        InsertLineAction expected = new InsertLineAction(file + ".expected");
        expected.Delimiter("-");
        expected.LineNumber(2);
        expected.Relative(true);
        AssertSavedAs(expected, file);
    }
}
