/*
 * Covers the core list and settings logic of AppContext and Config with no window open. The tests
 * check preview numbering after a tag action, the name sort in both directions, sorting by edited
 * names, the Config XML round trip, its fallbacks on missing or malformed files, and the trimming
 * of a token argument. Each test makes its own temp folder and a fresh AppContext on it, so no
 * state carries over between tests.
 */
using System;
using System.Collections;
using System.IO;
using File_Renamer_Turbo;
using Xunit;

public class CoreTests
{
    private static string NewFolder()
    {
        // The N format gives a GUID with no hyphens as a unique folder name. The trailing
        // separator lets callers join file names by plain concatenation, as dir + name does below.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Joins the base names in the order GetSortedIndexes gives, each index pointing into GetFiles.
    /// Every name gets a trailing space and the last one is trimmed, so files a and b give "a b".
    /// </summary>
    private static string SortedNames(AppContext context)
    {
        string names = string.Empty;
        foreach (int index in context.GetSortedIndexes())
        {
            names += ((AudioFile)context.GetFiles()[index]).BaseName() + " ";
        }
        return names.Trim();
    }

    [Fact]
    public void PreviewPassAfterTheMediaInfoNumbersFromTheStartAgain()
    {
        string dir = NewFolder();
        AppContext context = new AppContext(typeof(AppContext).Assembly.Location, dir);
        foreach (string name in new string[] { "a", "b" })
        {
            File.WriteAllText(dir + name, string.Empty);
            context.AddPath(dir + name);
        }
        context.GetActions().Add(new NumberingRule(context.GetConfig().GetFilterSettingsFilename()));
        // A tag action brings up the media info prompt, after which the actions run again.
        context.GetActions().Add(new TagRemovalSettings(context.GetConfig().GetFilterSettingsFilename()));
        context.RunActions();

        // The empty files a and b come out as 1 and 2, so numbering restarts in the run after the
        // media info prompt instead of going on from the preview pass.
        Assert.Equal("1", ((AudioFile)context.GetOriginalFiles()[0]).BaseName());
        Assert.Equal("2", ((AudioFile)context.GetOriginalFiles()[1]).BaseName());
    }

    [Fact]
    public void SortFilesOrdersNumbersByValueInBothDirections()
    {
        string dir = NewFolder();
        AppContext context = new AppContext(typeof(AppContext).Assembly.Location, dir);
        foreach (string name in new string[] { "track10", "track2", "Track1", "track02b" })
        {
            File.WriteAllText(dir + name + ".txt", "x");
            context.AddFileEntry(dir + name + ".txt");
        }

        // Ascending with case ignored gives Track1, track2, track02b, track10. A plain text order
        // would put track10 before track2, so this shows the digits compare by value.
        context.SortFiles(CommonTypes.SortMode.Name, true);
        Assert.Equal("Track1 track2 track02b track10", SortedNames(context));
        // Descending reverses the whole list, including the order of track2 and track02b.
        context.SortFiles(CommonTypes.SortMode.Name, false);
        Assert.Equal("track10 track02b track2 Track1", SortedNames(context));
    }

    [Fact]
    public void ListedNameSortUsesTheNewNames()
    {
        string dir = NewFolder();
        AppContext context = new AppContext(typeof(AppContext).Assembly.Location, dir);
        foreach (string name in new string[] { "b", "a" })
        {
            File.WriteAllText(dir + name + ".txt", "x");
            context.AddFileEntry(dir + name + ".txt");
        }
        // The originals are clones, so giving them the names a1 and z leaves the files' own names
        // b and a unchanged, as the Name sort below shows.
        context.SetOriginalFiles(context.CloneFileEntries(context.GetFiles()));
        ((AudioFile)context.GetOriginalFiles()[0]).BaseName("a1");
        ((AudioFile)context.GetOriginalFiles()[1]).BaseName("z");

        // ListedName sorts by the names in the originals: a1 belongs to b and z to a, so b comes
        // first.
        context.SortFiles(CommonTypes.SortMode.ListedName, true);
        Assert.Equal("b a", SortedNames(context));
        context.SortFiles(CommonTypes.SortMode.Name, true);
        Assert.Equal("a b", SortedNames(context));
    }

    [Fact]
    public void ConfigIsSavedAsXmlAndLoadedBack()
    {
        string file = NewFolder() + "settings.config";
        Config config = new Config();
        config.SetWindowWidth(800);
        config.SetColumnWidth3(120);
        config.SetWindowFullscreen(true);
        config.SetScanSubfolders(false);
        // The ampersand and angle brackets check that XML special characters survive the round
        // trip.
        config.SetGuiSkinName("Black & <White>");
        config.SetRegistrationName("Someone");
        config.SetRegistrationDemoValue(12);
        config.SetLastAddedFolder(@"C:\Music\");
        Assert.True(config.SaveToFile(file));
        // The registration name is absent from the saved text, yet loading the file brings it
        // back.
        Assert.DoesNotContain("Someone", File.ReadAllText(file));

        Config read = new Config();
        Assert.True(read.LoadFromFile(file));
        Assert.Equal(800, read.GetWindowWidth());
        Assert.Equal(120, read.GetColumnWidth3());
        // Column width 1 was never set, so it reads back as the default -1.
        Assert.Equal(-1, read.GetColumnWidth1());
        Assert.True(read.GetWindowFullscreen());
        Assert.False(read.GetScanSubfolders());
        Assert.Equal("Black & <White>", read.GetGuiSkinName());
        Assert.Equal("Someone", read.GetRegistrationName());
        Assert.Equal(12, read.GetRegistrationDemoValue());
        Assert.Equal(@"C:\Music\", read.GetLastAddedFolder());
    }

    [Fact]
    public void ConfigLoadFallsBackToDefaults()
    {
        string dir = NewFolder();
        Config config = new Config();
        config.SetWindowWidth(800);
        // A missing file still loads successfully and resets the width set above to -1.
        Assert.True(config.LoadFromFile(dir + "missing.config"));
        Assert.Equal(-1, config.GetWindowWidth());

        // Without the closing Config tag the XML is not well formed and the load fails. With the
        // tag present, the unparsable width falls back to -1 while AddFolders is still read.
        File.WriteAllText(dir + "bad.config", "<Config><WindowWidth>wide</WindowWidth><AddFolders>True</AddFolders>");
        Assert.False(config.LoadFromFile(dir + "bad.config"));
        File.WriteAllText(dir + "bad.config", "<Config><WindowWidth>wide</WindowWidth><AddFolders>True</AddFolders></Config>");
        Assert.True(config.LoadFromFile(dir + "bad.config"));
        Assert.Equal(-1, config.GetWindowWidth());
        Assert.True(config.GetAddFolders());

        // Once a user app data path is set, the config file name becomes that folder plus
        // FileRenamerTurbo.config.
        config.SetUserAppDataPath(dir);
        Assert.True(config.LoadFromFile(dir + "bad.config"));
        Assert.Equal(dir + "FileRenamerTurbo.config", config.GetConfigFilename());
    }

    [Fact]
    public void TokenArgumentLosesItsCommentDelimiters()
    {
        Assert.Equal("x", CommonTypes.TrimDelimiters(" /*x*/ "));
        Assert.Equal(string.Empty, CommonTypes.TrimDelimiters("/*"));
    }
}
