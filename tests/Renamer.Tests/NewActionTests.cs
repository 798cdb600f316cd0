/*
 * Tests the action types in pairs. One test applies the action to a real empty file and checks the
 * entry's new name, extension or folder. The other serializes the configured action and checks
 * that the line, read back, restores the same settings. Every test gets its own AppContext on a
 * GUID-named temporary folder. Each action is built with that context's filter settings filename.
 * The Apply tests create the file, add it through AddFileEntry and pass fresh ref state on every
 * call.
 */
using System;
using System.IO;
using Xunit;

/// <summary>
/// The eight action types that AppContext creates: each one's Apply on a file entry made by
/// AddFileEntry, and its serialized line read back through CreateAction and Deserialize.
/// </summary>
public class NewActionTests
{
    private static AppContext NewContext(out string folder)
    {
        // The trailing separator lets callers build paths as folder + name without Path.Combine.
        folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(folder);
        return new AppContext(typeof(AppContext).Assembly.Location, folder);
    }

    private static string Settings(AppContext context)
    {
        return context.GetConfig().GetFilterSettingsFilename();
    }

    // Adds an empty file of the given name and applies the action to its entry.
    private static AudioFile Applied(OptionsBase action, AppContext context, string folder, string name, CommonTypes.ApplyResult expected)
    {
        File.WriteAllText(folder + name, string.Empty);
        Assert.True(context.AddFileEntry(folder + name));
        // The test takes the last entry in GetFiles as the one just added.
        AudioFile entry = (AudioFile)context.GetFiles()[context.GetFiles().Count - 1];
        // Fresh ref state for every call: counter 0, width -1, no values and an empty message,
        // with index 0 and false passed alongside.
        int counter = 0;
        int width = -1;
        string[] values = null;
        string message = string.Empty;
        Assert.Equal(expected, action.Apply(entry, 0, false, ref counter, ref width, ref values, ref message, context));
        return entry;
    }

    private static T ReadBack<T>(AppContext context, T action) where T : OptionsBase
    {
        string line = action.Serialize();
        // CreateAction must pick the concrete type from the line alone; Deserialize then fills in
        // its settings from the same line.
        OptionsBase read = context.CreateAction(line);
        read.Deserialize(line);
        // IsType checks the exact type, not a base type, and returns the read action already cast
        // to T.
        return Assert.IsType<T>(read);
    }

    [Fact]
    public void NewNameReplacesTheName()
    {
        string folder;
        AppContext context = NewContext(out folder);
        NewNameAction action = new NewNameAction(Settings(context));
        action.SetPattern("song");
        // Only the base name is replaced: "track.txt" becomes "song" with its extension kept
        // apart.
        Assert.Equal("song", Applied(action, context, folder, "track.txt", CommonTypes.ApplyResult.Changed).BaseName());
    }

    [Fact]
    public void NewNameLineComesBack()
    {
        string folder;
        AppContext context = NewContext(out folder);
        NewNameAction action = new NewNameAction(Settings(context));
        action.SetPattern("song");
        Assert.Equal("song", ReadBack(context, action).GetPattern());
    }

    [Fact]
    public void AddTextGoesBeforeTheName()
    {
        string folder;
        AppContext context = NewContext(out folder);
        AddTextAction action = new AddTextAction(Settings(context));
        action.SetText("x_");
        action.SetSide(CommonTypes.TrimSide.Left);
        // With the left side, "x_" goes in front, so "track" becomes "x_track".
        Assert.Equal("x_track", Applied(action, context, folder, "track.txt", CommonTypes.ApplyResult.Changed).BaseName());
    }

    [Fact]
    public void AddTextLineComesBack()
    {
        string folder;
        AppContext context = NewContext(out folder);
        AddTextAction action = new AddTextAction(Settings(context));
        action.SetText("x_");
        action.SetSide(CommonTypes.TrimSide.Right);
        AddTextAction read = ReadBack(context, action);
        Assert.Equal("x_", read.GetText());
        // Uses the right side, unlike the Apply test, so the read-back proves the side is stored
        // rather than defaulted.
        Assert.Equal(CommonTypes.TrimSide.Right, read.GetSide());
    }

    [Fact]
    public void RemoveCharactersDropsEachOne()
    {
        string folder;
        AppContext context = NewContext(out folder);
        RemoveCharactersAction action = new RemoveCharactersAction(Settings(context));
        action.SetCharacters("_-");
        // Each character of "_-" is removed wherever it occurs: "a_b-c" becomes "abc".
        Assert.Equal("abc", Applied(action, context, folder, "a_b-c.txt", CommonTypes.ApplyResult.Changed).BaseName());
    }

    [Fact]
    public void RemoveCharactersLineComesBack()
    {
        string folder;
        AppContext context = NewContext(out folder);
        RemoveCharactersAction action = new RemoveCharactersAction(Settings(context));
        action.SetCharacters("_-");
        Assert.Equal("_-", ReadBack(context, action).GetCharacters());
    }

    [Fact]
    public void ReplaceCharactersReplacesEachOne()
    {
        string folder;
        AppContext context = NewContext(out folder);
        ReplaceCharactersAction action = new ReplaceCharactersAction(Settings(context));
        action.SetCharacters("_-");
        action.SetReplacement("+");
        // Each listed character becomes "+": "a_b-c" becomes "a+b+c".
        Assert.Equal("a+b+c", Applied(action, context, folder, "a_b-c.txt", CommonTypes.ApplyResult.Changed).BaseName());
    }

