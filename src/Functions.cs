/*
 * Two option classes for a batch of per-file steps. One writes tag fields, the base name and the
 * directory of each file from templates that are expanded against a search result chosen once per
 * run; the other strips tag types from files. Each class keeps its settings in two forms: key by
 * key in an INI file named after its type name, and as one '§'-separated string. Both forms encode
 * template text by swapping one resource string for another. Constructors load saved settings at
 * once, ResetDefaults writes the defaults back, and Apply is called once per entry, returning
 * Changed only when it altered a value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Text;
using TagLib;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraBars;

/// <summary>
/// Settings and behavior for the step that fills tag fields, the base name and the directory.
/// SelectedTrack is the one piece of state shared across Apply calls, and neither SaveSettings nor
/// Serialize writes it, so it lasts only as long as this instance.
/// </summary>
public sealed class TagMappingSettings : OptionsBase
{
    #region Variables

    private string _TitleTemplate;
    private string _AlbumTemplate;
    /// <summary>
    /// Set from the dialog on the first entry of a run and reused for every later entry; within
    /// this class only ResetDefaults clears it.
    /// </summary>
    private SearchResult _SelectedTrack;
    private bool _AutoFillEnabled;
    private string _ArtistTemplate;
    private bool _AutoTrackNumbers;
    private CommonTypes.GroupMode _NumberingMode;
    private string _FolderPath;
    private string _FilePath;
    private bool _RemoveId3v1;
    private bool _RemoveId3v2;
    private bool _RemoveApeTags;
    private bool _PreserveExistingCase;
    private bool _TrimWhitespace;
    private bool _OverwriteExisting;
    private string _GenreTemplate;
    private bool _CopyOnSave;
    private string _CommentTemplate;
    private bool _SkipUnchanged;
    private string _LyricsTemplate;

    #endregion

    #region Constructor

    /// <summary>
    /// The order matters: section and type name must be set before LoadSettings, because it opens
    /// the INI file by GetTypeName() and reads every key under GetSection().
    /// </summary>
    public TagMappingSettings(string NewDescription)
        : base()
    {
        SetKind(CommonTypes.EntryKind.TagMapping);
        SetCaption(ResourceStrings.GetString(-959911037));
        SetSection(ResourceStrings.GetString(-959952651));
        SetEnabled(true);
        SetTypeName(NewDescription);

        LoadSettings();
    }

    #endregion

    #region Functions

    /// <summary>
    /// Steps run in a fixed order and some write the same field, so later steps win. Tag steps run
    /// only for temporary entries, while the base-name and directory steps run for any non-folder
    /// entry once a track is selected. Each step compares before writing, so an entry whose values
    /// already match reports Unchanged.
    /// </summary>
    public override CommonTypes.ApplyResult Apply(AudioFile entry, int index, bool isFirst, ref int newIndex, ref int renamedEntries, ref string[] beforeRenaming, ref string errorMessage, AppContext context)
    {
        // Collects the outcome of every step; any single write makes the result Changed.
        bool changed = false;
        bool useTagLib = false;
        // Reused by each template step in turn, so its value is only meaningful right after the
        // expansion that set it.
        string _value = string.Empty;
        ArrayList a;

        // Folders skip every step and fall through to Unchanged.
        if (entry.Status() != CommonTypes.ItemType.Folder)
        {
            try
            {
                if (SelectedTrack == null)
                {
                    if (isFirst == true)
                    {
                        // Only the entry flagged as first opens the dialog, so later entries never
                        // prompt even if no track was picked there.
                        a = ShowSelectionDialog();

                        // An empty result leaves SelectedTrack null. The whole body below is then
                        // skipped and every entry returns Unchanged.
                        if (a.Count > 0)
                        {
                            // Only the first item of the returned list is used; any further items
                            // are ignored.
                            SelectedTrack = (SearchResult)a[0];
                        }
                    }
                }

                // Entries after the first reach this point with the track chosen on the first one.
                if (SelectedTrack != null)
                {
                    // useTagLib starts true for every temporary entry, and only the archive check
                    // below can turn it off, so non-archive temporary entries always go on to the
                    // tag-field steps.
                    if (entry.IsTemporary())
                    {
                        useTagLib = true;

                        if (entry.IsArchive())
                        {
                            // Because && binds tighter than ||, this reads as (RemoveApeTags and
                            // the file has ID3v1) or (RemoveApeTags and the file has ID3v2) or
                            // RemoveId3v1 or RemoveId3v2. For example, with both ID3 flags off and
                            // RemoveApeTags on, an archive entry with no ID3 tags takes the else
                            // branch and skips every tag-field step.
                            if (RemoveApeTags && (entry.TagTypes() & TagTypes.Id3v1) == TagTypes.Id3v1 || (RemoveApeTags && (entry.TagTypes() & TagTypes.Id3v2) == TagTypes.Id3v2 || (RemoveId3v1 || RemoveId3v2)))
                            {
                                //add id3v1
                                if (RemoveId3v1 && (entry.TagTypes() & TagTypes.Id3v1) != TagTypes.Id3v1)
                                {
                                    // OR sets the ID3v1 bit and keeps the other tag types; the
                                    // check above stops this from counting as a change when the
                                    // bit is already set.
                                    entry.TagTypes(entry.TagTypes() | TagTypes.Id3v1);
                                    changed = true;
                                }

                                //add id3v2
                                if (RemoveId3v2 && (entry.TagTypes() & TagTypes.Id3v2) != TagTypes.Id3v2)
                                {
                                    // Runs after the ID3v1 step, so one call can add both bits.
                                    entry.TagTypes(entry.TagTypes() | TagTypes.Id3v2);
                                    changed = true;
                                }
                            }
                            else
                            {
                                useTagLib = false;
                            }
                        }

                        if (useTagLib == true)
                        {
                            // index is the entry's position in the run and picks the edition at
                            // the same position. The Count check skips entries past the end: with
                            // 3 editions, index 3 and above leave Grouping untouched.
                            if (PreserveExistingCase && SelectedTrack.GetEditions() != null && index < SelectedTrack.GetEditions().Count)
                            {
                                // string.CompareTo compares culture-sensitively, and it throws if
                                // Grouping() returns null, which the catch turns into Unchanged.
                                if (entry.Grouping().CompareTo(((Edition)SelectedTrack.GetEditions()[index]).GetName()) != 0)
                                {
                                    entry.Grouping(((Edition)SelectedTrack.GetEditions()[index]).GetName());
                                    changed = true;
                                }
                            }

                            if (OverwriteExisting)
                            {
                                // The template is expanded with this entry, the selected track and
                                // its index, so each file can get its own value.
                                _value = CommonTypes.ExpandSliceTokens(GenreTemplate, entry, SelectedTrack, index, context);
                                // If Performers() returns an empty array, the [0] access throws
                                // and the catch reports Unchanged with the exception message.
                                if (entry.Performers()[0] == null || entry.Performers()[0].CompareTo(_value) != 0)
                                {
                                    // The whole performer list is replaced by one element, so any
                                    // extra performers are dropped.
                                    entry.Performers(new string[] { _value });
                                    changed = true;
                                }
                            }

                            if (CopyOnSave)
                            {
                                // The lyrics written here are overwritten by the rank step further
                                // down when TrimWhitespace is also on.
                                _value = CommonTypes.ExpandSliceTokens(CommentTemplate, entry, SelectedTrack, index, context);
                                if (entry.Lyrics().CompareTo(_value) != 0)
                                {
                                    entry.Lyrics(_value);
                                    changed = true;
                                }
                            }

                            // This step writes the album from LyricsTemplate. Because it runs
                            // after the edition-title step, its value wins when both are enabled.
                            if (SkipUnchanged)
                            {
                                // Expanded per entry like the other templates; the existing
                                // comment above explains why this value wins over the edition
                                // name.
                                _value = CommonTypes.ExpandSliceTokens(LyricsTemplate, entry, SelectedTrack, index, context);
                                if (entry.Grouping().CompareTo(_value) != 0)
                                {
                                    entry.Grouping(_value);
                                    changed = true;
                                }
                            }

                            if (TrimWhitespace)
                            {
                                // The rank goes in as its ToString text, compared and written the
                                // same way as the template values.
                                if (entry.Lyrics().CompareTo(SelectedTrack.GetRank().ToString()) != 0)
                                {
                                    entry.Lyrics(SelectedTrack.GetRank().ToString());
                                    changed = true;
                                }
                            }
                        }
                    }

                    // This step is outside the temporary-entry check, so any non-folder entry gets
                    // its base name rewritten once a track is selected.
                    if (AutoTrackNumbers)
                    {
                        // In Replace mode the name becomes the expanded FolderPath. In any other
                        // mode the expanded FilePath is appended to the current name: base name
                        // "a" with expansion "b" gives "ab", and a second Apply with the same
                        // expansion gives "abb".
                        if (NumberingMode == CommonTypes.GroupMode.Replace)
                        {
                            _value = CommonTypes.ExpandSliceTokens(FolderPath, entry, SelectedTrack, index, context);
                        }
                        else
                        {
                            _value = entry.BaseName() + CommonTypes.ExpandSliceTokens(FilePath, entry, SelectedTrack, index, context);
                        }

                        if (entry.BaseName().CompareTo(_value) != 0)
                        {
                            entry.BaseName(_value);
                            changed = true;
                        }
                    }

                    if (AutoFillEnabled)
                    {
                        // The directory is taken from ArtistTemplate, not from either path
                        // property.
                        _value = CommonTypes.ExpandSliceTokens(ArtistTemplate, entry, SelectedTrack, index, context);
                        if (entry.Directory().CompareTo(_value) != 0)
                        {
                            entry.Directory(_value);
                            changed = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Writes made to the entry before the exception stay on it, yet the result is
                // Unchanged; errorMessage carries the exception text back to the caller.
                errorMessage = ex.Message;
                return CommonTypes.ApplyResult.Unchanged;
            }
        }

        // Unchanged also covers folders and entries where every value already matched, so the caller
        // cannot tell "nothing to do" apart from "not applicable".
        if (changed != true)
            return CommonTypes.ApplyResult.Unchanged;
        return CommonTypes.ApplyResult.Changed;
    }

    /// <summary>
    /// Shows the dialog modally, passing TitleTemplate and AlbumTemplate, and returns its Results
    /// list. Results is read before Dispose, while the dialog still exists.
    /// </summary>
    public ArrayList ShowSelectionDialog()
    {
        ArrayList a = null;

        SelectionDialog _dialog = new SelectionDialog(null, 6, false, null, false, null, string.Empty, TitleTemplate, AlbumTemplate);
        _dialog.ShowDialog();

        a = _dialog.Results;
        _dialog.Dispose();

        return a;
    }

    public override Control CreateEditor(AppContext e, ListView lvFiles)
    {
        // Builds a new editor on each call, bound to this settings instance and the given file
        // list.
        return new TagMappingControl(this, e, lvFiles);
    }

    /// <summary>
    /// Also clears SelectedTrack, so the next run prompts again, and saves at once so the INI file
    /// matches. FolderPath and FilePath go through their setters, so even the defaults are
    /// normalized.
    /// </summary>
    public override bool ResetDefaults()
    {
        TitleTemplate = string.Empty;
        AlbumTemplate = string.Empty;
        SelectedTrack = null;
        AutoFillEnabled = true;
        ArtistTemplate = ResourceStrings.GetString(-959943303);
        AutoTrackNumbers = false;
        NumberingMode = CommonTypes.GroupMode.Append;
        FolderPath = ResourceStrings.GetString(-959943261);
        FilePath = ResourceStrings.GetString(-959943286);
        RemoveId3v1 = true;
        RemoveId3v2 = true;
        RemoveApeTags = false;
        PreserveExistingCase = false;
        TrimWhitespace = false;
        OverwriteExisting = false;
        GenreTemplate = ResourceStrings.GetString(-959910773);
        CopyOnSave = false;
        CommentTemplate = ResourceStrings.GetString(-959910672);
        SkipUnchanged = false;
        LyricsTemplate = ResourceStrings.GetString(-959910683);

        SaveSettings();

        return true;
    }

    /// <summary>
    /// Each key is read and parsed on its own. A missing or unparseable value falls back to that
    /// field's default, so one bad entry never blocks the others. Some fallbacks here differ from
    /// ResetDefaults: AutoTrackNumbers falls back to true here, while RemoveId3v1 and RemoveId3v2
    /// fall back to false.
    /// </summary>
    public override bool LoadSettings()
    {
        string _config = string.Empty;
        // Every key below is read from this file under the section set in the constructor.
        IniFile _rs = new IniFile(GetTypeName());

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959943180));
        try
        {
            // Undoes the encoding that SaveSettings applies: every copy of the first resource
            // string is removed, then the second is turned back into the first. A null read makes
            // Replace throw, which selects the fallback.
            TitleTemplate = _config.Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
        }
        catch (Exception) { TitleTemplate = string.Empty; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959943231));
        try
        {
            AlbumTemplate = _config.Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
        }
        catch (Exception) { AlbumTemplate = string.Empty; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959943201));
        try
        {
            // bool.Parse accepts "True" or "False" in any case with surrounding whitespace;
            // anything else, including null, throws and selects the fallback.
            AutoFillEnabled = bool.Parse(_config);
        }
        catch (Exception) { AutoFillEnabled = true; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959946195));
        try
        {
            ArtistTemplate = _config.Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
        }
        catch (Exception) { ArtistTemplate = ResourceStrings.GetString(-959943303); }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959946182));
        try
        {
            AutoTrackNumbers = bool.Parse(_config);
        }
        catch (Exception) { AutoTrackNumbers = true; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959915648));
        try
        {
            // The enum cast does not check the number against the defined members, so any integer
            // loads as a mode; Apply treats every mode except Replace as appending.
            NumberingMode = (CommonTypes.GroupMode)(int.Parse(_config));
        }
        catch (Exception) { NumberingMode = CommonTypes.GroupMode.Append; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959915632));
        try
        {
            FolderPath = _config.Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
        }
        catch (Exception) { FolderPath = ResourceStrings.GetString(-959943261); }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959915523));
        try
        {
            FilePath = _config.Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
        }
        catch (Exception) { FilePath = ResourceStrings.GetString(-959943286); }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948588));
        try
        {
            RemoveId3v1 = bool.Parse(_config);
            // A true here clears RemoveApeTags, but the APE key is read afterwards, so its value
            // decides in the end.
            if (RemoveId3v1) RemoveApeTags = false;
        }
        catch (Exception) { RemoveId3v1 = false; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948511));
        try
        {
            RemoveId3v2 = bool.Parse(_config);
            if (RemoveId3v2) RemoveApeTags = false;
        }
        catch (Exception) { RemoveId3v2 = false; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948482));
        try
        {
            RemoveApeTags = bool.Parse(_config);
            // Worked case: if the ID3v1 key reads true and the APE key is missing, the fallback
            // sets RemoveApeTags true and clears both ID3 flags, so the earlier true is lost.
            // After loading, APE and an ID3 flag are never both on.
            if (RemoveApeTags) { RemoveId3v1 = false; RemoveId3v2 = false; }
        }
        catch (Exception) { RemoveApeTags = true; RemoveId3v1 = false; RemoveId3v2 = false; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948522));
        try
        {
            PreserveExistingCase = bool.Parse(_config);
        }
        catch (Exception) { PreserveExistingCase = false; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948292));
        try
        {
            TrimWhitespace = bool.Parse(_config);
        }
        catch (Exception) { TrimWhitespace = false; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948453));
        try
        {
            OverwriteExisting = bool.Parse(_config);
        }
        catch (Exception) { OverwriteExisting = false; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948373));
        try
        {
            GenreTemplate = _config.Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
        }
        catch (Exception) { GenreTemplate = ResourceStrings.GetString(-959910773); }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948358));
        try
        {
            CopyOnSave = bool.Parse(_config);
        }
        catch (Exception) { CopyOnSave = false; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948405));
        try
        {
            CommentTemplate = _config.Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
        }
        catch (Exception) { CommentTemplate = ResourceStrings.GetString(-959910672); }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948389));
        try
        {
            SkipUnchanged = bool.Parse(_config);
        }
        catch (Exception) { SkipUnchanged = false; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959948308));
        try
        {
            LyricsTemplate = _config.Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
        }
        catch (Exception) { LyricsTemplate = ResourceStrings.GetString(-959910683); }

        return true;
    }

    public override bool SaveSettings()
    {
        // Each value is written under the same key string LoadSettings reads it from, so a key
        // changed in one place must change in the other.
        IniFile _rs = new IniFile(GetTypeName());

        // Templates are encoded by turning the first resource string into the second, which
        // LoadSettings reverses. A null template throws at Replace and stops every write after it.
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959943180), string.Format(ResourceStrings.GetString(-959915680), TitleTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531))));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959943231), string.Format(ResourceStrings.GetString(-959915680), AlbumTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531))));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959943201), string.Format(ResourceStrings.GetString(-959915680), AutoFillEnabled));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959946195), string.Format(ResourceStrings.GetString(-959915680), ArtistTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531))));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959946182), string.Format(ResourceStrings.GetString(-959915680), AutoTrackNumbers));
        // The mode is stored as its integer value, which LoadSettings casts back.
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959915648), string.Format(ResourceStrings.GetString(-959915680), (int)NumberingMode));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959915632), string.Format(ResourceStrings.GetString(-959915680), FolderPath.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531))));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959915523), string.Format(ResourceStrings.GetString(-959915680), FilePath.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531))));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948588), string.Format(ResourceStrings.GetString(-959915680), RemoveId3v1));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948511), string.Format(ResourceStrings.GetString(-959915680), RemoveId3v2));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948482), string.Format(ResourceStrings.GetString(-959915680), RemoveApeTags));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948522), string.Format(ResourceStrings.GetString(-959915680), PreserveExistingCase));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948292), string.Format(ResourceStrings.GetString(-959915680), TrimWhitespace));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948453), string.Format(ResourceStrings.GetString(-959915680), OverwriteExisting));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948373), string.Format(ResourceStrings.GetString(-959915680), GenreTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531))));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948358), string.Format(ResourceStrings.GetString(-959915680), CopyOnSave));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948405), string.Format(ResourceStrings.GetString(-959915680), CommentTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531))));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948389), string.Format(ResourceStrings.GetString(-959915680), SkipUnchanged));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959948308), string.Format(ResourceStrings.GetString(-959915680), LyricsTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531))));

        return true;
    }

    /// <summary>
    /// Slot 0 carries the base settings. The remaining 19 slots follow the order that
    /// Deserialize reads back from index 2 onward. Adding or reordering a field means
    /// changing the format template, this array size and the read indices together.
    /// </summary>
    public override string Serialize()
    {
        string _config = string.Empty;

        _config = base.Serialize();

        string _template = ResourceStrings.GetString(-959946230);

        int i = 0;
        // Twenty slots: index 0 for the base text and indices 1 to 19 for this class's fields.
        object[] _plist = new object[20];
        _plist[i] = _config; i++;
        _plist[i] = TitleTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531)); i++;
        _plist[i] = AlbumTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531)); i++;
        _plist[i] = AutoFillEnabled; i++;
        _plist[i] = ArtistTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531)); i++;
        _plist[i] = AutoTrackNumbers; i++;
        _plist[i] = (int)NumberingMode; i++;
        _plist[i] = FolderPath.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531)); i++;
        _plist[i] = FilePath.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531)); i++;
        _plist[i] = RemoveId3v1; i++;
        _plist[i] = RemoveId3v2; i++;
        _plist[i] = RemoveApeTags; i++;
        _plist[i] = PreserveExistingCase; i++;
        _plist[i] = TrimWhitespace; i++;
        _plist[i] = OverwriteExisting; i++;
        _plist[i] = GenreTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531)); i++;
        _plist[i] = CopyOnSave; i++;
        _plist[i] = CommentTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531)); i++;
        _plist[i] = SkipUnchanged; i++;
        _plist[i] = LyricsTemplate.Replace(ResourceStrings.GetString(-959915539), ResourceStrings.GetString(-959915531)); i++;

        // Every slot is formatted through the resource template; a placeholder numbered 20 or
        // higher would make string.Format throw.
        _config = string.Format(_template, _plist);

        return _config;
    }

    public override void Deserialize(string ConfigString)
    {
        int _plist = 0;
        // Empty fields are kept, so an empty template leaves every later value at its index.
        string[] _config = ConfigString.Split(new char[] { '§' }, StringSplitOptions.None);

        // The base class gets the whole string and reads its own part; this method reads only
        // indices 2 to 20.
        base.Deserialize(ConfigString);

        // The offsets from _plist must stay in the same order as the _plist array in
        // Serialize.
        _plist = 2;
        // Split never yields null elements, so each block runs whenever its index exists. A string
        // with fewer than 21 parts throws at the index access, which sits outside the try blocks,
        // and fields already read stay updated.
        if (_config[_plist] != null) // TitleTemplate
        {
            try
            {
                TitleTemplate = _config[_plist].Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
            }
            catch (Exception) { TitleTemplate = string.Empty; }
        }

        if (_config[_plist + 1] != null) // AlbumTemplate
        {
            try
            {
                AlbumTemplate = _config[_plist + 1].Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
            }
            catch (Exception) { AlbumTemplate = string.Empty; }
        }

        if (_config[_plist + 2] != null) // AutoFillEnabled
        {
            try
            {
                // Boolean and numeric fields are trimmed before parsing, while template fields
                // keep their whitespace exactly.
                AutoFillEnabled = bool.Parse(_config[_plist + 2].Trim());
            }
            catch (Exception) { AutoFillEnabled = true; }
        }

        if (_config[_plist + 3] != null) // ArtistTemplate
        {
            try
            {
                ArtistTemplate = _config[_plist + 3].Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
            }
            catch (Exception) { ArtistTemplate = ResourceStrings.GetString(-959943303); }
        }

        if (_config[_plist + 4] != null) // AutoTrackNumbers
        {
            try
            {
                AutoTrackNumbers = bool.Parse(_config[_plist + 4].Trim());
            }
            catch (Exception) { AutoTrackNumbers = true; }
        }

        if (_config[_plist + 5] != null) // NumberingMode
        {
            try
            {
                // As in LoadSettings, any integer is accepted as a mode without a range check.
                NumberingMode = (CommonTypes.GroupMode)int.Parse(_config[_plist + 5].Trim());
            }
            catch (Exception) { NumberingMode = CommonTypes.GroupMode.Append; }
        }

        if (_config[_plist + 6] != null) // FolderPath
        {
            try
            {
                FolderPath = _config[_plist + 6].Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
            }
            catch (Exception) { FolderPath = ResourceStrings.GetString(-959943261); }
        }

        if (_config[_plist + 7] != null) // FilePath
        {
            try
            {
                FilePath = _config[_plist + 7].Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
            }
            catch (Exception) { FilePath = ResourceStrings.GetString(-959943286); }
        }

        if (_config[_plist + 8] != null) // RemoveId3v1
        {
            try
            {
                RemoveId3v1 = bool.Parse(_config[_plist + 8].Trim());
                // The same exclusion as in LoadSettings: the APE flag is read last, so its value
                // decides.
                if (RemoveId3v1) RemoveApeTags = false;
            }
            catch (Exception) { RemoveId3v1 = false; }
        }

        if (_config[_plist + 9] != null) // RemoveId3v2
        {
            try
            {
                RemoveId3v2 = bool.Parse(_config[_plist + 9].Trim());
                if (RemoveId3v2) RemoveApeTags = false;
            }
            catch (Exception) { RemoveId3v2 = false; }
        }

        if (_config[_plist + 10] != null) // RemoveApeTags
        {
            try
            {
                RemoveApeTags = bool.Parse(_config[_plist + 10].Trim());
                if (RemoveApeTags) { RemoveId3v1 = false; RemoveId3v2 = false; }
            }
            catch (Exception) { RemoveApeTags = true; RemoveId3v1 = false; RemoveId3v2 = false; }
        }

        if (_config[_plist + 11] != null) // PreserveExistingCase
        {
            try
            {
                PreserveExistingCase = bool.Parse(_config[_plist + 11].Trim());
            }
            catch (Exception) { PreserveExistingCase = false; }
        }

        if (_config[_plist + 12] != null) // TrimWhitespace
        {
            try
            {
                TrimWhitespace = bool.Parse(_config[_plist + 12].Trim());
            }
            catch (Exception) { TrimWhitespace = false; }
        }

        if (_config[_plist + 13] != null) // OverwriteExisting
        {
            try
            {
                OverwriteExisting = bool.Parse(_config[_plist + 13].Trim());
            }
            catch (Exception) { OverwriteExisting = false; }
        }

        if (_config[_plist + 14] != null) // GenreTemplate
        {
            try
            {
                GenreTemplate = _config[_plist + 14].Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
            }
            catch (Exception) { GenreTemplate = ResourceStrings.GetString(-959910773); }
        }

        if (_config[_plist + 15] != null) // CopyOnSave
        {
            try
            {
                CopyOnSave = bool.Parse(_config[_plist + 15].Trim());
            }
            catch (Exception) { CopyOnSave = false; }
        }

        if (_config[_plist + 16] != null) // CommentTemplate
        {
            try
            {
                CommentTemplate = _config[_plist + 16].Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
            }
            catch (Exception) { CommentTemplate = ResourceStrings.GetString(-959910672); }
        }

        if (_config[_plist + 17] != null) // SkipUnchanged
        {
            try
            {
                SkipUnchanged = bool.Parse(_config[_plist + 17].Trim());
            }
            catch (Exception) { SkipUnchanged = false; }
        }

        if (_config[_plist + 18] != null) // LyricsTemplate
        {
            try
            {
                LyricsTemplate = _config[_plist + 18].Replace(ResourceStrings.GetString(-959915539), string.Empty).Replace(ResourceStrings.GetString(-959915531), ResourceStrings.GetString(-959915539));
            }
            catch (Exception) { LyricsTemplate = ResourceStrings.GetString(-959910683); }
        }
    }

    #endregion

    #region Properties

    public string TitleTemplate
    {
        get { return _TitleTemplate; }
        set { _TitleTemplate = value; }
    }

    public string AlbumTemplate
    {
        get { return _AlbumTemplate; }
        set { _AlbumTemplate = value; }
    }

    public SearchResult SelectedTrack
    {
        get { return _SelectedTrack; }
        set { _SelectedTrack = value; }
    }

    public bool AutoFillEnabled
    {
        get { return _AutoFillEnabled; }
        set { _AutoFillEnabled = value; }
    }

    public string ArtistTemplate
    {
        get { return _ArtistTemplate; }
        set { _ArtistTemplate = value; }
    }

    public bool AutoTrackNumbers
    {
        get { return _AutoTrackNumbers; }
        set { _AutoTrackNumbers = value; }
    }

    public CommonTypes.GroupMode NumberingMode
    {
        get { return _NumberingMode; }
        set { _NumberingMode = value; }
    }

    public string FolderPath
    {
        get { return _FolderPath; }
        set
        {
            // A null value throws at Trim. Each loop pass drops one character while the value
            // starts or ends with the marker, then the marker is appended once, so the stored
            // value always ends with it.
            _FolderPath = value;
            _FolderPath = _FolderPath.Trim();
            while (_FolderPath.StartsWith(ResourceStrings.GetString(-959914462)))
                _FolderPath = _FolderPath.Substring(1);
            while (_FolderPath.EndsWith(ResourceStrings.GetString(-959914462)))
                _FolderPath = _FolderPath.Remove(_FolderPath.Length - 1);
            _FolderPath += ResourceStrings.GetString(-959914462);
        }
    }

    public string FilePath
    {
        get { return _FilePath; }
        set
        {
            // The same normalization as FolderPath: trim, strip the marker from both ends, then
            // append it once.
            _FilePath = value;
            _FilePath = _FilePath.Trim();
            while (_FilePath.StartsWith(ResourceStrings.GetString(-959914462)))
                _FilePath = _FilePath.Substring(1);
            while (_FilePath.EndsWith(ResourceStrings.GetString(-959914462)))
                _FilePath = _FilePath.Remove(_FilePath.Length - 1);
            _FilePath += ResourceStrings.GetString(-959914462);
        }
    }

    public bool RemoveId3v1
    {
        get { return _RemoveId3v1; }
        set { _RemoveId3v1 = value; }
    }

    public bool RemoveId3v2
    {
        get { return _RemoveId3v2; }
        set { _RemoveId3v2 = value; }
    }

    public bool RemoveApeTags
    {
        get { return _RemoveApeTags; }
        set { _RemoveApeTags = value; }
    }

    public bool PreserveExistingCase
    {
        get { return _PreserveExistingCase; }
        set { _PreserveExistingCase = value; }
    }

    public bool TrimWhitespace
    {
        get { return _TrimWhitespace; }
        set { _TrimWhitespace = value; }
    }

    public bool OverwriteExisting
    {
        get { return _OverwriteExisting; }
        set { _OverwriteExisting = value; }
    }

    public string GenreTemplate
    {
        get { return _GenreTemplate; }
        set { _GenreTemplate = value; }
    }

    public bool CopyOnSave
    {
        get { return _CopyOnSave; }
        set { _CopyOnSave = value; }
    }

    public string CommentTemplate
    {
        get { return _CommentTemplate; }
        set { _CommentTemplate = value; }
    }

    public bool SkipUnchanged
    {
        get { return _SkipUnchanged; }
        set { _SkipUnchanged = value; }
    }

    public string LyricsTemplate
    {
        get { return _LyricsTemplate; }
        set { _LyricsTemplate = value; }
    }

    #endregion
}

/// <summary>
/// Settings for the step that clears tag types from files. It has three flags, stored in the same
/// two forms as TagMappingSettings.
/// </summary>
public sealed class TagRemovalSettings : OptionsBase
{
    #region Variables

    private bool _RemoveId3v1;
    private bool _RemoveId3v2;
    private bool _RemoveApeTag;

    #endregion

    #region Constructor

    public TagRemovalSettings(string NewDescription)
        : base()
    {
        SetKind(CommonTypes.EntryKind.RemoveTag);
        SetCaption(ResourceStrings.GetString(-959937327));
        SetSection(ResourceStrings.GetString(-959952781));
        SetEnabled(true);
        // As in the mapping settings, section and type name must be set before LoadSettings opens
        // the INI file.
        SetTypeName(NewDescription);

        LoadSettings();
    }

    #endregion

    #region Functions

    /// <summary>
    /// This removes tag types from one file. Each ID3 step fires only when that tag is present, so
    /// a file without the tag reports Unchanged rather than Changed.
    /// </summary>
    public override CommonTypes.ApplyResult Apply(AudioFile entry, int index, bool isFirst, ref int newIndex, ref int renamedEntries, ref string[] beforeRenaming, ref string errorMessage, AppContext context)
    {
        bool changed = false;

        if (entry.Status() != CommonTypes.ItemType.Folder)
        {
            try
            {
                // Only temporary entries are touched; any other entry reports Unchanged.
                if (entry.IsTemporary())
                {
                    if (RemoveId3v1 == true && (entry.TagTypes() & TagTypes.Id3v1) == TagTypes.Id3v1)
                    {
                        // XOR clears the bit here only because the check above ensures the bit is
                        // set; without that check XOR would add the tag type instead.
                        entry.TagTypes(entry.TagTypes() ^ TagTypes.Id3v1);
                        changed = true;
                    }

                    if (RemoveId3v2 == true && (entry.TagTypes() & TagTypes.Id3v2) == TagTypes.Id3v2)
                    {
                        entry.TagTypes(entry.TagTypes() ^ TagTypes.Id3v2);
                        changed = true;
                    }

                    if (RemoveApeTag == true)
                    {
                        // Setting None clears every tag type, ID3 included, and counts as a change
                        // even when the entry already had none, so with this flag on every
                        // temporary non-folder entry reports Changed.
                        entry.TagTypes(TagTypes.None);
                        changed = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any partial change stays on the entry while the result is Unchanged.
                errorMessage = ex.Message;
                return CommonTypes.ApplyResult.Unchanged;
            }
        }

        if (changed != true)
            return CommonTypes.ApplyResult.Unchanged;
        return CommonTypes.ApplyResult.Changed;
    }

    public override Control CreateEditor(AppContext e, ListView lvFiles)
    {
        return new RemovalOptionsControl(this, e, lvFiles);
    }

    public override bool ResetDefaults()
    {
        // Turns all three flags off and saves at once so the INI file matches.
        RemoveId3v1 = false;
        RemoveId3v2 = false;
        RemoveApeTag = false;

        SaveSettings();

        return true;
    }

    public override bool LoadSettings()
    {
        string _config = string.Empty;
        // Unlike the mapping settings, these three flags load independently, with no exclusion
        // between them, and each one falls back to false.
        IniFile _rs = new IniFile(GetTypeName());

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959946054));
        try
        {
            RemoveId3v1 = bool.Parse(_config);
        }
        catch (Exception) { RemoveId3v1 = false; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959946104));
        try
        {
            RemoveId3v2 = bool.Parse(_config);
        }
        catch (Exception) { RemoveId3v2 = false; }

        _config = _rs.ReadValue(GetSection(), ResourceStrings.GetString(-959946010));
        try
        {
            RemoveApeTag = bool.Parse(_config);
        }
        catch (Exception) { RemoveApeTag = false; }

        return true;
    }

    public override bool SaveSettings()
    {
        IniFile _rs = new IniFile(GetTypeName());

        // The key strings must match the ones LoadSettings reads.
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959946054), string.Format(ResourceStrings.GetString(-959915680), RemoveId3v1));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959946104), string.Format(ResourceStrings.GetString(-959915680), RemoveId3v2));
        _rs.WriteValue(GetSection(), ResourceStrings.GetString(-959946010), string.Format(ResourceStrings.GetString(-959915680), RemoveApeTag));

        return true;
    }

    public override string Serialize()
    {
        string _config = string.Empty;

        _config = base.Serialize();

        string _template = ResourceStrings.GetString(-959945994);

        int i = 0;
        // The size is 1 base slot plus 3 flags. It must match the format template and the read
        // indices in Deserialize.
        object[] _plist = new object[4];
        _plist[i] = _config; i++;
        _plist[i] = RemoveId3v1; i++;
        _plist[i] = RemoveId3v2; i++;
        _plist[i] = RemoveApeTag; i++;

        _config = string.Format(_template, _plist);

        return _config;
    }

    public override void Deserialize(string ConfigString)
    {
        int _plist = 0;
        // Own fields start at index 2, after the base part, and follow the order written by
        // Serialize.
        string[] _config = ConfigString.Split(new char[] { '§' }, StringSplitOptions.RemoveEmptyEntries);

        base.Deserialize(ConfigString);

        _plist = 2;
        if (_config[_plist] != null) // RemoveId3v1
        {
            try
            {
                RemoveId3v1 = bool.Parse(_config[_plist].Trim());
            }
            catch (Exception) { RemoveId3v1 = true; }
        }

        if (_config[_plist + 1] != null) // RemoveId3v2
        {
            try
            {
                RemoveId3v2 = bool.Parse(_config[_plist + 1].Trim());
            }
            catch (Exception) { RemoveId3v2 = true; }
        }

        if (_config[_plist + 2] != null) // RemoveApeTag
        {
            try
            {
                RemoveApeTag = bool.Parse(_config[_plist + 2].Trim());
            }
            catch (Exception) { RemoveApeTag = true; }
        }
    }

    #endregion

    #region Properties

    public bool RemoveId3v1
    {
        get { return _RemoveId3v1; }
        set { _RemoveId3v1 = value; }
    }

    public bool RemoveId3v2
    {
        get { return _RemoveId3v2; }
        set { _RemoveId3v2 = value; }
    }

    public bool RemoveApeTag
    {
        get { return _RemoveApeTag; }
        set { _RemoveApeTag = value; }
    }

    #endregion
}
