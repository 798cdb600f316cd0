/*
 * Runs whole jobs through the program's own forms and AppContext calls. These cover the main
 * window's layout memory, list edits and saved paths, rename with undo and redo, a rename blocked
 * by an existing file, presets, the command line builder and parser, the catalogue lookup, skin
 * options, the user input token and the older encrypted config. Modal forms are answered by
 * Answer, a timer that ticks inside the modal's message loop and hands the first form of the
 * wanted type to a callback. Saved state is checked by building a second context on the same
 * folder.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using File_Renamer_Turbo;
using Xunit;

/// <summary>
/// One test a job, each through the code the program itself runs for it. The files have no
/// extension, as AddFileEntry strips the dot through a hidden string.
/// </summary>
public class JobTests
{
    private static string NewFolder()
    {
        // The trailing separator lets tests join names by concatenation.
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(folder);
        return folder;
    }

    private static AppContext NewContext(string folder)
    {
        return new AppContext(typeof(AppContext).Assembly.Location, folder);
    }

    private static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    // Answers the first modal form of type T that opens, from the message loop the modal runs.
    private static Timer Answer<T>(Action<T> answer) where T : Form
    {
        // A Windows Forms timer raises Tick on the UI thread, the one blocked in ShowDialog, so
        // its ticks arrive through the modal's own loop.
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            // The open forms are copied into an array first, because the answer may close a form
            // and change the collection while it is being walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Stopping before the callback runs means only the first matching form gets
                // answered.
                if (form is T) { timer.Stop(); answer((T)form); break; }
            }
        };
        timer.Start();
        return timer;
    }

    private static void RunDialog(AppContext context, bool runActions, ArrayList targets, bool redo)
    {
        // Only whether actions run, the target list and the redo flag vary. The remaining
        // arguments are null or empty.
        using (SelectionDialog dialog = new SelectionDialog(context, 0, runActions, targets, redo, null, string.Empty, string.Empty, string.Empty))
            dialog.ShowDialog();
    }

    [Fact]
    public void MainWindowRestoresAndSavesItsSizePositionAndColumns()
    {
        string folder = NewFolder();
        AppContext context = NewContext(folder);
        context.GetConfig().SetWindowWidth(640);
        context.GetConfig().SetWindowHeight(480);
        context.GetConfig().SetWindowPositionX(30);
        context.GetConfig().SetWindowPositionY(40);
        context.GetConfig().SetColumnWidth2(150);
        // The window reads size, position and column widths from the config and writes them back
        // on close. A second context on the folder then reads 640 by 480 at 30, 40, with column 2
        // at 150 and column 4 at 77.
        frmMain window = new frmMain(context);
        window.Show();
        // ListView column 1 is ColumnWidth2, because the config numbers columns from one and the
        // ListView from zero.
        Assert.Equal(150, ((ListView)window.Controls[0]).Columns[1].Width);
        ((ListView)window.Controls[0]).Columns[3].Width = 77;
        window.Close();

        Config saved = NewContext(folder).GetConfig();
        Assert.Equal(640, saved.GetWindowWidth());
        Assert.Equal(480, saved.GetWindowHeight());
        Assert.Equal(30, saved.GetWindowPositionX());
        Assert.Equal(40, saved.GetWindowPositionY());
        Assert.Equal(150, saved.GetColumnWidth2());
        Assert.Equal(77, saved.GetColumnWidth4());
    }

    [Fact]
    public void FileListAddsMovesRemovesAndSavesTheSortedPaths()
    {
        string folder = NewFolder();
        foreach (string name in new string[] { "a", "b", "c", "d1", "e" })
            File.WriteAllText(folder + name, "x");
        // The context works in a data subfolder, apart from the five test files.
        AppContext context = NewContext(folder + "data" + Path.DirectorySeparatorChar);
        context.AddPath(folder + "a");
        context.AddPaths(new string[] { folder + "b", folder + "c" });
        // The d* pattern picks only d1 from the folder, so the list holds a, b, c and d1, and e is
        // never added.
        context.AddMatchingFiles(folder, "d*", false);
        Assert.Equal(4, context.GetFiles().Count);

        // Moving position 2 up gives a c b d1. Moving position 0 down then gives c a b d1, and
        // removing a below leaves c b d1.
        context.MoveSortedIndexesUp(new ArrayList { 2 });
        context.MoveSortedIndexesDown(new ArrayList { 0 });
        // Remove the entry at list position 1 ("a"), as the main window's Remove does.
        context.RemoveEntries(new ArrayList { context.GetFiles()[0] }, new ArrayList { 1 }, new ArrayList { 1 });
        // One name edit remains for each of the three entries left.
        Assert.Equal(3, context.GetNameEdits().Count);
        Assert.True(context.SaveSortedPaths(folder + "list"));
        string[] lines = File.ReadAllLines(folder + "list");
        // Each saved line is a full path. Keeping the part after the last slash or backslash makes
        // the check work with either separator.
        Assert.Equal("c b d1", string.Join(" ", lines.Select(line => line.Substring(line.LastIndexOfAny(new char[] { '\\', '/' }) + 1))));
    }

    [Fact]
    public void UndoAndRedoRestoreTheStoredSnapshots()
    {
        string folder = NewFolder();
        File.WriteAllText(folder + "one", "x");
        AppContext context = NewContext(folder);
        context.AddPath(folder + "one");
        // The trim action's default removes the first character.
        context.GetActions().Add(new TrimRule(context.GetConfig().GetFilterSettingsFilename()));
        using (frmMain window = new frmMain(context))
        {
            // Items are looked up by name, first the top-level Rename menu and then its items.
            // Each PerformClick runs the same handler a user click would.
            ToolStripItemCollection rename = ((ToolStripMenuItem)window.MainMenuStrip.Items["Rename"]).DropDownItems;
            rename["Rename"].PerformClick();
            // Rename turns one into ne, Undo brings one back, and Redo renames it to ne again.
            Assert.True(File.Exists(folder + "ne"));
            rename["Undo"].PerformClick();
            Assert.True(File.Exists(folder + "one") && !File.Exists(folder + "ne"));
            rename["Redo"].PerformClick();
            Assert.True(File.Exists(folder + "ne") && !File.Exists(folder + "one"));
        }
    }

    [Fact]
    public void RenameOntoAnExistingFileIsLoggedAndLeavesTheFile()
    {
        string folder = NewFolder();
        File.WriteAllText(folder + "a", "x");
        File.WriteAllText(folder + "b", "y");
        AppContext context = NewContext(folder);
        context.AddPath(folder + "a");
        ((string[])context.GetNameEdits()[0])[0] = "b";
        // Renaming a onto the existing b fails: both files keep their contents, the failure goes
        // to the log, and the entry's AlbumArtist is left non-empty.
        RunDialog(context, true, null, true);

        Assert.Equal("x", File.ReadAllText(folder + "a"));
        Assert.Equal("y", File.ReadAllText(folder + "b"));
        Assert.NotEqual(string.Empty, ((AudioFile)context.GetFiles()[0]).AlbumArtist());
        Assert.Contains("Exception", File.ReadAllText(context.GetConfig().GetLogFilename()));
    }

    [Fact]
    public void PresetBringsBackTheActionsWithTheirSettings()
    {
        AppContext context = NewContext(NewFolder());
        string settings = context.GetConfig().GetFilterSettingsFilename();
        // Many actions format their line through a hidden string, or key it under a literal that
        // CreateAction meets only through a hidden one; these two write it plainly.
        AddTextAction add = new AddTextAction(settings);
        add.SetText("x_");
        add.SetSide(CommonTypes.TrimSide.Right);
        ExtensionAction extension = new ExtensionAction(settings);
        extension.SetExtension("md");
        context.GetActions().Add(add);
        context.GetActions().Add(extension);
        // SavePreset stores the action list under the name mine. After ClearActions, LoadPreset
        // rebuilds it in the same order with its settings, and an unknown name returns false.
        Assert.True(context.SavePreset("mine"));
        context.ClearActions();

        Assert.True(context.LoadPreset("mine"));
        Assert.False(context.LoadPreset("other"));
        AddTextAction addRead = (AddTextAction)context.GetActions()[0];
        Assert.Equal("x_", addRead.GetText());
        Assert.Equal(CommonTypes.TrimSide.Right, addRead.GetSide());
        Assert.Equal("md", ((ExtensionAction)context.GetActions()[1]).GetExtension());
    }

    [Fact]
    public void CommandLineBuilderShowsEachActionLine()
    {
        AppContext context = NewContext(NewFolder());
        NumberingRule numbering = new NumberingRule(context.GetConfig().GetFilterSettingsFilename());
        numbering.SetStartNumber(12);
        context.GetActions().Add(numbering);
        context.GetActions().Add(new TrimRule(context.GetConfig().GetFilterSettingsFilename()));
        // Showing the form fills teSampleFile, which holds each action's Serialize output: the
        // numbering with its start of 12 and the trim at its defaults.
        using (GeneratorForm form = new GeneratorForm(context))
        {
            form.Show();
            string sample = Find<TextEdit>(form, "teSampleFile").Text;
            Assert.Contains(numbering.Serialize(), sample);
            Assert.Contains(((OptionsBase)context.GetActions()[1]).Serialize(), sample);
        }
    }

    [Fact]
    public void CommandLineWithoutFilesShowsItsMessageAndStops()
    {
        AppContext context = NewContext(NewFolder());
        string caption = null;
        // Any form type matches here, and its caption is kept before the form is closed.
        Timer answer = Answer<Form>(form => { caption = form.Text; form.Close(); });

        // With no files to work on, the parser shows a message captioned with the program name,
        // returns false and leaves command line mode set.
        Assert.False(context.ParseCommandLine("renamer /nothing"));
        answer.Dispose();
        Assert.Equal(context.GetConfig().GetProgramName(), caption);
        Assert.True(context.GetConfig().GetCommandLineMode());
    }

    [Fact]
    public void CatalogueLookupWithoutAnAnswerSaysSoAndFindsNothing()
    {
        string caption = null;
        Timer answer = Answer<Form>(form => { caption = form.Text; form.Close(); });

        // With no answer to the lookup, a message form opens and the result is empty, both with an
        // album given and without one.
        ArrayList found = new SearchService().SearchRecords("title", "album", null);
        answer.Dispose();
        Assert.Empty(found);
        Assert.NotNull(caption);

        caption = null;
        answer = Answer<Form>(form => { caption = form.Text; form.Close(); });
        found = new SearchService().SearchRecords("title", null, null);
        answer.Dispose();
        Assert.Empty(found);
        Assert.NotNull(caption);
    }

    [Fact]
    public void OptionsApplyAndSaveTheSkin()
    {
        string folder = NewFolder();
        AppContext context = NewContext(folder);
        using (SkinSettingsForm form = new SkinSettingsForm(context))
        {
            form.Show();
            // Choosing a theme applies it at once to the default look and feel. The click on
            // btnTest then leaves it in the config that a second context reads.
            Find<ComboBoxEdit>(form, "cboTheme").SelectedItem = "Caramel";
            Assert.Equal("Caramel", UserLookAndFeel.Default.SkinName);
            Find<SimpleButton>(form, "btnTest").PerformClick();
        }
        Assert.Equal("Caramel", NewContext(folder).GetConfig().GetGuiSkinName());
    }

    [Fact]
    public void UserInputTokenPickedInTheDialogGoesIntoTheText()
    {
        AppContext context = NewContext(NewFolder());
        InsertTextAction action = new InsertTextAction(context.GetConfig().GetFilterSettingsFilename());
        TextInsertControl text = Find<TextInsertControl>(action.CreateEditor(context, new ListView()), "textInsert");
        text.SetEditText("x");
        // Putting the caret after x decides where the token is inserted.
        Find<TextEdit>(text, "matchField").SelectionStart = 1;
        // The context menu is a private field, so reflection fetches it to click its item without
        // a mouse.
        ContextMenuStrip menu = (ContextMenuStrip)typeof(TextInsertControl).GetField("contextMenuStrip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(text);
        string picked = null;
        // The dialog opened by the menu item is answered by picking its first word and clicking
        // oblblmhext.
        Timer answer = Answer<InsertDialog>(dialog =>
        {
            ListBoxControl words = Find<ListBoxControl>(dialog, "tbQts");
            words.SelectedIndex = 0;
            picked = (string)words.SelectedItem;
            Find<SimpleButton>(dialog, "oblblmhext").PerformClick();
        });

        menu.Items["requestUserInputToolStripMenuItem"].PerformClick();
        answer.Dispose();
        // The picked word is one of the tag names, and the token [RequestUserInput:word] lands
        // after x.
        Assert.True(new TagNameTable().ContainsValue(picked));
        Assert.Equal("x[RequestUserInput:" + picked + "]", action.Text());
        // A control with no text handler added must still accept SetEditText without throwing.
        new TextInsertControl().SetEditText("typed with no handler added");
    }

    [Fact]
    public void OlderEncryptedConfigIsReadAndWrittenAsXml()
    {
        string folder = NewFolder();
        AppContext old = NewContext(folder);
        old.GetConfig().SetWindowWidth(640);
        // LoadConfig looks for the older file under the name the two hidden texts make of its path.
        string path = folder + "settings" + ResourceStrings.Get(-959952259);
        // The older file is written under the path with its ending swapped for the second text,
        // while LoadConfig is given the unswapped path.
        Assert.True(old.SaveEncryptedConfig(path.Replace(ResourceStrings.Get(-959952259), ResourceStrings.Get(-959952318))));

        AppContext context = NewContext(NewFolder());
        Assert.True(context.LoadConfig(path));
        Assert.Equal(640, context.GetConfig().GetWindowWidth());
        // Once LoadConfig has run, the XML loader reads that same path and finds the width, so the
        // older settings are now stored as XML.
        Config xml = new Config();
        Assert.True(xml.LoadFromFile(path));
        Assert.Equal(640, xml.GetWindowWidth());
    }

    [Fact]
    public void ShellContextHelperThatCannotStartIsIgnored()
    {
        AppContext context = NewContext(NewFolder());
        // Record.Exception returns null when nothing is thrown, checked here for both values of
        // the flag.
        Assert.Null(Record.Exception(() => context.RestartApplication(true)));
        Assert.Null(Record.Exception(() => context.RestartApplication(false)));
    }
}