    [Fact]
    public void ReplaceCharactersLineComesBackWithAnEmptyReplacement()
    {
        string folder;
        AppContext context = NewContext(out folder);
        ReplaceCharactersAction action = new ReplaceCharactersAction(Settings(context));
        action.SetCharacters("_-");
        action.SetReplacement("+");
        ReplaceCharactersAction read = ReadBack(context, action);
        Assert.Equal("_-", read.GetCharacters());
        Assert.Equal("+", read.GetReplacement());
        // The empty field is the last one, so dropping it in the split leaves the others in place.
        action.SetReplacement(string.Empty);
        Assert.Equal(string.Empty, ReadBack(context, action).GetReplacement());
    }

    [Fact]
    public void ExtensionIsReplaced()
    {
        string folder;
        AppContext context = NewContext(out folder);
        ExtensionAction action = new ExtensionAction(Settings(context));
        action.SetExtension("md");
        // Only the extension changes: "track.txt" ends up with extension "md" and base name
        // "track".
        AudioFile entry = Applied(action, context, folder, "track.txt", CommonTypes.ApplyResult.Changed);
        Assert.Equal("md", entry.Extension());
        Assert.Equal("track", entry.BaseName());
    }

    [Fact]
    public void ExtensionLineComesBack()
    {
        string folder;
        AppContext context = NewContext(out folder);
        ExtensionAction action = new ExtensionAction(Settings(context));
        action.SetExtension("md");
        Assert.Equal("md", ReadBack(context, action).GetExtension());
    }

    [Fact]
    public void FolderTextMakesASubfolderAndPatternAWholeFolder()
    {
        string folder;
        AppContext context = NewContext(out folder);
        // AddFileEntry keeps the folder with one backslash at its end.
        string old = folder.TrimEnd(Path.DirectorySeparatorChar) + "\\";
        FolderSettings action = new FolderSettings(Settings(context));
        action.ex("sub");
        action.ew(CommonTypes.GroupMode.Text);
        // After ex("sub") and ew(Text), the test expects the entry's directory to be the old
        // folder plus "sub\".
        Assert.Equal(old + "sub\\", Applied(action, context, folder, "track.txt", CommonTypes.ApplyResult.Changed).Directory());
        // The same action object is changed and applied to a second file, "song.txt", which
        // becomes a new entry.
        action.ew(old + "other");
        action.ew(CommonTypes.GroupMode.Pattern);
        // After a string passed to ew and ew(Pattern), the expected directory is that whole string
        // plus a trailing backslash, not a subfolder of the old one.
        Assert.Equal(old + "other\\", Applied(action, context, folder, "song.txt", CommonTypes.ApplyResult.Changed).Directory());
    }

    [Fact]
    public void FolderLineComesBack()
    {
        string folder;
        AppContext context = NewContext(out folder);
        FolderSettings action = new FolderSettings(Settings(context));
        action.ew("C:\\Music");
        action.ex("sub");
        action.ew(CommonTypes.GroupMode.Pattern);
        FolderSettings read = ReadBack(context, action);
        Assert.Equal("C:\\Music", read.bpr());
        Assert.Equal("sub", read.ex());
        // All three settings set through ew and ex must come back through bpr, ex and ew.
        Assert.Equal(CommonTypes.GroupMode.Pattern, read.ew());
    }

    [Fact]
    public void FilterFullPathMovesIntoAFolderOfTheName()
    {
        string folder;
        AppContext context = NewContext(out folder);
        FilterSettings action = new FilterSettings(Settings(context));
        action.SetMatchMode(CommonTypes.MatchMode.FullPath);
        string old = folder.TrimEnd(Path.DirectorySeparatorChar) + "\\";
        // In full-path mode the file moves into a folder named after its base name: "track.txt" in
        // the old folder gets the directory old + "track\".
        Assert.Equal(old + "track\\", Applied(action, context, folder, "track.txt", CommonTypes.ApplyResult.Changed).Directory());
    }

    [Fact]
    public void FilterLineComesBack()
    {
        string folder;
        AppContext context = NewContext(out folder);
        FilterSettings action = new FilterSettings(Settings(context));
        action.SetCustomFolder("sub");
        action.SetMatchMode(CommonTypes.MatchMode.SubDir);
        FilterSettings read = ReadBack(context, action);
        Assert.Equal("sub", read.GetCustomFolder());
        // Both the custom folder and the SubDir mode must survive the round trip.
        Assert.Equal(CommonTypes.MatchMode.SubDir, read.GetMatchMode());
    }

    [Fact]
    public void FileLineGivesTheLineOfTheEntry()
    {
        string folder;
        AppContext context = NewContext(out folder);
        // The list file holds two lines, and the entry applied at index 0 takes the first.
        File.WriteAllLines(folder + "names.txt", new string[] { "first", "second" });
        FileLineItem action = new FileLineItem(Settings(context));
        action.SetListFile(folder + "names.txt");
        Assert.Equal("first", Applied(action, context, folder, "track.txt", CommonTypes.ApplyResult.Changed).BaseName());
    }

    [Fact]
    public void FileLineLineComesBack()
    {
        string folder;
        AppContext context = NewContext(out folder);
        FileLineItem action = new FileLineItem(Settings(context));
        action.SetListFile(folder + "names.txt");
        // The list file is never created here, so the round trip stores only its path and does not
        // read the file.
        Assert.Equal(folder + "names.txt", ReadBack(context, action).GetListFile());
    }
}
