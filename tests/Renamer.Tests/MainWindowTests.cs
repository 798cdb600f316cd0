/*
 * Drives the main window through its menu strip, the way a user would, against an AppContext built
 * on a fresh temporary folder that holds one empty file named "track". One test adds the trim
 * action and reads the old and new names from the window's list. The other test clicks Rename
 * while a WinForms timer closes whatever dialog opens. It then checks that a RegistrationDialog
 * was among them and that the file kept its name.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void AddedActionShowsItsNewNameInTheList()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "track"), string.Empty);
        AppContext context = new AppContext(typeof(AppContext).Assembly.Location, folder + Path.DirectorySeparatorChar);
        using (frmMain window = new frmMain(context))
        {
            context.AddPath(Path.Combine(folder, "track"));
            // The trim action, whose default removes one character from the start.
            ToolStripMenuItem add = (ToolStripMenuItem)((ToolStripMenuItem)window.MainMenuStrip.Items["Actions"]).DropDownItems["Add"];
            add.DropDownItems[new TrimRule(context.GetConfig().GetFilterSettingsFilename()).GetCaption()].PerformClick();
            // The test assumes the window's first control is the file list.
            ListView list = (ListView)window.Controls[0];

            Assert.Equal("track", list.Items[0].Text);
            // Sub-item 1 holds the new name: "track" with its first character trimmed gives
            // "rack".
            Assert.Equal("rack", list.Items[0].SubItems[1].Text);
        }
        // Runs after the window is disposed, so the list no longer refers to the folder.
        Directory.Delete(folder, true);
    }

    [Fact]
    public void RenameWithTheTrialUsedUpShowsTheRegistrationAndRenamesNothing()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "track"), string.Empty);
        AppContext context = new AppContext(typeof(AppContext).Assembly.Location, folder + Path.DirectorySeparatorChar);
        context.SelectConfigIndex(0);
        bool shown = false;
        // A Forms timer ticks on the UI thread, so it can only fire while a modal dialog runs its
        // own message loop inside the Rename click.
        Timer closer = new Timer();
        closer.Interval = 100;
        closer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                // Any other dialog (the expiry message of a rename that went ahead) is closed too.
                if (form is frmMain || form is SelectionDialog) continue;
                // The |= keeps the flag true once the registration dialog has been seen, whatever
                // later ticks close.
                shown |= form is RegistrationDialog;
                form.Close();
                // Closing a form changes Application.OpenForms while it is being enumerated, so
                // each tick closes just one form and leaves the rest to later ticks.
                break;
            }
        };
        using (frmMain window = new frmMain(context))
        {
            context.AddPath(Path.Combine(folder, "track"));
            ToolStripMenuItem add = (ToolStripMenuItem)((ToolStripMenuItem)window.MainMenuStrip.Items["Actions"]).DropDownItems["Add"];
            add.DropDownItems[new TrimRule(context.GetConfig().GetFilterSettingsFilename()).GetCaption()].PerformClick();
            // Started just before the click, so no tick runs while the action is still being
            // added.
            closer.Start();
            ((ToolStripMenuItem)((ToolStripMenuItem)window.MainMenuStrip.Items["Rename"]).DropDownItems["Rename"]).PerformClick();
        }
        closer.Dispose();

        Assert.True(shown);
        // The file still exists under its old name, so Rename changed nothing on disk.
        Assert.True(File.Exists(Path.Combine(folder, "track")));
        Directory.Delete(folder, true);
    }
}
