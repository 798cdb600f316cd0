/*
 * Uses one temp folder and INI file per test instance; the constructor creates the folder and
 * Dispose deletes it with its contents, since xUnit makes a new instance for each test. Controls
 * are found by position instead of by name. All walks the editor's tree depth first, parent before
 * children, and Nth takes the n-th control of a given type in that walk. One test raises OnMouseUp
 * by reflection to run the editor's handling of a marked range.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

// A change made in each editor reaches its action's settings and is saved to the INI file. Most
// actions format their INI values through a hidden format string, so those tests check that the
// file was written; ReplaceRule writes plain values and is read back.
public class EditorTests2 : IDisposable
{
    /// <summary>
    /// A random file name serves as a unique folder name.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly string ini;
    private readonly AppContext context;

    public EditorTests2()
    {
        Directory.CreateDirectory(folder);
        ini = Path.Combine(folder, "actions.ini");
        context = new AppContext(typeof(AppContext).Assembly.Location, folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    // The n-th control of type T in the editor, in the order it was added.
    private static T Nth<T>(Control editor, int n) where T : Control
    {
        // Counting starts at zero, so Nth<CheckEdit>(editor, 1) is the second check box met in the
        // walk.
        return All(editor).OfType<T>().ElementAt(n);
    }

    private static IEnumerable<Control> All(Control root)
    {
        // Each child is yielded before recursing into it, giving a pre-order walk over every
        // descendant.
        foreach (Control child in root.Controls)
        {
            yield return child;
            foreach (Control inner in All(child))
            {
                yield return inner;
            }
        }
    }

    [Fact]
    public void RangeEditorSetsTheRange()
    {
        DeleteRangeAction action = new DeleteRangeAction(ini);
        Control editor = action.CreateEditor(context, new ListView());
        Nth<TextEdit>(editor, 0).Text = "3";
        // The second check box sets the end mode to Right.
        Nth<CheckEdit>(editor, 1).Checked = true;
        Assert.Equal(3, action.StartIndex());
        Assert.Equal(CommonTypes.TrimSide.Right, action.EndMode());
        Assert.True(File.Exists(ini));
    }

    [Fact]
    public void RangeMarkedInTheSampleNameBecomesTheRange()
    {
        DeleteRangeAction action = new DeleteRangeAction(ini);
        action.EndMode(CommonTypes.TrimSide.Right);
        Control editor = action.CreateEditor(context, new ListView());
        TextEdit sample = Nth<TextEdit>(editor, 2);
        sample.Text = "gamma";
        // Selection start 1 with length 2 marks am in gamma. That becomes start 2 (1 + 1) and end
        // 3 (1 + 2), and the end mode goes back to Left.
        sample.Select(1, 2);
        // OnMouseUp is protected, so reflection calls it on the sample box to run what a left
        // mouse release would.
        typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(sample, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        Assert.Equal(2, action.StartIndex());
        Assert.Equal(3, action.EndIndex());
        Assert.Equal(CommonTypes.TrimSide.Left, action.EndMode());
    }

    [Fact]
    public void RuleEditorSetsRemoveAllSpaces()
    {
        TextCleanupRule rule = new TextCleanupRule(ini);
        Control editor = rule.CreateEditor(context, new ListView());
        Nth<CheckEdit>(editor, 0).Checked = true;
        Assert.True(rule.RemoveAllWhitespace());
        Assert.True(File.Exists(ini));
    }

    [Fact]
    public void RulePanelSavesFindTextAndKeepsRegexAndWholeWordsApart()
    {
        ReplaceRule rule = new ReplaceRule(ini);
        Control editor = rule.CreateEditor(context, new ListView());
        Nth<TextEdit>(editor, 0).Text = "abc";
        // Box 2 is checked before box 1. The saved rule then has regex on, while the live rule's
        // SkipProtectedRanges stays off.
        Nth<CheckEdit>(editor, 2).Checked = true;
        Nth<CheckEdit>(editor, 1).Checked = true;
        ReplaceRule saved = new ReplaceRule(ini);
        Assert.Equal("abc", saved.FindText());
        Assert.True(saved.UseRegex());
        Assert.False(rule.SkipProtectedRanges());
    }

    [Fact]
    public void TagMappingControlSetsTheSearchTerm()
    {
        TagMappingSettings settings = new TagMappingSettings(ini);
        Control editor = settings.CreateEditor(context, new ListView());
        // Text typed into the first box becomes TitleTemplate at once.
        Nth<TextEdit>(editor, 0).Text = "term";
        Assert.Equal("term", settings.TitleTemplate);
        Assert.True(File.Exists(ini));
    }

    [Fact]
    public void RemovalOptionsControlSetsRemoveAll()
    {
        TagRemovalSettings settings = new TagRemovalSettings(ini);
        Control editor = settings.CreateEditor(context, new ListView());
        // The third check box maps to RemoveApeTag.
        Nth<CheckEdit>(editor, 2).Checked = true;
        Assert.True(settings.RemoveApeTag);
        Assert.True(File.Exists(ini));
    }

    [Fact]
    public void TagUpdateEditorAddingATagClearsKeepingTheExistingOnes()
    {
        TagUpdateSettings settings = new TagUpdateSettings(ini);
        Control editor = settings.CreateEditor(context, new ListView());
        // Keeping existing tags starts on. Checking the first box turns on the ID3v2 write and
        // clears that preference.
        Assert.True(settings.GetPreferExistingTags());
        Nth<CheckEdit>(editor, 0).Checked = true;
        Assert.True(settings.GetWriteId3v2());
        Assert.False(settings.GetPreferExistingTags());
        Assert.True(File.Exists(ini));
    }

    [Fact]
    public void CaseEditorSetsTheMode()
    {
        TextCaseConverter converter = new TextCaseConverter(ini);
        Control editor = converter.CreateEditor(context, new ListView());
        // Index 3 of the case radio group maps to ALL_CAPS.
        Nth<RadioGroup>(editor, 0).SelectedIndex = 3;
        Assert.Equal(CommonTypes.bf.ALL_CAPS, converter.GetCaseMode());
        Assert.True(File.Exists(ini));
    }

    [Fact]
    public void AttributePanelSetsTheHiddenMode()
    {
        FileAttributeOptions options = new FileAttributeOptions(ini);
        Control editor = options.CreateEditor(context, new ListView());
        // Checking the second item gives hidden mode 2.
        Nth<CheckedListBoxControl>(editor, 0).Items[1].CheckState = CheckState.Checked;
        Assert.Equal(2, options.GetHiddenMode());
        Assert.True(File.Exists(ini));
    }
}
