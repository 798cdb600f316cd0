/*
 * Runs a rename through the modal SelectionDialog, the license check, and the command line once
 * the trial is used up. Each test works in a fresh temp folder and hands its data subfolder to the
 * context. A second context built on the same folder then reads back what the first one stored.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The rename through the progress dialog and the trial. AddFileEntry strips the dot of an
/// extension through a hidden string, which the stand-in can't give, so the files renamed here
/// have no extension.
/// </summary>
public class DialogTests
{
    private static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        return folder;
    }

    private static AppContext NewContext(string folder)
    {
        return new AppContext(typeof(AppContext).Assembly.Location, Path.Combine(folder, "data") + Path.DirectorySeparatorChar);
    }

    [Fact]
    public void ProgressDialogRenamesFileAndFolderAndEachRenameUsesOneTrial()
    {
        string folder = NewFolder();
        File.WriteAllText(Path.Combine(folder, "alpha"), "x");
        Directory.CreateDirectory(Path.Combine(folder, "beta"));
        AppContext context = NewContext(folder);
        // A new data folder starts at 75. After renaming one file and one folder, a new context
        // reads 73, one less for each rename.
        Assert.Equal(75, context.GetTrialCount());
        context.AddFileEntry(Path.Combine(folder, "alpha"));
        context.AddFileEntry(Path.Combine(folder, "beta"));
        ((string[])context.GetNameEdits()[0])[0] = "gamma";
        ((string[])context.GetNameEdits()[1])[0] = "delta";

        // ShowDialog blocks until the dialog closes, so both renames are finished when the asserts
        // run.
        using (SelectionDialog dialog = new SelectionDialog(context, 0, true, null, true, null, string.Empty, string.Empty, string.Empty))
        {
            dialog.ShowDialog();
        }

        Assert.True(File.Exists(Path.Combine(folder, "gamma")));
        Assert.True(Directory.Exists(Path.Combine(folder, "delta")));
        Assert.False(File.Exists(Path.Combine(folder, "alpha")) || Directory.Exists(Path.Combine(folder, "beta")));
        Assert.Equal(73, NewContext(folder).GetTrialCount());
        Directory.Delete(folder, true);
    }

    [Fact]
    public void ActivateLicenseRefusesKeys()
    {
        string folder = NewFolder();
        AppContext context = NewContext(folder);

        // Neither the dash-separated key nor the six-letter one is accepted, and the license check
        // stays false afterwards.
        Assert.False(context.ActivateLicense("Name", "ABCDE-12345"));
        Assert.False(context.ActivateLicense("Name", "ABCDEF"));
        Assert.False(context.CheckLicense());
        Directory.Delete(folder, true);
    }

    [Fact]
    public void CommandLineWithTheTrialUsedUpKeepsTheExpiredStateInTheConfig()
    {
        string folder = NewFolder();
        AppContext context = NewContext(folder);
        context.SelectConfigIndex(0);
        // The registration form opens; Cancel would end the program, so the test closes it with OK.
        Timer closer = new Timer();
        closer.Interval = 100;
        closer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is RegistrationDialog) { form.DialogResult = DialogResult.OK; break; }
            }
        };
        closer.Start();

        // With only the program name given, ParseCommandLine returns false. The expired flag it
        // stores is then read by a new context on the same folder.
        Assert.False(context.ParseCommandLine("renamer"));
        closer.Dispose();

        Assert.True(NewContext(folder).GetConfig().GetHasExpired());
        Directory.Delete(folder, true);
    }
}
