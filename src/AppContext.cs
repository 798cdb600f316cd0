/*
 * Keeps the renamer's shared state and the operations that read or change it: the configuration,
 * the current file entries, a working copy of them, a name-edit row per entry, a display order of
 * file indexes, the ordered action list and report rows. The constructor loads the configuration,
 * migrating or decrypting an older copy if needed, and writes default settings for every action
 * type the first time it runs. Files enter through AddFileEntry, which appends to files, nameEdits
 * and sortedIndexes together so that the three stay aligned by position. RunActions clones files
 * into originalFiles and lets each enabled action change the clones in display order. ApplyRenames
 * then compares each changed clone with the matching entry in files and writes the differences to
 * disk: names, folders, attributes, timestamps and tags. ParseCommandLine drives the same flow
 * without the interface.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using File_Renamer_Turbo;

/// <summary>
/// Holds the working state of the renamer: configuration, file lists, actions and presets.
/// </summary>
public sealed class AppContext
{
    #region Fields
    /// <summary>
    /// The current configuration. LoadEncryptedConfig and several load failure paths replace the
    /// whole object, so callers should fetch it through GetConfig each time instead of keeping an
    /// old reference.
    /// </summary>
    private Config config;
    private string statusText;
    /// <summary>
    /// Supplies the image index that AddFileEntry stores on each entry. It is built over the static
    /// IconList that every instance shares.
    /// </summary>
    public IconCache IconProvider;
    /// <summary>
    /// The display order. Each element is a boxed int index into files. AddFileEntry appends the
    /// new entry's index, SortFiles rebuilds the list, and RunActions and SaveSortedPaths walk
    /// files in this order.
    /// </summary>
    private ArrayList sortedIndexes;
    /// <summary>
    /// Snapshots for restoring earlier states. ApplyRenames reads the element at selectedIndex as
    /// an ArrayList[]: slots 0 and 1 hold file-entry lists, slot 2 holds sorted indexes and slot 3
    /// holds name-edit rows.
    /// </summary>
    private ArrayList pendingChanges;
    /// <summary>
    /// The current AudioFile entries, in the order they were added. Positions in this list are what
    /// sortedIndexes values and nameEdits rows refer to.
    /// </summary>
    private ArrayList files;
    /// <summary>
    /// The working clones built by RunActions from files. The actions modify these, and
    /// ApplyRenames treats them as the target state it writes to disk.
    /// </summary>
    private ArrayList originalFiles;
    /// <summary>
    /// One string[2] per entry, aligned with files by position. Slot 0 is a replacement name and
    /// slot 1 a replacement folder prefix. ApplyRenames combines them with the target path during
    /// an action run and clears them afterwards.
    /// </summary>
    private ArrayList nameEdits;
    /// <summary>
    /// The ordered OptionsBase actions. RunActions applies the enabled ones in this order to each
    /// entry, and presets and BuildSummary serialize them in the same order.
    /// </summary>
    private ArrayList actions;
    /// <summary>
    /// Rows of two strings, the path and its message, built by ParseCommandLine after an unattended
    /// run. It stays null until set, which ShowReport allows for.
    /// </summary>
    private ArrayList reportEntries;
    /// <summary>
    /// The position in pendingChanges that ApplyRenames restores from when it doesn't run actions.
    /// It starts at -1.
    /// </summary>
    private int selectedIndex;
    private SearchService history;
    public string[] Arguments;
    public string Label;
    /// <summary>
    /// RunActions resets this to false. While it stays false, each tag-update, tag-removal or
    /// tag-mapping action on an entry that isn't read-only opens a SelectionDialog.
    /// </summary>
    public bool PromptShown;
    /// <summary>
    /// RunActions clears this at the start. If it is true after the first pass, RunActions runs
    /// exactly one more pass.
    /// </summary>
    public bool RetryPending;

    /// <summary>
    /// Shared by all instances. Each constructor call sets it to 32-bit colour and 16×16 images.
    /// </summary>
    public static ImageList IconList = new ImageList();
    #endregion

    #region Constructors
    /// <summary>
    /// Constructor for the application context.
    /// </summary>
    /// <param name="applicationPath">Path of the application.</param>
    /// <param name="userAppDataPath">Path of the user data folder.</param>
    public AppContext(string applicationPath, string userAppDataPath)
    {
        statusText = string.Empty;
        IconProvider = new IconCache(IconList, IconLoader.IconKind.Small);
        sortedIndexes = new ArrayList();
        pendingChanges = new ArrayList();
        files = new ArrayList();
        originalFiles = new ArrayList();
        nameEdits = new ArrayList();
        actions = new ArrayList();
        selectedIndex = -1;
        history = new SearchService();
        Label = string.Empty;

        // The paths are set before loading because LoadConfig's migration step reads
        // GetUserAppDataPath. They are set again afterwards because LoadEncryptedConfig and the
        // failure paths replace the Config object, which would drop the values set here.
        SetConfig(new Config());
        GetConfig().SetApplicationPath(applicationPath);
        GetConfig().SetUserAppDataPath(userAppDataPath);
        // The result is ignored. When no file or older copy exists, construction continues with a
        // default Config.
        LoadConfig(GetConfig().GetConfigFilename());
        GetConfig().SetApplicationPath(applicationPath);
        GetConfig().SetUserAppDataPath(userAppDataPath);
        SetSelectedIndex(-1);

        // These ImageList settings apply to the shared static list, so they affect icons for every
        // instance.
        IconList.ColorDepth = ColorDepth.Depth32Bit;
        IconList.ImageSize = new Size(16, 16);

        // Create the default action settings when they don't exist yet.
        if (!File.Exists(GetConfig().GetFilterSettingsFilename()))
        {
            // Each action type is constructed on the shared settings file name, and Serialize is
            // called with its returned string discarded. This block runs only when that settings
            // file doesn't exist yet. The list covers the same 24 types that CreateAction can
            // build.
            OptionsBase action = null;
            action = new NewNameAction(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new FileAttributeOptions(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new ExtensionAction(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new NumberingRule(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new RemoveCharactersAction(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new TruncateFilter(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new SubstringAction(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new ReplaceCharactersAction(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new TagRemovalSettings(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new TagUpdateSettings(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new InsertTextAction(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new TextCaseConverter(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new FolderSettings(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new RegexReplaceAction(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new AddTextAction(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new FileLineItem(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new ReplaceRule(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new WordSplitRule(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new FilterSettings(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new TagMappingSettings(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new InsertLineAction(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new TrimRule(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new DeleteRangeAction(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = new TextCleanupRule(GetConfig().GetFilterSettingsFilename());
            action.Serialize();
            action = null;
        }
    }

    /// <summary>
    /// Destructor for the application context.
    /// </summary>
    ~AppContext()
    {
    }
    #endregion

    #region Configurations
    /// <summary>
    /// Load the configuration from a file, migrating older files when needed.
    /// </summary>
    /// <param name="path">Configuration file path.</param>
    /// <returns>True, if it was successful.</returns>
    public bool LoadConfig(string path)
    {
        string alternatePath = string.Empty;
        // There are three cases when path is missing. If an alternate file named by one
        // substitution exists, it is decrypted and re-saved to path. Otherwise, if a second
        // substitution names an existing file, the user data folder is migrated. Otherwise
        // defaults are used and false is returned.
        if (!File.Exists(path))
        {
            // A plain string Replace over the whole path, so every occurrence of the first
            // resource string is substituted, not just one.
            alternatePath = path.Replace(ResourceStrings.Get(-959952259), ResourceStrings.Get(-959952318));
            if (File.Exists(alternatePath))
            {
                // LoadEncryptedConfig replaces the Config object, and ApplyConfigPath writes the
                // result to path so that later starts load it directly. True is returned whether
                // or not decryption succeeded.
                LoadEncryptedConfig(alternatePath);
                ApplyConfigPath(path);
                return true;
            }

            // The same pair of resource strings is applied to the user data folder path below to
            // find the folder that goes with this older file.
            alternatePath = path.Replace(ResourceStrings.Get(-959905989), ResourceStrings.Get(-959937832));
            if (File.Exists(alternatePath))
            {
                try
                {
                    // The current user data folder is deleted recursively and the older folder is
                    // moved into its place. Then path is loaded from the moved contents. If any
                    // step throws, the catch reads the older file where it is and saves it to
                    // path.
                    Directory.Delete(GetConfig().GetUserAppDataPath(), true);
                    Directory.Move(GetConfig().GetUserAppDataPath().Replace(ResourceStrings.Get(-959905989), ResourceStrings.Get(-959937832)), GetConfig().GetUserAppDataPath());
                    GetConfig().LoadFromFile(path);
                }
                catch (Exception)
                {
                    // This is reached when deleting, moving or loading fails. The older file is
                    // read in place and written to path, so the next start finds a file at the
                    // expected location.
                    GetConfig().LoadFromFile(alternatePath);
                    ApplyConfigPath(path);
                }
            }
            else
            {
                // Neither the file nor an older copy exists, so the configuration is reset to
                // defaults.
                SetConfig(new Config());
                return false;
            }
        }
        // Reached when path existed from the start, and also after the folder migration case,
        // which therefore loads path a second time. The method returns LoadFromFile's result.
        return GetConfig().LoadFromFile(path);
    }

    /// <summary>
    /// Load the configuration from an encrypted file.
    /// </summary>
    /// <param name="path">Encrypted file path.</param>
    /// <returns>True, if it was successful.</returns>
    public bool LoadEncryptedConfig(string path)
    {
        bool result = false;
        FileStream stream = null;
        CryptoStream cryptoStream = null;

        try
        {
            // A missing file gives false with a default Config. Every failure path below does the
            // same, so after a failed call the Config is fresh rather than partly loaded.
            if (!File.Exists(path))
            {
                result = false;
                SetConfig(new Config());
                return result;
            }

            // The key and IV both come from the same fixed resource string. SHA-256 of its ASCII
            // bytes gives a 32-byte key and MD5 gives a 16-byte IV, which fits Rijndael's default
            // 128-bit block. SaveEncryptedConfig derives them the same way, so both methods must
            // change together.
            byte[] passwordBytes = Encoding.ASCII.GetBytes(ResourceStrings.Get(-959905989));
            SHA256Managed sha = new SHA256Managed();
            byte[] key = sha.ComputeHash(passwordBytes);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] iv = md5.ComputeHash(passwordBytes);

            stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            Rijndael rijndael = Rijndael.Create();
            // Zero padding must match the mode used by SaveEncryptedConfig. The decrypted stream
            // goes straight to BinaryFormatter, which reads only as far as the serialized graph.
            rijndael.Padding = PaddingMode.Zeros;
            cryptoStream = new CryptoStream(stream, rijndael.CreateDecryptor(key, iv), CryptoStreamMode.Read);
            BinaryFormatter formatter = new BinaryFormatter();

            try
            {
                // The cast means a stream holding any other object type also ends in the catch
                // below, just as corrupt data does.
                SetConfig((Config)formatter.Deserialize(cryptoStream));
                result = true;
            }
            catch (Exception)
            {
                // A file that can't be deserialized is deleted so the next start won't try it
                // again. Both streams are closed first because File.Open here allowed only shared
                // reading, so the file can't be deleted while this process holds it. The finally
                // block closes them once more.
                result = false;
                SetConfig(new Config());
                if (cryptoStream != null)
                    cryptoStream.Close();
                if (stream != null)
                    stream.Close();
                File.Delete(path);
            }
        }
        catch (FileNotFoundException)
        {
            // FileNotFoundException derives from IOException and is caught before it. A file that
            // disappears after the existence check therefore doesn't trigger the message box in
            // the IOException handler.
            result = false;
            SetConfig(new Config());
        }
        catch (CryptographicException ex)
        {
            Console.WriteLine(ResourceStrings.Get(-959952297), ex.Message);
            SetConfig(new Config());
            result = false;
        }
        catch (UnauthorizedAccessException ex)
        {
            Console.WriteLine(ResourceStrings.Get(-959952195), ex.Message);
            SetConfig(new Config());
            result = false;
        }
        catch (IOException ex)
        {
            // Only the IOException case shows a message box, and only the other handlers write to
            // the console. The box title is read from the current Config before the next lines
            // replace it with a default one.
            XtraMessageBox.Show(ResourceStrings.Get(-959952228), GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Console.WriteLine(ResourceStrings.Get(-959952195), ex.Message);
            SetConfig(new Config());
            result = false;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ResourceStrings.Get(-959952195), ex.Message);
            SetConfig(new Config());
            result = false;
        }
        finally
        {
            // This runs on every path, including after the inner catch has already closed both
            // streams.
            if (cryptoStream != null)
                cryptoStream.Close();
            if (stream != null)
                stream.Close();
        }

        return result;
    }

    /// <summary>
    /// Save the current configuration to a file.
    /// </summary>
    /// <param name="path">Configuration file path.</param>
    /// <returns>True, if it was successful.</returns>
    public bool ApplyConfigPath(string path)
    {
        // Writes the current Config to path through SaveToFile. Callers use it to save trial and
        // expiry changes and to re-save a migrated configuration under its expected name.
        return GetConfig().SaveToFile(path);
    }

    /// <summary>
    /// Save the current configuration to an encrypted file.
    /// </summary>
    /// <param name="path">Encrypted file path.</param>
    /// <returns>True, if it was successful.</returns>
    public bool SaveEncryptedConfig(string path)
    {
        bool result = false;
        FileStream stream = null;
        CryptoStream cryptoStream = null;

        try
        {
            // The key and IV are derived exactly as in LoadEncryptedConfig. Changing either method
            // alone makes files written by one unreadable by the other.
            byte[] passwordBytes = Encoding.ASCII.GetBytes(ResourceStrings.Get(-959905989));
            SHA256Managed sha = new SHA256Managed();
            byte[] key = sha.ComputeHash(passwordBytes);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] iv = md5.ComputeHash(passwordBytes);

            // FileMode.Create truncates an existing file at open, so an error during serialization
            // leaves a shorter or empty file at path.
            stream = File.Open(path, FileMode.Create, FileAccess.Write, FileShare.Read);
            Rijndael rijndael = Rijndael.Create();
            rijndael.Padding = PaddingMode.Zeros;
            cryptoStream = new CryptoStream(stream, rijndael.CreateEncryptor(key, iv), CryptoStreamMode.Write);
            BinaryFormatter formatter = new BinaryFormatter();

            try
            {
                // The whole Config object graph is serialized, so every type it reaches must
                // support BinaryFormatter. A failure here is swallowed and reported only as false.
                formatter.Serialize(cryptoStream, GetConfig());
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
        }
        catch (CryptographicException ex)
        {
            Console.WriteLine(ResourceStrings.Get(-959952297), ex.Message);
            result = false;
        }
        catch (UnauthorizedAccessException ex)
        {
            Console.WriteLine(ResourceStrings.Get(-959952195), ex.Message);
            result = false;
        }
        catch (IOException ex)
        {
            Console.WriteLine(ResourceStrings.Get(-959952195), ex.Message);
            result = false;
        }
        catch (Exception)
        {
            result = false;
        }
        finally
        {
            // In write mode, closing the CryptoStream flushes the final zero-padded block before
            // the underlying file stream is closed.
            if (cryptoStream != null)
                cryptoStream.Close();
            if (stream != null)
                stream.Close();
        }

        return result;
    }

    /// <summary>
    /// Deep copy a list of file entries.
    /// </summary>
    /// <param name="entries">Entries to be copied.</param>
    /// <returns>The copied list.</returns>
    public ArrayList CloneFileEntries(ArrayList entries)
    {
        ArrayList result = new ArrayList();
        // Every element must be an AudioFile or the foreach cast throws. How deep each copy is
        // depends on AudioFile.Clone. SortFiles, RunActions and ApplyRenames use these copies so
        // that changes don't reach the source list.
        foreach (AudioFile entry in entries)
        {
            result.Add(entry.Clone());
        }
        return result;
    }

    /// <summary>
    /// Deep copy a list of string arrays.
    /// </summary>
    /// <param name="rows">Rows to be copied.</param>
    /// <returns>The copied list.</returns>
    public ArrayList CloneRowArrays(ArrayList rows)
    {
        ArrayList result = new ArrayList();
        foreach (string[] row in rows)
        {
            // Array.Clone makes a new array holding the same string references. Because strings
            // are immutable, assigning into a copy's slots leaves the source row unchanged.
            result.Add(row.Clone());
        }
        return result;
    }
    #endregion

    #region Log methods
    /// <summary>
    /// Append a line to the log file.
    /// </summary>
    /// <param name="line">Line to be saved in the log.</param>
    public void LogError(string line)
    {
        try
        {
            // A failure to open or write the log, including a bad log path, is swallowed here and
            // never reaches the caller.
            using (StreamWriter writer = new StreamWriter(GetConfig().GetLogFilename(), true, Encoding.UTF8))
            {
                // After the line, this appends the resource string that ImportActions and the
                // list-file readers split on. WriteLine then adds its own newline.
                writer.WriteLine(line + ResourceStrings.Get(-959952106));
            }
        }
        catch (Exception)
        {
        }
    }
    #endregion

    #region Licensing
    /// <summary>
    /// Check the stored registration.
    /// </summary>
    /// <returns>True, if the stored registration is valid.</returns>
    public bool CheckLicense()
    {
        // Re-validates the stored name and key through ActivateLicense, which also writes the same
        // values back into Config when they pass.
        return ActivateLicense(GetConfig().GetRegistrationName(), GetConfig().GetRegistrationKey());
    }

    /// <summary>
    /// Validate a registration and store it when valid.
    /// </summary>
    /// <param name="name">Registration name.</param>
    /// <param name="key">Registration key.</param>
    /// <returns>True, if the key is valid.</returns>
    public bool ActivateLicense(string name, string key)
    {
        int checksum = 0;
        string prefix = string.Empty;

        // The key is checked in order: non-null, exactly 11 characters, a fixed prefix, a
        // disallowed character at index 5, a digit checksum, and a disallowed substring. Only a
        // key that passes all of these is stored.
        if (key == null)
            return false;

        // The prefix is assembled from resource strings in two steps around the length check. Only
        // the combined value is tested against the start of the key.
        prefix += ResourceStrings.Get(-959952099);
        prefix += ResourceStrings.Get(-959952027);
        prefix += ResourceStrings.Get(-959952019);
        if (key.Length != 11)
            return false;

        prefix += ResourceStrings.Get(-959952011);
        prefix += ResourceStrings.Get(-959952003);
        if (!key.StartsWith(prefix))
            return false;

        // The single character at index 5 is compared with four resource strings. Any match
        // rejects the key.
        string marker = key[5].ToString();
        if (marker == ResourceStrings.Get(-959952059)
            || marker == ResourceStrings.Get(-959952051)
            || marker == ResourceStrings.Get(-959952011)
            || marker == ResourceStrings.Get(-959952043))
            return false;

        // Characters 6 to 9 are each parsed as one digit, and their sum modulo 10 must equal the
        // digit at index 10. For example, digits 4, 7, 9 and 3 sum to 23, and 23 % 10 = 3, so
        // index 10 must be 3. A non-digit makes int.Parse throw, and the exception reaches the
        // caller.
        checksum += int.Parse(key[6].ToString());
        checksum += int.Parse(key[7].ToString());
        checksum += int.Parse(key[8].ToString());
        checksum += int.Parse(key[9].ToString());
        checksum %= 10;

        if (checksum == int.Parse(key[10].ToString()))
        {
            // A key whose checksum matches is still rejected if it contains a further resource
            // string anywhere.
            if (key.IndexOf(ResourceStrings.Get(-959952035)) != -1)
                return false;

            // The values change in memory only. Nothing in this method writes Config to disk.
            GetConfig().SetRegistrationName(name);
            GetConfig().SetRegistrationKey(key);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Get the remaining trial uses.
    /// </summary>
    /// <returns>The remaining trial uses, never negative.</returns>
    public int GetTrialCount()
    {
        int count = -1;
        // Negative stored values read as 0, and the expired flag forces 0 whatever is stored. For
        // example, a stored 3 with HasExpired set gives 0.
        count = GetConfig().GetRegistrationDemoValue();
        if (count < 0)
            count = 0;
        if (GetConfig().GetHasExpired())
            count = 0;
        return count;
    }

    /// <summary>
    /// Store a new trial value and save the configuration.
    /// </summary>
    /// <param name="value">New trial value.</param>
    public void SelectConfigIndex(int value)
    {
        // Stores the value and at once saves Config to its own file name. During an action run,
        // ApplyRenames calls this with GetTrialCount() - 1 once per unlicensed entry.
        GetConfig().SetRegistrationDemoValue(value);
        ApplyConfigPath(GetConfig().GetConfigFilename());
    }
    #endregion

    #region Actions and presets
    /// <summary>
    /// Create actions from their serialized lines and add them to the action list.
    /// </summary>
    /// <param name="text">Serialized actions, one per line.</param>
    /// <returns>True, if at least one action was added.</returns>
    public bool ImportActions(string text)
    {
        bool result = false;
        OptionsBase action = null;

        // Text is split on the resource-string separator and empty lines are dropped. Each line
        // passes through ReplaceSpacesOutsideQuotes before both the type lookup and Deserialize,
        // so both see the same text. Lines whose key CreateAction doesn't recognise are skipped
        // without notice.
        foreach (string line in text.Split(new string[] { ResourceStrings.Get(-959952106) }, StringSplitOptions.RemoveEmptyEntries))
        {
            action = CreateAction(CommonTypes.ReplaceSpacesOutsideQuotes(line));
            if (action != null)
            {
                action.Deserialize(CommonTypes.ReplaceSpacesOutsideQuotes(line));
                // Actions are appended to the list. LoadPreset clears the list first, but the
                // command-line action switch adds to whatever is already there.
                GetActions().Add(action);
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Create the action that matches the key of a serialized line.
    /// </summary>
    /// <param name="text">Serialized action line.</param>
    /// <returns>The new action, or null when the key is unknown.</returns>
    public OptionsBase CreateAction(string text)
    {
        OptionsBase action = null;
        string[] parts = null;
        string trimmed = text.Trim();
        string key = string.Empty;

        // The type key is the second '§'-separated field. A line with no '§' gives a single part
        // and returns null. For example, text "a§ Trim §b" gives parts[1] " Trim " and key "trim".
        parts = trimmed.Split('§');
        if (parts.GetUpperBound(0) < 1)
            return null;

        key = parts[1];
        key = key.Trim().ToLower();

        // Because key has been lower-cased, only a resource string that is itself lower case can
        // match. Two different keys each map to TagRemovalSettings, and two to TagUpdateSettings.
        // Every action is built on the shared filter settings file name, and an unmatched key
        // leaves the result null.
        if (key == ResourceStrings.Get(-959951967))
            action = new TrimRule(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959937171))
            action = new NewNameAction(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959915875))
            action = new AddTextAction(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959951946))
            action = new FileAttributeOptions(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952000))
            action = new NumberingRule(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959951982))
            action = new RemoveCharactersAction(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959914308))
            action = new TruncateFilter(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959951891))
            action = new ReplaceCharactersAction(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959951875))
            action = new RegexReplaceAction(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959951907))
            action = new ReplaceRule(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959907174))
            action = new TextCleanupRule(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952849))
            action = new ExtensionAction(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952834))
            action = new SubstringAction(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952887))
            action = new DeleteRangeAction(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952793) || key == ResourceStrings.Get(-959952781))
            action = new TagRemovalSettings(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952819) || key == ResourceStrings.Get(-959952806))
            action = new TagUpdateSettings(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952715))
            action = new InsertTextAction(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952712))
            action = new TextCaseConverter(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959915609))
            action = new FolderSettings(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952749))
            action = new WordSplitRule(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959922269))
            action = new FilterSettings(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952651))
            action = new TagMappingSettings(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952696))
            action = new InsertLineAction(GetConfig().GetFilterSettingsFilename());
        else if (key == ResourceStrings.Get(-959952601))
            action = new FileLineItem(GetConfig().GetFilterSettingsFilename());

        return action;
    }

    /// <summary>
    /// List the saved preset files.
    /// </summary>
    /// <returns>The preset file paths.</returns>
    public ArrayList ListPresetFiles()
    {
        ArrayList result = new ArrayList();
        // Only the top level of the profile folder is searched, using a resource-string pattern.
        // If the folder is missing, Directory.GetFiles throws to the caller.
        foreach (string file in Directory.GetFiles(GetConfig().GetFilterProfilePath(), ResourceStrings.Get(-959952586), SearchOption.TopDirectoryOnly))
        {
            result.Add(file);
        }
        return result;
    }

    /// <summary>
    /// Replace the current actions with those of a preset.
    /// </summary>
    /// <param name="name">Preset name.</param>
    /// <returns>True, if at least one action was loaded.</returns>
    public bool LoadPreset(string name)
    {
        bool result = false;
        string content = string.Empty;
        // A preset name maps to a file by joining the profile folder, a separator resource string,
        // the name and a suffix resource string. SavePreset, DeletePreset and RenamePreset build
        // paths the same way, so all four must stay in step.
        string path = GetConfig().GetFilterProfilePath() + ResourceStrings.Get(-959914462) + name + ResourceStrings.Get(-959952582);

        if (!File.Exists(path))
            return false;

        using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
        {
            content = reader.ReadToEnd();
        }

        // An empty file returns false before the list is cleared, so the current actions are kept.
        if (content == null || content.Length == 0)
            return false;

        // A file with content clears the current actions even if none of its lines turn out to
        // parse, which leaves the list empty and returns false.
        GetActions().Clear();
        result = ImportActions(content);
        return result;
    }

    /// <summary>
    /// Save the current actions as a preset.
    /// </summary>
    /// <param name="name">Preset name.</param>
    /// <returns>True, if it was saved.</returns>
    public bool SavePreset(string name)
    {
        bool result = false;
        string content = string.Empty;
        string path = string.Concat(GetConfig().GetFilterProfilePath(), ResourceStrings.Get(-959914462), name, ResourceStrings.Get(-959952582));

        // An existing preset is overwritten unless the user answers No in the confirmation box. A
        // new name is written without asking.
        if (File.Exists(path) && XtraMessageBox.Show(ResourceStrings.Get(-959952625), GetConfig().GetProgramName(), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            return false;

        // Each action's Serialize text is followed by the line separator that ImportActions splits
        // on, so a saved preset loads back one action per line.
        foreach (OptionsBase action in GetActions())
        {
            content = string.Concat(content, action.Serialize(), ResourceStrings.Get(-959952106));
        }

        // Failures to create or write the file are not caught here and reach the caller.
        using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
        {
            writer.Write(content);
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Delete a preset.
    /// </summary>
    /// <param name="name">Preset name.</param>
    /// <returns>True, if it was deleted.</returns>
    public bool DeletePreset(string name)
    {
        bool result = false;
        string path = GetConfig().GetFilterProfilePath() + ResourceStrings.Get(-959914462) + name + ResourceStrings.Get(-959952582);

        if (!File.Exists(path))
            return false;

        // Unlike the other preset methods, both delete and rename log their failures and report
        // them as false instead of throwing.
        try
        {
            File.Delete(path);
            result = true;
        }
        catch (Exception ex)
        {
            LogError(ex.ToString());
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Rename a preset.
    /// </summary>
    /// <param name="oldName">Current preset name.</param>
    /// <param name="newName">New preset name.</param>
    /// <returns>True, if it was renamed.</returns>
    public bool RenamePreset(string oldName, string newName)
    {
        bool result = false;
        string oldPath = GetConfig().GetFilterProfilePath() + ResourceStrings.Get(-959914462) + oldName + ResourceStrings.Get(-959952582);
        string newPath = GetConfig().GetFilterProfilePath() + ResourceStrings.Get(-959914462) + newName + ResourceStrings.Get(-959952582);

        if (!File.Exists(oldPath))
            return false;

        try
        {
            // File.Move throws if a preset with the new name already exists. That case goes to the
            // catch and returns false, leaving the old preset in place.
            File.Move(oldPath, newPath);
            result = true;
        }
        catch (Exception ex)
        {
            LogError(ex.ToString());
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Enable every action.
    /// </summary>
    public void EnableAllActions()
    {
        foreach (OptionsBase action in GetActions())
        {
            action.SetEnabled(true);
        }
    }

    /// <summary>
    /// Disable every action.
    /// </summary>
    public void DisableAllActions()
    {
        foreach (OptionsBase action in GetActions())
        {
            action.SetEnabled(false);
        }
    }

    /// <summary>
    /// Invert the enabled state of every action.
    /// </summary>
    public void ToggleAllActions()
    {
        foreach (OptionsBase action in GetActions())
        {
            // Each action flips on its own, so a mixed set stays mixed with every state reversed.
            action.SetEnabled(!action.IsEnabled());
        }
    }

    /// <summary>
    /// Remove every action.
    /// </summary>
    public void ClearActions()
    {
        GetActions().Clear();
    }

    /// <summary>
    /// Remove the given actions.
    /// </summary>
    /// <param name="selected">Actions to be removed.</param>
    public void RemoveActions(ArrayList selected)
    {
        // Removal uses Equals on the actions list, and an action that isn't in the list is
        // ignored.
        foreach (OptionsBase action in selected)
        {
            GetActions().Remove(action);
        }
    }

    /// <summary>
    /// Move the given actions one place down.
    /// </summary>
    /// <param name="selected">Actions to be moved.</param>
    public void MoveActionsDown(ArrayList selected)
    {
        int position = 0;
        OptionsBase action = null;
        // The selection is walked backwards so that adjacent selected actions don't swap back past
        // each other. For example, [A,B,C,D] with selection [B,C] first moves C, giving [A,B,D,C],
        // then B, giving [A,D,B,C]. This relies on the selection being in list order. An action
        // already at the end stays where it is.
        for (int i = selected.Count - 1; i >= 0; i--)
        {
            action = (OptionsBase)selected[i];
            position = GetActions().IndexOf(action);
            if (position != -1 && position != GetActions().Count - 1)
            {
                GetActions().Remove(action);
                GetActions().Insert(position + 1, action);
            }
        }
    }

    /// <summary>
    /// Move the given actions one place up.
    /// </summary>
    /// <param name="selected">Actions to be moved.</param>
    public void MoveActionsUp(ArrayList selected)
    {
        int position = 0;
        // This is the forward mirror of MoveActionsDown. For example, [A,B,C,D] with selection
        // [B,C] becomes [B,A,C,D], then [B,C,A,D]. An action at position 0 stays where it is.
        foreach (OptionsBase action in selected)
        {
            position = GetActions().IndexOf(action);
            if (position != -1 && position != 0)
            {
                GetActions().Remove(action);
                GetActions().Insert(position - 1, action);
            }
        }
    }

    /// <summary>
    /// Move an action to a new position.
    /// </summary>
    /// <param name="from">Current position.</param>
    /// <param name="to">New position.</param>
    public void MoveActionAt(int from, int to)
    {
        // The target index counts positions after the removal. For example, moving from 0 to 2 in
        // [A,B,C,D] gives [B,C,A,D]. Indexes out of range throw.
        OptionsBase action = (OptionsBase)GetActions()[from];
        GetActions().RemoveAt(from);
        GetActions().Insert(to, action);
    }

    /// <summary>
    /// Build the command line that reproduces the current actions.
    /// </summary>
    /// <returns>The command line.</returns>
    public string BuildSummary(bool showStatus, bool hideErrors, string argument, bool keepOpen)
    {
        string result = string.Empty;
        // Starts from a format resource string filled with the application file name. Switch
        // strings are added for showStatus, hideErrors and for keepOpen being false. A formatted
        // switch is added for a non-empty argument, and argument must not be null.
        result = string.Format(ResourceStrings.Get(-959951688), GetConfig().GetApplicationFilename());
        if (showStatus)
            result += ResourceStrings.Get(-959951733);
        if (hideErrors)
            result += ResourceStrings.Get(-959951714);
        if (!keepOpen)
            result += ResourceStrings.Get(-959951637);
        if (argument.Length != 0)
            result += string.Format(ResourceStrings.Get(-959951622), argument);

        // Each action's Serialize text is added with a separator resource string after it. The
        // final Trim removes whitespace left at either end.
        foreach (OptionsBase action in GetActions())
        {
            result = string.Concat(result, action.Serialize(), ResourceStrings.Get(-959907081));
        }
        result = result.Trim();
        return result;
    }
    #endregion

    #region Sorted index manipulation
    /// <summary>
    /// Move the given sorted indexes one place down.
    /// </summary>
    /// <param name="selected">Index values to be moved.</param>
    public void MoveSortedIndexesDown(ArrayList selected)
    {
        int position = 0;
        int value = 0;
        // This is the same backward walk as MoveActionsDown, applied to sortedIndexes. Here
        // selected holds file-index values, not positions, and IndexOf finds where each one
        // currently sits.
        for (int i = selected.Count - 1; i >= 0; i--)
        {
            value = (int)selected[i];
            position = GetSortedIndexes().IndexOf(value);
            if (position != -1 && position != GetSortedIndexes().Count - 1)
            {
                GetSortedIndexes().Remove(value);
                GetSortedIndexes().Insert(position + 1, value);
            }
        }
    }

    /// <summary>
    /// Move the given sorted indexes one place up.
    /// </summary>
    /// <param name="selected">Index values to be moved.</param>
    public void MoveSortedIndexesUp(ArrayList selected)
    {
        int position = 0;
        // The forward walk from MoveActionsUp, locating each selected file-index value with
        // IndexOf before moving it one place up.
        foreach (int value in selected)
        {
            position = GetSortedIndexes().IndexOf(value);
            if (position != -1 && position != 0)
            {
                GetSortedIndexes().Remove(value);
                GetSortedIndexes().Insert(position - 1, value);
            }
        }
    }

    /// <summary>
    /// Move a sorted index to a new position.
    /// </summary>
    /// <param name="from">Current position.</param>
    /// <param name="to">New position.</param>
    public void MoveSortedIndexAt(int from, int to)
    {
        // The same remove-then-insert as MoveActionAt, so the target index counts positions after
        // the removal.
        int value = (int)GetSortedIndexes()[from];
        GetSortedIndexes().RemoveAt(from);
        GetSortedIndexes().Insert(to, value);
    }

    /// <summary>
    /// Sort the file list.
    /// </summary>
    /// <param name="mode">Field to sort by.</param>
    /// <param name="ascending">True for ascending order.</param>
    public void SortFiles(CommonTypes.SortMode mode, bool ascending)
    {
        ArrayList sorted = null;
        int index = 0;

        // The sort runs on a clone, so files keeps its insertion order. That matters because
        // nameEdits and the values in sortedIndexes point into files by position. Only
        // sortedIndexes is rebuilt to record the new order. The comparer also receives this
        // context.
        sorted = CloneFileEntries(GetFiles());
        sorted.Sort(new ItemComparer(ascending ? ItemComparer.SortDirection.Ascending : ItemComparer.SortDirection.Descending, mode, this));
        GetSortedIndexes().Clear();
        foreach (AudioFile entry in sorted)
        {
            // Each sorted clone is mapped back to its file index by exact full-path match.
            // IndexOfFile is a linear scan, so the rebuild's cost grows with the square of the
            // file count. A clone whose path isn't found is left out of the order.
            index = IndexOfFile(entry.FullPath());
            if (index != -1)
                GetSortedIndexes().Add(index);
        }
        sorted.Clear();
        sorted = null;
    }

    /// <summary>
    /// Save the paths of the files in their sorted order.
    /// </summary>
    /// <param name="path">Output file path.</param>
    /// <returns>True, if it was saved.</returns>
    public bool SaveSortedPaths(string path)
    {
        bool result = false;
        try
        {
            using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                // Paths are written in display order, one per line. Any failure, including an
                // index that no longer fits files, returns false, and the file may be left partly
                // written.
                foreach (int index in GetSortedIndexes())
                {
                    writer.WriteLine(((AudioFile)GetFiles()[index]).FullPath());
                }
                result = true;
            }
        }
        catch (Exception)
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Remove entries from the file, name edit and sorted index lists.
    /// </summary>
    /// <param name="removedFiles">File entries to be removed.</param>
    /// <param name="removedPositions">Sorted positions to be removed.</param>
    /// <param name="selectedPositions">Sorted positions whose name edits are removed.</param>
    public void RemoveEntries(ArrayList removedFiles, ArrayList removedPositions, ArrayList selectedPositions)
    {
        ArrayList editIndexes = new ArrayList();
        int fileIndex = 0;

        // Files are removed by Equals first. Next, name edits are removed at the file indexes
        // found through the selected sorted positions. Last, the removed positions are taken out
        // of sortedIndexes and the remaining indexes are renumbered.
        foreach (AudioFile entry in removedFiles)
        {
            GetFiles().Remove(entry);
        }

        foreach (int position in selectedPositions)
        {
            editIndexes.Add((int)GetSortedIndexes()[position]);
        }
        // Sorting and then reversing gives descending order, so removing a higher row never shifts
        // a lower one. For example, indexes 2, 5 and 3 are removed as 5, 3 and 2.
        editIndexes.Sort();
        editIndexes.Reverse();
        foreach (int editIndex in editIndexes)
        {
            GetNameEdits().RemoveAt(editIndex);
        }

        // Each position is applied to sortedIndexes as earlier iterations have already shrunk it.
        // For every position to still name its intended slot, the positions need to come highest
        // first.
        foreach (int position in removedPositions)
        {
            fileIndex = (int)GetSortedIndexes()[position];
            GetSortedIndexes().RemoveAt(position);
            // After each removal, every file index above the removed one drops by one, so
            // sortedIndexes stays aligned with the shortened files list.
            ShiftIndexesAfterRemoval(fileIndex);
        }
    }

    /// <summary>
    /// Decrease every sorted index above a removed one.
    /// </summary>
    /// <param name="removedIndex">Removed file index.</param>
    public void ShiftIndexesAfterRemoval(int removedIndex)
    {
        // For example, after file 2 is removed, [3,0,4,1] becomes [2,0,3,1]. Values equal to or
        // below removedIndex are unchanged.
        for (int i = 0; i < GetSortedIndexes().Count; i++)
        {
            if ((int)GetSortedIndexes()[i] > removedIndex)
                GetSortedIndexes()[i] = (int)GetSortedIndexes()[i] - 1;
        }
    }
    #endregion

    #region Preview and rename
    /// <summary>
    /// Open the tag file of an entry once, removing the tag types it shouldn't keep.
    /// </summary>
    private void OpenTagFile(ref TagLib.File tagFile, AudioFile entry)
    {
        // The file is opened only on first use for an entry, so several tag changes share one
        // TagLib.File and ApplyRenames saves it once. The path comes from the target entry, which
        // by this point names the file at its new location.
        if (tagFile == null)
        {
            tagFile = TagLib.File.Create(entry.FullPath());
            // An entry with no tag types has every tag stripped. Otherwise, the XOR selects the
            // types found on disk or listed by the entry, but not both, and passes them to
            // RemoveTags. For example, disk Id3v1|Id3v2 with entry Id3v2 gives Id3v1, which is
            // removed.
            if (entry.TagTypes() == TagLib.TagTypes.None)
                tagFile.RemoveTags(TagLib.TagTypes.AllTags);
            if (tagFile.TagTypesOnDisk != entry.TagTypes())
                tagFile.RemoveTags(tagFile.TagTypesOnDisk ^ entry.TagTypes());
        }
    }

    /// <summary>
    /// Write the new names, dates, attributes and tags to disk.
    /// </summary>
    /// <param name="runActions">True to run the actions first; false to restore a stored snapshot.</param>
    /// <param name="targetFiles">Target entries when restoring a snapshot.</param>
    /// <param name="redo">True to use the second state of the snapshot.</param>
    /// <param name="worker">Worker that reports the progress.</param>
    /// <returns>True.</returns>
    public bool ApplyRenames(bool runActions, ArrayList targetFiles, bool redo, BackgroundWorker worker)
    {
        TagLib.File tagFile = null;
        AudioFile current = null;
        int index = 0;
        string temporaryPath;

        // There are two sources for the target state. When running actions, RunActions fills
        // originalFiles with the computed clones. Otherwise a snapshot is restored: targetFiles
        // becomes the target state, and snapshot slot 1 (redo) or slot 0 becomes the entries
        // compared against.
        if (runActions)
        {
            RunActions();
        }
        else
        {
            SetOriginalFiles(CloneFileEntries(targetFiles));
            // selectedIndex must name an existing snapshot or the indexer throws. Every snapshot
            // list is cloned, so clearing edit rows later in this method doesn't change the stored
            // snapshot.
            ArrayList[] snapshot = (ArrayList[])GetPendingChanges()[GetSelectedIndex()];
            SetFiles(CloneFileEntries(snapshot[redo ? 1 : 0]));
            SetSortedIndexes((ArrayList)snapshot[2].Clone());
            SetNameEdits(CloneRowArrays(snapshot[3]));
        }

        // originalFiles and files are walked with one shared position, so they must have the same
        // length and order. Every path through the loop body advances index exactly once, either
        // at the bottom or before a continue.
        foreach (AudioFile target in GetOriginalFiles())
        {
            if (worker.CancellationPending)
                break;

            // Progress is the share of entries started so far. For example, index 3 of 12 reports
            // 25.
            worker.ReportProgress((int)((double)index / (double)GetOriginalFiles().Count * 100d));
            current = (AudioFile)GetFiles()[index];
            string[] edit = (string[])GetNameEdits()[index];

            if (runActions)
            {
                // Only during an action run are the manual edits applied on top of the computed
                // target. Folder and name together give a new full path, folder alone keeps the
                // display name, and name alone keeps the folder. For example, edit[1] "D:\x\" and
                // edit[0] "b.mp3" pass "D:\x\b.mp3".
                if (edit[1].Length != 0 && edit[0].Length != 0)
                    target.TrySetFromPath(edit[1] + edit[0]);
                else if (edit[1].Length != 0)
                    target.TrySetFromPath(edit[1] + target.DisplayName());
                else if (edit[0].Length != 0)
                    target.TrySetFromPath(target.Directory() + edit[0]);
            }

            // A target folder that differs from the current one is created first. If that fails,
            // the error is logged, the target is reset to the current path, the message is added
            // to the entry's AlbumArtist text, and the rest of this entry is skipped.
            if (target.Directory().CompareTo(current.Directory()) != 0)
            {
                try
                {
                    Directory.CreateDirectory(target.Directory());
                }
                catch (Exception ex)
                {
                    LogError(ex.ToString());
                    target.TrySetFromPath(current.FullPath());
                    target.AlbumArtist(target.AlbumArtist() + ex.Message + ResourceStrings.Get(-959907081));
                    // The reset target replaces the entry in files, so the list describes where
                    // the file still is.
                    GetFiles()[index] = target;
                    index++;
                    continue;
                }
            }

            // The entry is moved when either the display name or the folder differs. CompareTo is
            // case-sensitive, so a change of case alone also counts as a difference.
            if (target.DisplayName().CompareTo(current.DisplayName()) != 0 || target.Directory().CompareTo(current.Directory()) != 0)
            {
                try
                {
                    if (target.Status() == CommonTypes.ItemType.Folder)
                    {
                        // Comparing the lower-cased full paths separates a case-only change from a
                        // real move.
                        if (current.FullPath().ToLower().CompareTo(target.FullPath().ToLower()) == 0)
                        {
                            // A change of case only needs a move through a temporary name.
                            temporaryPath = target.FullPath() + ResourceStrings.Get(-959952549);
                            Directory.Move(current.FullPath(), temporaryPath);
                            Directory.Move(temporaryPath, target.FullPath());
                        }
                        else
                        {
                            Directory.Move(current.FullPath(), target.FullPath());
                        }
                    }
                    else
                    {
                        // Files are moved in one step. File.Move throws if another file already
                        // has the target path, and that error goes to the catch below.
                        File.Move(current.FullPath(), target.FullPath());
                    }
                }
                catch (Exception ex)
                {
                    // A failed move resets the target to the current path, so files still
                    // describes the real file. The message is recorded, and the attribute,
                    // timestamp and tag steps are skipped for this entry.
                    LogError(ex.ToString());
                    target.TrySetFromPath(current.FullPath());
                    target.AlbumArtist(target.AlbumArtist() + ex.Message + ResourceStrings.Get(-959907081));
                    GetFiles()[index] = target;
                    index++;
                    continue;
                }
            }

            // Attributes are written only for files, so a folder whose attributes differ is left
            // unchanged. Failures here and in the three timestamp steps are logged and added to
            // the entry's messages, but the later steps still run.
            if (target.Attributes() != current.Attributes())
            {
                try
                {
                    if (target.Status() != CommonTypes.ItemType.Folder)
                        File.SetAttributes(target.FullPath(), target.Attributes());
                }
                catch (Exception ex)
                {
                    LogError(ex.ToString());
                    target.AlbumArtist(target.AlbumArtist() + ex.Message + ResourceStrings.Get(-959907081));
                }
            }

            // The creation, access and write times each use the File or Directory setter,
            // depending on whether the entry is a folder.
            if (target.Created() != current.Created())
            {
                try
                {
                    if (target.Status() != CommonTypes.ItemType.Folder)
                        File.SetCreationTime(target.FullPath(), target.Created());
                    else
                        Directory.SetCreationTime(target.FullPath(), target.Created());
                }
                catch (Exception ex)
                {
                    LogError(ex.ToString());
                    target.AlbumArtist(target.AlbumArtist() + ex.Message + ResourceStrings.Get(-959907081));
                }
            }

            if (target.Accessed() != current.Accessed())
            {
                try
                {
                    if (target.Status() != CommonTypes.ItemType.Folder)
                        File.SetLastAccessTime(target.FullPath(), target.Accessed());
                    else
                        Directory.SetLastAccessTime(target.FullPath(), target.Accessed());
                }
                catch (Exception ex)
                {
                    LogError(ex.ToString());
                    target.AlbumArtist(target.AlbumArtist() + ex.Message + ResourceStrings.Get(-959907081));
                }
            }

            if (target.Modified() != current.Modified())
            {
                try
                {
                    if (target.Status() != CommonTypes.ItemType.Folder)
                        File.SetLastWriteTime(target.FullPath(), target.Modified());
                    else
                        Directory.SetLastWriteTime(target.FullPath(), target.Modified());
                }
                catch (Exception ex)
                {
                    LogError(ex.ToString());
                    target.AlbumArtist(target.AlbumArtist() + ex.Message + ResourceStrings.Get(-959907081));
                }
            }

            // Each changed field opens the tag file lazily through OpenTagFile, so an entry with
            // no tag changes never opens one. The fields map to tags as follows: Composers to
            // AlbumArtists and Artists, Grouping to Album, Conductor to Title, Lyrics to Comment,
            // Performers to Genres, Popularity to Track and Priority to Year.
            try
            {
                // When the wanted tag types differ, OpenTagFile strips the unwanted ones. GetTag
                // with create set to true then adds an ID3v1 or ID3v2 tag that the entry lists but
                // the file lacks.
                if (target.TagTypes() != current.TagTypes())
                {
                    OpenTagFile(ref tagFile, target);
                    if ((target.TagTypes() & TagLib.TagTypes.Id3v1) == TagLib.TagTypes.Id3v1)
                        tagFile.GetTag(TagLib.TagTypes.Id3v1, true);
                    if ((target.TagTypes() & TagLib.TagTypes.Id3v2) == TagLib.TagTypes.Id3v2)
                        tagFile.GetTag(TagLib.TagTypes.Id3v2, true);
                }
                // Only element 0 is compared. When it differs, the whole Composers array is
                // written to both tags. An empty array throws here, and the outer catch logs it.
                if (target.Composers()[0].CompareTo(current.Composers()[0]) != 0)
                {
                    OpenTagFile(ref tagFile, target);
                    tagFile.Tag.AlbumArtists = target.Composers();
                    tagFile.Tag.Artists = target.Composers();
                }
                if (target.Grouping().CompareTo(current.Grouping()) != 0)
                {
                    OpenTagFile(ref tagFile, target);
                    tagFile.Tag.Album = target.Grouping();
                }
                if (target.Conductor().CompareTo(current.Conductor()) != 0)
                {
                    OpenTagFile(ref tagFile, target);
                    tagFile.Tag.Title = target.Conductor();
                }
                if (target.Lyrics().CompareTo(current.Lyrics()) != 0)
                {
                    OpenTagFile(ref tagFile, target);
                    tagFile.Tag.Comment = target.Lyrics();
                }
                if (target.Performers()[0].CompareTo(current.Performers()[0]) != 0)
                {
                    OpenTagFile(ref tagFile, target);
                    tagFile.Tag.Genres = target.Performers();
                }
                if (target.Popularity() != current.Popularity())
                {
                    OpenTagFile(ref tagFile, target);
                    // Popularity and Priority are cast to uint, so a negative value wraps around.
                    // For example, -1 becomes 4294967295.
                    tagFile.Tag.Track = (uint)target.Popularity();
                }
                if (target.Priority() != current.Priority())
                {
                    OpenTagFile(ref tagFile, target);
                    tagFile.Tag.Year = (uint)target.Priority();
                }

                // One Save writes all of this entry's tag changes. A save failure is logged and
                // added to the entry's messages, while other tag errors are only logged by the
                // outer catch.
                if (tagFile != null)
                {
                    try
                    {
                        tagFile.Save();
                    }
                    catch (Exception ex)
                    {
                        LogError(ex.ToString());
                        target.AlbumArtist(target.AlbumArtist() + ex.Message + ResourceStrings.Get(-959907081));
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex.ToString());
            }
            finally
            {
                // Cleared after every entry, whether or not it succeeded, so OpenTagFile opens the
                // next entry's own file.
                tagFile = null;
            }

            // Replaces the entry in files with the target, which now describes the file on disk.
            GetFiles()[index] = target;

            // Without a valid license, each entry in an action run uses up one trial and saves
            // Config. When the count reaches 0, the expired flag is saved, a message is shown and
            // the worker is asked to cancel, which ends the loop at the next entry's check. For
            // example, with 2 trials left and 5 entries, the third entry is never processed.
            if (!CheckLicense())
            {
                if (runActions)
                    SelectConfigIndex(GetTrialCount() - 1);

                if (GetTrialCount() == 0)
                {
                    GetConfig().SetHasExpired(true);
                    ApplyConfigPath(GetConfig().GetConfigFilename());
                    XtraMessageBox.Show(ResourceStrings.Get(-959928988) + GetConfig().GetProgramName() + ResourceStrings.Get(-959952465), GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (worker.IsBusy)
                        worker.CancelAsync();
                }
            }

            // Edit rows are cleared after action runs and after restores with redo false, but left
            // as they are after a redo restore. When restoring, the rows are clones, so the
            // snapshot keeps its values.
            if (runActions || !redo)
            {
                edit[0] = string.Empty;
                edit[1] = string.Empty;
            }
            index++;
        }
        // Returns true even when some entries failed. Per-entry problems are reported only through
        // each entry's message text and the log.
        return true;
    }

    /// <summary>
    /// Run the enabled actions over every file, in sorted order, to compute the new state.
    /// </summary>
    /// <returns>True, if the last applied action reported a failure.</returns>
    public bool RunActions()
    {
        string message = string.Empty;
        ArrayList folderCaches = new ArrayList();
        CommonTypes.ApplyResult result;
        int numberingIndex;
        int processed = 0;
        int count = 0;
        int position = -1;
        FolderCountCache folderCache = null;
        bool failed = false;
        string[] row = null;
        AudioFile entry = null;
        // Reset so that tag actions can prompt again in this run. This method never sets
        // PromptShown to true itself.
        PromptShown = false;
        bool done = false;
        bool retried = false;
        RetryPending = false;

        // The loop runs once, or twice if RetryPending is true after the first pass. The retried
        // flag prevents a third pass even if RetryPending stays set.
        while (!done)
        {
            done = true;
            // A pass after the media info was read starts the counts over.
            processed = 0; count = 0; position = -1; row = null; folderCaches = new ArrayList();
            if (GetFiles().Count != 0)
            {
                // Each pass starts from fresh clones of files, so a second pass replaces the first
                // pass's results instead of applying the actions twice.
                SetOriginalFiles(CloneFileEntries(GetFiles()));

                // In command-line mode, a SelectionDialog with the same arguments as the tag
                // prompt below is shown once per pass, before any entry is processed.
                if (GetConfig().GetCommandLineMode())
                {
                    SelectionDialog dialog = new SelectionDialog(this, 7, false, null, false, null, string.Empty, string.Empty, string.Empty);
                    dialog.ShowDialog();
                    dialog.Dispose();
                }

                // Entries are visited in display order but read from originalFiles by file index,
                // so order-dependent actions such as numbering follow the order the user sees.
                // processed counts the entries visited and is passed to every action.
                foreach (int fileIndex in GetSortedIndexes())
                {
                    entry = (AudioFile)GetOriginalFiles()[fileIndex];
                    // For each entry, the protection flag and message text are reset.
                    // numberingIndex counts the NumberingRule actions met so far for this entry,
                    // so the k-th NumberingRule in the list always uses the k-th FolderCountCache.
                    entry.IsProtected(false);
                    entry.AlbumArtist(string.Empty);
                    numberingIndex = 0;

                    foreach (OptionsBase action in GetActions())
                    {
                        if (!action.IsEnabled())
                            continue;

                        message = string.Empty;

                        // While PromptShown is false, every tag-update, tag-removal or tag-mapping
                        // action on an entry that isn't read-only opens the dialog. This can
                        // happen once per such action and entry.
                        if (!PromptShown && !entry.IsReadOnly())
                        {
                            if (action.GetType() == typeof(TagUpdateSettings) || action.GetType() == typeof(TagRemovalSettings) || action.GetType() == typeof(TagMappingSettings))
                            {
                                SelectionDialog prompt = new SelectionDialog(this, 7, false, null, false, null, string.Empty, string.Empty, string.Empty);
                                prompt.ShowDialog();
                                prompt.Dispose();
                            }
                        }

                        if (action.GetType() == typeof(NumberingRule))
                        {
                            NumberingRule numbering = (NumberingRule)action;
                            // The first entry to reach the k-th NumberingRule creates that rule's
                            // cache. It is seeded with a count: when GetIsEnabled is true, the
                            // number of files in the entry's folder (or inside it, for a folder
                            // entry); otherwise the total number of entries. Position starts at
                            // -1.
                            if (folderCaches.Count < numberingIndex + 1)
                            {
                                int fileCount = -1;
                                string fullPath = entry.FullPath();
                                if (numbering.GetIsEnabled())
                                {
                                    try
                                    {
                                        // GetUpperBound + 1 turns the last array index into a
                                        // count. For example, 12 files give 11 + 1 = 12, and an
                                        // empty folder gives -1 + 1 = 0. If listing fails, the
                                        // count stays -1.
                                        if (entry.Status() != CommonTypes.ItemType.Folder)
                                            fileCount = Directory.GetFiles(entry.Directory()).GetUpperBound(0) + 1;
                                        else
                                            fileCount = Directory.GetFiles(fullPath).GetUpperBound(0) + 1;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    fileCount = GetOriginalFiles().Count;
                                }

                                count = fileCount;
                                position = -1;
                                folderCache = new FolderCountCache();
                                folderCache.AddEntry(entry.Directory(), numbering.GetIsEnabled(), count, position);
                                folderCaches.Add(folderCache);
                            }
                            else
                            {
                                // Later entries take position and count from this rule's cache for
                                // their folder. GetFileCount also receives the entry and the total
                                // entry count.
                                folderCache = (FolderCountCache)folderCaches[numberingIndex];
                                int[] state = folderCache.GetFileCount(entry.Directory(), numbering.GetIsEnabled(), entry, GetOriginalFiles().Count);
                                position = state[0];
                                count = state[1];
                            }
                        }

                        // count, position, row and message are passed by reference so that the
                        // action can update them. message is cleared before each action and then
                        // added to the entry's text. row is reset only at the start of a pass, so
                        // it carries over across actions and entries.
                        result = action.Apply(entry, processed, GetConfig().GetCommandLineMode(), ref count, ref position, ref row, ref message, this);

                        // After a NumberingRule runs, its updated count and position are stored
                        // under the entry's folder, and numberingIndex moves on to the next rule's
                        // cache.
                        if (action.GetType() == typeof(NumberingRule))
                        {
                            folderCache = (FolderCountCache)folderCaches[numberingIndex];
                            folderCache.UpdateEntry(entry.Directory(), ((NumberingRule)action).GetIsEnabled(), count, position);
                            numberingIndex++;
                        }

                        // failed tracks only the latest Failed or Changed result: Failed sets it
                        // and marks the entry protected, a later Changed on any entry clears it,
                        // and other results leave it as it was. The entry stays protected even
                        // after the flag is cleared.
                        if (result == CommonTypes.ApplyResult.Failed)
                        {
                            failed = true;
                            entry.IsProtected(true);
                        }
                        if (result == CommonTypes.ApplyResult.Changed)
                            failed = false;

                        entry.AlbumArtist(entry.AlbumArtist() + message);
                    }
                    processed++;
                }
            }

            // Only the end of the first pass can trigger a repeat.
            if (RetryPending && !retried)
            {
                done = false;
                retried = true;
            }
        }
        // The result reflects the last Failed or Changed result of the final pass, not whether any
        // entry failed.
        return failed;
    }
    #endregion

    #region System integration
    /// <summary>
    /// Start the helper process with the shell context file.
    /// </summary>
    /// <param name="enable">Selects which of the two argument formats is used.</param>
    public void RestartApplication(bool enable)
    {
        string arguments = string.Empty;
        ProcessStartInfo startInfo = null;

        // The flag only chooses between two argument format strings, each filled with the shell
        // context file name.
        if (enable)
            arguments = string.Format(ResourceStrings.Get(-959952385), GetConfig().GetShellContextFilename());
        else
            arguments = string.Format(ResourceStrings.Get(-959952448), GetConfig().GetShellContextFilename());

        try
        {
            // The executable and both verbs are resource strings, and the verb depends on whether
            // the system is Vista or later. Any failure to start the process is swallowed, so the
            // caller gets no indication.
            startInfo = new ProcessStartInfo(ResourceStrings.Get(-959952418), arguments);
            if (IsWindowsVistaOrLater())
                startInfo.Verb = ResourceStrings.Get(-959951317);
            else
                startInfo.Verb = ResourceStrings.Get(-959951297);
            Process.Start(startInfo);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Check whether the system is Windows Vista or later.
    /// </summary>
    /// <returns>True, if it is.</returns>
    public static bool IsWindowsVistaOrLater()
    {
        // True for the Windows NT family with major version 6 or higher. For example, version 6.0
        // and 6.1 both pass, and 5.1 does not.
        return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6;
    }
    #endregion

    #region Command line
    /// <summary>
    /// Read the value token of a command line switch.
    /// </summary>
    /// <returns>True, if a non-empty value is available.</returns>
    private static bool ReadArgumentValue(string[] tokens, int index, ref string value)
    {
        // Returns false when index is past the last token. Otherwise the token, with every
        // occurrence of a resource string removed, overwrites value, and the result is true only
        // if something is left.
        if (index > tokens.GetUpperBound(0))
            return false;

        if (tokens[index] != null)
        {
            try
            {
                // value is a ref parameter shared across switches in ParseCommandLine. It is
                // assigned here only when the token exists.
                value = tokens[index].Replace(ResourceStrings.Get(-959915539), string.Empty);
            }
            catch (Exception)
            {
                value = string.Empty;
            }
        }
        return value != null && value.Length != 0;
    }

    /// <summary>
    /// Parse the command line and, unless told otherwise, run the renaming unattended.
    /// </summary>
    /// <param name="commandLine">Command line text.</param>
    /// <returns>True, if the command line asked to keep the interface open.</returns>
    public bool ParseCommandLine(string commandLine)
    {
        string argument = string.Empty;
        string value = string.Empty;
        string[] switches = null;
        string[] tokens = null;
        bool keepInterface = false;
        RegistrationDialog licenseForm;

        // Before parsing, a run with no valid license and no trials left is marked expired and
        // saved, and the registration dialog opens. Cancel ends the process; any other answer
        // returns false without reading the switches.
        if (!CheckLicense() && GetTrialCount() == 0)
        {
            GetConfig().SetHasExpired(true);
            ApplyConfigPath(GetConfig().GetConfigFilename());
            licenseForm = new RegistrationDialog(this);
            if (licenseForm.ShowDialog() == DialogResult.Cancel)
                Environment.Exit(0);
            licenseForm.Dispose();
            return false;
        }

        try
        {
            // Switches are the pieces between '/' characters, and element 0 (the text before the
            // first '/') is never read as a switch. The catch is reached only when commandLine is
            // null.
            switches = commandLine.Split('/');
        }
        catch (Exception)
        {
            XtraMessageBox.Show(ResourceStrings.Get(-959951356), GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        // Defaults before any switch: the status window is hidden and error messages are on. The
        // switches can only turn each setting the other way.
        GetConfig().SetShowStatusWindow(false);
        GetConfig().SetShowErrorMessages(true);

        int valueIndex = 0;
        for (int i = 1; i <= switches.GetUpperBound(0); i++)
        {
            // Each switch gets a resource-string prefix, passes through ReplaceSpacesOutsideQuotes
            // and is split on '§', with empty pieces dropped. Token 0 is the key and token 1 the
            // value that ReadArgumentValue reads.
            argument = string.Concat(ResourceStrings.Get(-959915115), switches[i].Trim());
            argument = CommonTypes.ReplaceSpacesOutsideQuotes(argument);
            tokens = argument.Split(new char[] { '§' }, StringSplitOptions.RemoveEmptyEntries);
            valueIndex = 1;

            if (tokens == null || tokens.GetUpperBound(0) == -1)
                continue;

            // Keys are compared exactly, so case matters. Unknown keys are ignored without a
            // message.
            string key = tokens[0];
            if (key == ResourceStrings.Get(-959951238))
            {
                GetConfig().SetShowStatusWindow(true);
            }
            else if (key == ResourceStrings.Get(-959951288))
            {
                GetConfig().SetShowErrorMessages(false);
            }
            else if (key == ResourceStrings.Get(-959951272))
            {
                // Switch order matters here: the path switches read this flag when they run, so it
                // affects only paths given after it. The same holds for the add-folders switch
                // below.
                GetConfig().SetScanSubfolders(true);
            }
            else if (key == ResourceStrings.Get(-959951182))
            {
                GetConfig().SetAddFolders(true);
            }
            else if (key == ResourceStrings.Get(-959951232))
            {
                try
                {
                    // Each non-empty clipboard line is treated as a '|'-separated path list. Any
                    // exception while reading or adding is ignored.
                    string clipboardText = Clipboard.GetText();
                    string[] lines = clipboardText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string line in lines)
                    {
                        AddPathList(line, GetConfig().GetScanSubfolders());
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (key == ResourceStrings.Get(-959951201))
            {
                // LoadPreset clears the action list. A preset switch therefore discards actions
                // from earlier action switches, while later action switches add to the preset's
                // actions.
                if (ReadArgumentValue(tokens, valueIndex, ref value))
                    LoadPreset(value);
            }
            else if (key == ResourceStrings.Get(-959951136))
            {
                if (ReadArgumentValue(tokens, valueIndex, ref value))
                    AddPathList(value, GetConfig().GetScanSubfolders());
            }
            else if (key == ResourceStrings.Get(-959951116))
            {
                if (ReadArgumentValue(tokens, valueIndex, ref value))
                    AddPipeSeparatedPaths(value);
            }
            else if (key == ResourceStrings.Get(-959951112))
            {
                if (ReadArgumentValue(tokens, valueIndex, ref value))
                    LoadPathListFiles(value);
            }
            else if (key == ResourceStrings.Get(-959951160))
            {
                // The action switch rebuilds the raw switch text, not the processed tokens, with
                // the prefix and a trailing separator. ImportActions then applies
                // ReplaceSpacesOutsideQuotes to it.
                value = string.Concat(ResourceStrings.Get(-959915115), switches[i], ResourceStrings.Get(-959907081));
                if (value.Length != 0)
                    ImportActions(value);
            }
            else if (key == ResourceStrings.Get(-959951142))
            {
                keepInterface = true;
            }
            else if (key == ResourceStrings.Get(-959951058) || key == ResourceStrings.Get(-959951051))
            {
                // Either of these two keys only shows an information message and changes nothing.
                XtraMessageBox.Show(ResourceStrings.Get(-959951047), GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        // Without the keep-interface switch the run is unattended. Command-line mode is set, and a
        // missing file list or action list ends it with false, with a message only if error
        // messages are on.
        if (!keepInterface)
        {
            GetConfig().SetCommandLineMode(true);

            if (GetFiles().Count == 0)
            {
                if (GetConfig().GetShowErrorMessages())
                    XtraMessageBox.Show(ResourceStrings.Get(-959950872), GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (GetActions().Count == 0)
            {
                if (GetConfig().GetShowErrorMessages())
                    XtraMessageBox.Show(ResourceStrings.Get(-959951852), GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (!CheckLicense())
            {
                // The reminder shows the remaining trial count before the work starts. It is
                // informational only, and the run continues after it.
                string trialMessage = string.Concat(ResourceStrings.Get(-959928988), GetConfig().GetProgramName(), ResourceStrings.Get(-959929024), GetTrialCount().ToString(), ResourceStrings.Get(-959928915));
                XtraMessageBox.Show(trialMessage, GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // When the status switch wasn't given, the progress dialog is still shown modally, but
            // it is minimized and kept out of the taskbar.
            SelectionDialog progressDialog = new SelectionDialog(this, 0, true, null, true, null, string.Empty, string.Empty, string.Empty);
            if (!GetConfig().GetShowStatusWindow())
            {
                progressDialog.WindowState = FormWindowState.Minimized;
                progressDialog.ShowInTaskbar = false;
            }
            progressDialog.ShowDialog();
            progressDialog.Dispose();

            string[] reportRow = null;
            // After the dialog closes, each entry with message text becomes a report row of its
            // path and the message, trimmed of spaces, CR and LF. The report appears only when
            // error messages are on and there is at least one row.
            SetReportEntries(new ArrayList());
            foreach (AudioFile entry in GetFiles())
            {
                if (entry.AlbumArtist().Length != 0)
                {
                    reportRow = new string[2];
                    reportRow[0] = entry.FullPath();
                    reportRow[1] = entry.AlbumArtist().Trim(new char[] { ' ', '\r', '\n' });
                    GetReportEntries().Add(reportRow);
                }
            }

            if (GetConfig().GetShowErrorMessages())
                ShowReport();
        }
        // A false result therefore means either an early exit or a finished unattended run. true
        // means the interface should stay open.
        return keepInterface;
    }
    #endregion

    #region File list management
    /// <summary>
    /// Check whether a path is already in the file list.
    /// </summary>
    /// <param name="path">Path to look for.</param>
    /// <returns>True, if it is.</returns>
    public bool ContainsPath(string path)
    {
        foreach (AudioFile entry in GetFiles())
        {
            // An exact, case-sensitive comparison of full paths. The same path typed in a
            // different case counts as a new entry.
            if (entry.FullPath().CompareTo(path) == 0)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Get the index of a path in the file list.
    /// </summary>
    /// <param name="path">Path to look for.</param>
    /// <returns>The index, or -1 when it wasn't found.</returns>
    public int IndexOfFile(string path)
    {
        // A linear scan that returns the first position whose full path matches exactly. SortFiles
        // relies on it to map sorted clones back to file indexes.
        int index = 0;
        foreach (AudioFile entry in GetFiles())
        {
            if (entry.FullPath().CompareTo(path) == 0)
                return index;
            index++;
        }
        return -1;
    }

    /// <summary>
    /// Get the index of a path in the original file list.
    /// </summary>
    /// <param name="path">Path to look for.</param>
    /// <returns>The index, or -1 when it wasn't found.</returns>
    public int IndexOfSourceFile(string path)
    {
        // The same scan over originalFiles, whose positions match files when RunActions has just
        // built the list.
        int index = 0;
        foreach (AudioFile entry in GetOriginalFiles())
        {
            if (entry.FullPath().CompareTo(path) == 0)
                return index;
            index++;
        }
        return -1;
    }

    /// <summary>
    /// Add a file, or a folder with its contents.
    /// </summary>
    /// <param name="path">File or folder path.</param>
    /// <returns>True.</returns>
    public bool AddPath(string path)
    {
        // Anything that isn't an existing folder goes to AddFileEntry, which rejects missing
        // paths. A folder is added as an entry only with the add-folders setting, but its contents
        // are always scanned, recursively if the subfolder setting is on. The result is true in
        // every case.
        if (!Directory.Exists(path))
        {
            AddFileEntry(path);
        }
        else
        {
            if (GetConfig().GetAddFolders())
                AddFileEntry(path);
            AddFilesFromFolder(path, GetConfig().GetScanSubfolders(), null);
        }
        return true;
    }

    /// <summary>
    /// Add the files, and optionally the folders, found in a folder.
    /// </summary>
    /// <param name="folder">Folder path.</param>
    /// <param name="recursive">True to scan subfolders.</param>
    /// <param name="worker">Worker that reports the progress, or null.</param>
    /// <returns>The result of the last addition, false on error.</returns>
    public bool AddFilesFromFolder(string folder, bool recursive, BackgroundWorker worker)
    {
        bool result = false;
        SearchOption option;
        int processed = 0;
        int last = 0;

        if (recursive)
            option = SearchOption.AllDirectories;
        else
            option = SearchOption.TopDirectoryOnly;

        try
        {
            processed = 0;
            // The folder is listed twice: once to get the last index for progress and once to
            // iterate. For example, 5 files give last = 4 and progress reports of 0, 25, 50, 75
            // and 100. Math.Max stops a single file from dividing by zero.
            last = Directory.GetFiles(folder, ResourceStrings.Get(-959951657), option).GetUpperBound(0);
            foreach (string file in Directory.GetFiles(folder, ResourceStrings.Get(-959951657), option))
            {
                if (worker != null)
                {
                    if (worker.CancellationPending)
                        break;
                    worker.ReportProgress((int)((double)processed / (double)Math.Max(last, 1) * 100d));
                }
                result = AddFileEntry(file);
                processed++;
            }

            // Subfolders are added only with the add-folders setting. They come after the files,
            // and progress starts again from 0.
            if (GetConfig().GetAddFolders())
            {
                processed = 0;
                last = Directory.GetDirectories(folder, ResourceStrings.Get(-959951657), option).GetUpperBound(0);
                foreach (string subfolder in Directory.GetDirectories(folder, ResourceStrings.Get(-959951657), option))
                {
                    if (worker != null)
                    {
                        if (worker.CancellationPending)
                            break;
                        worker.ReportProgress((int)((double)processed / (double)Math.Max(last, 1) * 100d));
                    }
                    result = AddFileEntry(subfolder);
                    processed++;
                }
            }
        }
        catch (Exception)
        {
            // Any error returns false, and entries added before it stay in the lists. A recursive
            // listing that hits an unreadable folder throws before any of that listing's items are
            // added.
            return false;
        }
        return result;
    }

    /// <summary>
    /// Add the subfolders of a folder.
    /// </summary>
    /// <param name="folder">Folder path.</param>
    /// <param name="recursive">True to scan subfolders.</param>
    /// <returns>The result of the last addition, false on error.</returns>
    public bool AddSubfolders(string folder, bool recursive)
    {
        bool result = false;
        SearchOption option;

        if (recursive)
            option = SearchOption.AllDirectories;
        else
            option = SearchOption.TopDirectoryOnly;

        try
        {
            // Adds subfolders whatever the add-folders setting says. AddFileEntry still skips
            // drive roots and paths already listed.
            foreach (string subfolder in Directory.GetDirectories(folder, ResourceStrings.Get(-959951657), option))
            {
                result = AddFileEntry(subfolder);
            }
        }
        catch (Exception)
        {
            return false;
        }
        return result;
    }

    /// <summary>
    /// Add the files, and optionally the folders, that match a pattern.
    /// </summary>
    /// <param name="folder">Folder path.</param>
    /// <param name="pattern">Search pattern.</param>
    /// <param name="recursive">True to scan subfolders.</param>
    /// <returns>The result of the last addition.</returns>
    public bool AddMatchingFiles(string folder, string pattern, bool recursive)
    {
        bool result = false;
        SearchOption option;

        if (recursive)
            option = SearchOption.AllDirectories;
        else
            option = SearchOption.TopDirectoryOnly;

        try
        {
            // pattern follows Directory.GetFiles wildcard rules and is also applied to folders
            // when the add-folders setting is on. Errors are swallowed, and the result of the last
            // addition before the error is returned.
            foreach (string file in Directory.GetFiles(folder, pattern, option))
            {
                result = AddFileEntry(file);
            }
            if (GetConfig().GetAddFolders())
            {
                foreach (string subfolder in Directory.GetDirectories(folder, pattern, option))
                {
                    result = AddFileEntry(subfolder);
                }
            }
        }
        catch (Exception)
        {
        }
        return result;
    }

    /// <summary>
    /// Add a set of paths.
    /// </summary>
    /// <param name="paths">Paths to be added.</param>
    /// <returns>False.</returns>
    public bool AddPaths(string[] paths)
    {
        bool result = false;
        foreach (string path in paths)
        {
            // Each path goes straight to AddFileEntry, so a folder is added as one entry without
            // its contents being scanned. The result is always false.
            AddFileEntry(path);
        }
        return result;
    }

    /// <summary>
    /// Add a list of paths separated by '|', each a file, a folder or a wildcard pattern.
    /// </summary>
    /// <param name="pathList">Paths separated by '|'.</param>
    /// <param name="recursive">True to scan subfolders.</param>
    /// <returns>The result of the last addition.</returns>
    public bool AddPathList(string pathList, bool recursive)
    {
        bool result = false;
        string path = string.Empty;

        foreach (string item in pathList.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            path = item.Trim();
            // For each item: a '*' makes it a pattern split into folder and file-name parts;
            // otherwise an existing file is added, an existing folder is scanned, and anything
            // else is skipped. For example, "C:\m\*.mp3" searches C:\m for *.mp3. Only '*' marks a
            // pattern.
            if (path.IndexOf('*') != -1)
                result = AddMatchingFiles(Path.GetDirectoryName(path), Path.GetFileName(path), recursive);
            else if (File.Exists(path))
                result = AddFileEntry(path);
            else if (Directory.Exists(path))
                result = AddFilesFromFolder(path, recursive, null);
        }
        return result;
    }

    /// <summary>
    /// Add the paths of several list files separated by '|'.
    /// </summary>
    /// <param name="listFiles">List file paths separated by '|'.</param>
    /// <returns>False.</returns>
    public bool AddPipeSeparatedPaths(string listFiles)
    {
        bool result = false;
        foreach (string item in listFiles.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string listFile = item.Trim();
            // Each list file is read as UTF-8, and every line goes to AddFileEntry, so folders
            // named there aren't scanned. A missing list file throws from the reader to the
            // caller, and the result is always false.
            AddPathsFromListFile(listFile, null);
        }
        return result;
    }

    /// <summary>
    /// Load the paths of several list files separated by '|'.
    /// </summary>
    /// <param name="listFiles">List file paths separated by '|'.</param>
    /// <returns>False.</returns>
    public bool LoadPathListFiles(string listFiles)
    {
        bool result = false;
        foreach (string item in listFiles.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string listFile = item.Trim();
            // Unlike AddPipeSeparatedPaths, each line goes through AddPath, so folders named in
            // the list are scanned and the add-folders setting applies.
            LoadPathsFromFile(listFile);
        }
        return result;
    }

    /// <summary>
    /// Add every path written in a text file, one per line.
    /// </summary>
    /// <param name="listFile">Text file path.</param>
    /// <returns>The result of the last addition.</returns>
    public bool LoadPathsFromFile(string listFile)
    {
        bool result = false;
        string content = string.Empty;

        // Read with Encoding.Default, while AddPathsFromListFile reads UTF-8, so the same list
        // file may decode differently in the two readers. A missing file throws to the caller.
        using (StreamReader reader = new StreamReader(listFile, Encoding.Default))
        {
            content = reader.ReadToEnd();
        }

        // Lines are split on the resource-string separator and aren't trimmed, so surrounding
        // spaces become part of the path and usually make it fail to resolve.
        foreach (string line in content.Split(new string[] { ResourceStrings.Get(-959952106) }, StringSplitOptions.RemoveEmptyEntries))
        {
            result = AddPath(line);
        }
        return result;
    }

    /// <summary>
    /// Add every file entry written in a UTF-8 text file, one per line.
    /// </summary>
    /// <param name="listFile">Text file path.</param>
    /// <param name="worker">Worker that reports the progress, or null.</param>
    /// <returns>The result of the last addition.</returns>
    public bool AddPathsFromListFile(string listFile, BackgroundWorker worker)
    {
        bool result = false;
        string content = string.Empty;
        int last = 0;
        int processed = 0;

        using (StreamReader reader = new StreamReader(listFile, Encoding.UTF8))
        {
            content = reader.ReadToEnd();
        }

        string[] separators = new string[] { ResourceStrings.Get(-959952106) };
        // This uses the same counting scheme as AddFilesFromFolder: last is the upper bound of the
        // non-empty lines, so progress runs from 0 to 100 over them.
        last = content.Split(separators, StringSplitOptions.RemoveEmptyEntries).GetUpperBound(0);
        foreach (string line in content.Split(separators, StringSplitOptions.RemoveEmptyEntries))
        {
            if (worker != null)
            {
                if (worker.CancellationPending)
                    break;
                worker.ReportProgress((int)((double)processed / (double)Math.Max(last, 1) * 100d));
            }
            result = AddFileEntry(line);
            processed++;
        }
        return result;
    }

    /// <summary>
    /// Add a single file or folder entry with its properties.
    /// </summary>
    /// <param name="path">File or folder path.</param>
    /// <returns>True, if it was added or already present.</returns>
    public bool AddFileEntry(string path)
    {
        AudioFile entry = new AudioFile();
        FileInfo info;
        string trimmedPath = string.Empty;

        // Null or empty paths are rejected, and so are paths that are neither a folder nor a file.
        if (path == null || path == string.Empty)
            return false;

        if (Directory.Exists(path))
        {
            entry.Status(CommonTypes.ItemType.Folder);
        }
        else
        {
            if (!File.Exists(path))
                return false;
            entry.Status(CommonTypes.ItemType.File);
        }

        // A path already listed returns true without adding a second entry, so callers can't tell
        // a new entry from an existing one.
        if (ContainsPath(path))
            return true;

        if (entry.Status() == CommonTypes.ItemType.Folder)
        {
            trimmedPath = path;
            // Trailing backslashes are removed before comparing with the path root. For example,
            // "C:\" becomes "C:", which equals its root and is rejected, while "D:\Music\" becomes
            // "D:\Music", whose root is "D:\", so it is kept.
            while (trimmedPath[trimmedPath.Length - 1] == '\\')
            {
                trimmedPath = trimmedPath.Remove(trimmedPath.Length - 1);
            }
            // Drive roots are not added.
            if (trimmedPath.CompareTo(Path.GetPathRoot(trimmedPath)) == 0)
                return false;
        }

        // FileInfo is used for folders as well. For a folder, DirectoryName is the parent and Name
        // is its own name. Length is read only for files, because FileInfo.Length throws for a
        // directory.
        info = new FileInfo(path);
        entry.Directory(info.DirectoryName);
        // Genre holds the last segment of the containing folder, as computed by
        // CommonTypes.GetLastPathSegment.
        entry.Genre(CommonTypes.GetLastPathSegment(entry.Directory()));

        if (entry.Status() != CommonTypes.ItemType.Folder)
        {
            // The extension is stored with a resource-string character removed, and BaseName holds
            // the name without its extension.
            entry.Extension(info.Extension.Replace(ResourceStrings.Get(-959907158), string.Empty));
            entry.BaseName(Path.GetFileNameWithoutExtension(path));
            entry.SortIndex(IconProvider.GetFileIndex(path));
            entry.FileSize(info.Length);
        }
        else
        {
            entry.BaseName(info.Name);
            entry.SortIndex(IconProvider.GetFolderIndex(path));
            entry.FileSize(0L);
        }

        // For rooted paths, Album holds the upper-cased first character and Title holds that
        // drive's volume label. For a UNC path the first character is a backslash, so DriveInfo
        // throws, the catch ignores it and Title stays unset.
        if (Path.IsPathRooted(path))
        {
            entry.Album(path[0].ToString().ToUpper());
            try
            {
                DriveInfo drive = new DriveInfo(entry.Album());
                entry.Title(drive.VolumeLabel);
                drive = null;
            }
            catch (Exception)
            {
            }
        }
        else
        {
            entry.Album(string.Empty);
        }

        // Attributes are read outside the try block, so a failure there reaches the caller.
        // Timestamps are read inside it in order, so an unreadable creation time also leaves the
        // write and access times unset.
        entry.Attributes(info.Attributes);
        try
        {
            entry.Created(info.CreationTime);
            entry.Modified(info.LastWriteTime);
            entry.Accessed(info.LastAccessTime);
        }
        catch (Exception)
        {
        }

        // The entry is appended to files together with an empty edit row and its own index at the
        // end of sortedIndexes, keeping the three lists aligned. A new entry is listed last until
        // SortFiles runs again.
        entry.AlbumArtist(string.Empty);
        GetFiles().Add(entry);
        GetNameEdits().Add(new string[] { string.Empty, string.Empty });
        GetSortedIndexes().Add(GetFiles().Count - 1);
        info = null;
        return true;
    }

    /// <summary>
    /// Show the report of the entries that had messages.
    /// </summary>
    public void ShowReport()
    {
        // A modal ReportForm is shown only when rows exist. A null or empty report list shows
        // nothing.
        if (GetReportEntries() != null && GetReportEntries().Count != 0)
        {
            ReportForm form = new ReportForm(this);
            form.Entries = GetReportEntries();
            form.ShowDialog();
            form.Dispose();
        }
    }
    #endregion

    #region Getters and setters
    /// <summary>
    /// Returns whichever Config object is current. LoadEncryptedConfig and the load failure paths
    /// swap it out, so a reference kept earlier may be stale.
    /// </summary>
    public Config GetConfig()
    {
        return config;
    }

    public void SetConfig(Config config)
    {
        this.config = config;
    }

    public string GetStatusText()
    {
        return statusText;
    }

    public void SetStatusText(string statusText)
    {
        this.statusText = statusText;
    }

    public ArrayList GetSortedIndexes()
    {
        return sortedIndexes;
    }

    public void SetSortedIndexes(ArrayList sortedIndexes)
    {
        this.sortedIndexes = sortedIndexes;
    }

    public ArrayList GetPendingChanges()
    {
        return pendingChanges;
    }

    /// <summary>
    /// Each element must be an ArrayList[] with at least four lists, because ApplyRenames reads
    /// slots 0 to 3 of the snapshot chosen by selectedIndex.
    /// </summary>
    public void SetPendingChanges(ArrayList pendingChanges)
    {
        this.pendingChanges = pendingChanges;
    }

    public ArrayList GetFiles()
    {
        return files;
    }

    /// <summary>
    /// The list setters swap the whole object. Code that fetched the earlier list through a getter
    /// still holds the old one, as happens when ApplyRenames restores a snapshot or RunActions
    /// replaces originalFiles.
    /// </summary>
    public void SetFiles(ArrayList files)
    {
        this.files = files;
    }

    public ArrayList GetOriginalFiles()
    {
        return originalFiles;
    }

    public void SetOriginalFiles(ArrayList originalFiles)
    {
        this.originalFiles = originalFiles;
    }

    public ArrayList GetNameEdits()
    {
        return nameEdits;
    }

    public void SetNameEdits(ArrayList nameEdits)
    {
        this.nameEdits = nameEdits;
    }

    public ArrayList GetActions()
    {
        return actions;
    }

    public void SetActions(ArrayList actions)
    {
        this.actions = actions;
    }

    public ArrayList GetReportEntries()
    {
        return reportEntries;
    }

    public void SetReportEntries(ArrayList reportEntries)
    {
        this.reportEntries = reportEntries;
    }

    public int GetSelectedIndex()
    {
        return selectedIndex;
    }

    /// <summary>
    /// No range check is made here. ApplyRenames indexes pendingChanges with this value when it
    /// restores a snapshot.
    /// </summary>
    public void SetSelectedIndex(int selectedIndex)
    {
        this.selectedIndex = selectedIndex;
    }

    public SearchService GetHistory()
    {
        return history;
    }

    public void SetHistory(SearchService history)
    {
        this.history = history;
    }
    #endregion
}
