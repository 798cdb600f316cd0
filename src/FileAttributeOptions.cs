/// <summary>
/// Holds one mode per file attribute (read-only, hidden, archive, system) and applies them to
/// items: mode 1 clears the flag if it is set, mode 2 sets it, and any other value leaves it alone.
/// The constructor names the entry and then loads the saved modes. LoadSettings and SaveSettings
/// keep the modes in an INI store keyed by the type name and section. Serialize and Deserialize
/// carry the same modes in a string after the base class's text. Apply compares the attributes
/// before and after its changes to report whether anything changed.
/// </summary>
public sealed class FileAttributeOptions : OptionsBase
{
    public FileAttributeOptions(string name) {
        SetKind(CommonTypes.EntryKind.Attributes);
        SetCaption(ResourceStrings.wk(-959933359));
        SetSection(ResourceStrings.wk(-959951946));
        SetEnabled(true);
        SetTypeName(name);
        // Must come after SetSection and SetTypeName, because LoadSettings opens the INI store by
        // type name and reads under the section; a missing or bad value leaves that mode at 0.
        LoadSettings();
    }

    public override CommonTypes.ApplyResult Apply(AudioFile item, int index, bool preview, ref int renamed, ref int errors, ref string[] names, ref string message, AppContext context) {
        // Snapshot of the attributes before any change, used at the end to choose between Changed
        // and Unchanged.
        System.IO.FileAttributes ft = item.Attributes();

        // Folders are skipped entirely, so their attributes keep the value captured above and the
        // result is Unchanged.
        if (item.Status() != CommonTypes.ItemType.Folder) {
            if (GetReadOnlyMode() == 1 && (item.Attributes() & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) {
                // XOR only clears here because the test above confirmed the flag is set; without
                // that test it would turn a cleared flag on.
                item.Attributes(item.Attributes() ^ System.IO.FileAttributes.ReadOnly);
            }

            if (GetReadOnlyMode() == 2) {
                item.Attributes(item.Attributes() | System.IO.FileAttributes.ReadOnly);
            }

            if (GetHiddenMode() == 1 && (item.Attributes() & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden) {
                item.Attributes(item.Attributes() ^ System.IO.FileAttributes.Hidden);
            }

            if (GetHiddenMode() == 2) {
                item.Attributes(item.Attributes() | System.IO.FileAttributes.Hidden);
            }

            if (GetArchiveMode() == 1 && (item.Attributes() & System.IO.FileAttributes.Archive) == System.IO.FileAttributes.Archive) {
                item.Attributes(item.Attributes() ^ System.IO.FileAttributes.Archive);
            }

            if (GetArchiveMode() == 2) {
                item.Attributes(item.Attributes() | System.IO.FileAttributes.Archive);
            }

            if (GetSystemMode() == 1 && (item.Attributes() & System.IO.FileAttributes.System) == System.IO.FileAttributes.System) {
                item.Attributes(item.Attributes() ^ System.IO.FileAttributes.System);
            }

            if (GetSystemMode() == 2) {
                item.Attributes(item.Attributes() | System.IO.FileAttributes.System);
            }
        }

        // CompareTo on the enum compares the underlying flag values, so only an identical set of
        // flags gives Unchanged; e.g. ReadOnly|Archive with read-only mode 1 becomes Archive, and
        // Changed is returned.
        if (ft.CompareTo(item.Attributes()) == 0) {
            return CommonTypes.ApplyResult.Unchanged;
        }

        return CommonTypes.ApplyResult.Changed;
    }

    public override System.Windows.Forms.Control CreateEditor(AppContext context, System.Windows.Forms.ListView listView) {
        return new TriStateFilterPanel(this, context, listView);
    }

    // Public Functions

    public override bool ResetDefaults() {
        // Puts every mode back to 0 (leave as is) and writes them to the INI store at once.
        SetReadOnlyMode(0);
        SetHiddenMode(0);
        SetArchiveMode(0);
        SetSystemMode(0);
        SaveSettings();
        return true;
    }

    public override bool LoadSettings() {
        string value = string.Empty;
        IniFile ini = new IniFile(GetTypeName());

        // The keys match those SaveSettings writes; a null or non-numeric value makes Trim or
        // int.Parse throw, and the catch turns that into mode 0.
        value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959945832));

        try {
            SetReadOnlyMode(int.Parse(value.Trim()));
        }
        catch (System.Exception) {
            SetReadOnlyMode(0);
        }

        value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959926013));

        try {
            SetHiddenMode(int.Parse(value.Trim()));
        }
        catch (System.Exception) {
            SetHiddenMode(0);
        }

        value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959925994));

        try {
            SetArchiveMode(int.Parse(value));
        }
        catch (System.Exception) {
            SetArchiveMode(0);
        }

        value = ini.ReadValue(GetSection(), ResourceStrings.wk(-959925992));

        try {
            SetSystemMode(int.Parse(value));
        }
        catch (System.Exception) {
            SetSystemMode(0);
        }

        return true;
    }

    public override bool SaveSettings() {
        IniFile ini = new IniFile(GetTypeName());

        // All four modes use the same format string, and the same keys that LoadSettings reads.
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959945832), string.Format(ResourceStrings.wk(-959915680), GetReadOnlyMode()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959926013), string.Format(ResourceStrings.wk(-959915680), GetHiddenMode()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959925994), string.Format(ResourceStrings.wk(-959915680), GetArchiveMode()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959925992), string.Format(ResourceStrings.wk(-959915680), GetSystemMode()));

        return true;
    }

    public override string Serialize() {
        string text = string.Empty;

        text = base.Serialize();

        // The modes follow the base text in the order read-only, hidden, archive, system, which is
        // the order Deserialize reads them back.
        text = string.Format(ResourceStrings.wk(-959907051), text, GetReadOnlyMode(), GetHiddenMode(), GetArchiveMode(), GetSystemMode());

        return text;
    }

    public override void Deserialize(string value) {
        int index = 0;

        string text = value;

        char[] separators = new char[] { '§' };
        // Empty fields are dropped, so an empty field earlier in the string shifts every later
        // index.
        string[] parts = text.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);

        base.Deserialize(value);

        // Parts 2 to 5 hold the four modes and parts 0 and 1 are not read here; e.g. "a§b§1§0§2§0"
        // gives read-only 1, hidden 0, archive 2, system 0.
        index = 2;

        // Split never yields null elements, so these checks always pass; with fewer than six parts
        // the indexing throws outside the try and the exception leaves the method.
        if (parts[index] != null) {
            try {
                SetReadOnlyMode(int.Parse(parts[index].Trim()));
            }
            catch (System.Exception) {
                SetReadOnlyMode(0);
            }
        }

        if (parts[index + 1] != null) {
            try {
                SetHiddenMode(int.Parse(parts[index + 1].Trim()));
            }
            catch (System.Exception) {
                SetHiddenMode(0);
            }
        }

        if (parts[index + 2] != null) {
            try {
                SetArchiveMode(int.Parse(parts[index + 2].Trim()));
            }
            catch (System.Exception) {
                SetArchiveMode(0);
            }
        }

        if (parts[index + 3] != null) {
            try {
                SetSystemMode(int.Parse(parts[index + 3].Trim()));
            }
            catch (System.Exception) {
                SetSystemMode(0);
            }
        }
    }

    // Public Getters and Setters

    public int GetReadOnlyMode() {
        return readOnlyMode;
    }

    /// <summary>
    /// No range check: Apply acts only on 1 and 2, so 0 or any other value leaves read-only as it
    /// is; the same holds for the other three setters.
    /// </summary>
    public void SetReadOnlyMode(int mode) {
        readOnlyMode = mode;
    }

    public int GetHiddenMode() {
        return hiddenMode;
    }

    public void SetHiddenMode(int mode) {
        hiddenMode = mode;
    }

    public int GetArchiveMode() {
        return archiveMode;
    }

    public void SetArchiveMode(int mode) {
        archiveMode = mode;
    }

    public int GetSystemMode() {
        return systemMode;
    }

    public void SetSystemMode(int mode) {
        systemMode = mode;
    }

    // Private Objects

    private int readOnlyMode;
    private int hiddenMode;
    private int archiveMode;
    private int systemMode;
}
