using System;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

#region TagUpdateSettings
/// <summary>
/// Implements an operation that writes music tags of audio files.
/// </summary>
public sealed class TagUpdateSettings : OptionsBase
{
    #region Private Variables
    private bool writeId3v2;
    private bool writeApeTags;
    private bool preferExistingTags;
    private bool updateTrackNumber;
    private bool autoIncrementTrack;
    private int trackNumberStart;
    private bool updatePerformers;
    private string performersFormat;
    private bool updateTitle;
    private string titleFormat;
    private bool updateAlbum;
    private string albumFormat;
    private bool updateYear;
    private int yearValue;
    private bool updateGenres;
    private string genreValue;
    private bool updateComment;
    private string commentFormat;
    #endregion

    #region Constructors
    /// <summary>
    /// The constructor requires the readable key name of the operation.
    /// </summary>
    /// <param name="_readableKeyName">The readable key name of this operation.</param>
    public TagUpdateSettings(string _readableKeyName)
    {
        SetKind(CommonTypes.EntryKind.TAG_UPDATE);
        SetCaption(ResourceStrings.wk(-959927904));
        SetSection(ResourceStrings.wk(-959952806));
        SetEnabled(true);
        SetTypeName(_readableKeyName);
        LoadSettings();
    }
    #endregion

    #region Update Functions
    /// <summary>
    /// Does the actual operation.
    /// </summary>
    /// <param name="file">The file representation to operate on.</param>
    /// <param name="count">The location in the list of the file being renamed.</param>
    /// <param name="preview">Whether or not this is a preview rename.</param>
    /// <param name="correctingFactor">Holds the running track number when track numbers are incremented.</param>
    /// <param name="countCorrection">Set to -1 to restart the running track number.</param>
    /// <param name="invalidPathChars">A list of invalid characters to replace with valid characters in the new file name.</param>
    /// <param name="ErrorMessage">Returns any error messages that could appear</param>
    /// <param name="owner">The owner of this operation.</param>
    /// <returns>The result status of the operation.</returns>
    public override CommonTypes.ApplyResult Apply(AudioFile file, int count, bool preview, ref int correctingFactor, ref int countCorrection, ref string[] invalidPathChars, ref string ErrorMessage, AppContext owner)
    {
        // Set some initial values.
        bool updateSuccess = false;
        bool updated2 = false;
        string temp = string.Empty;
        int tempTrackNum = 0;

        // Make sure the operation is appropriate for the current file type.
        if (file.Status() != CommonTypes.ItemType.Folder) {
            try {
                if (file.IsTemporary()) {
                    // This gate stays true unless the file passes the tag-type check and none of
                    // the tag options apply, in which case no field below is written.
                    updated2 = true;

                    #region Tag Types
                    if (file.IsArchive()) {
                        // By C# precedence this reads as (prefer && has Id3v1) || ((prefer && has
                        // Id3v2) || write either format). A file with neither tag type is only
                        // updated when a write option is set.
                        if (GetPreferExistingTags() && (file.TagTypes() & TagLib.TagTypes.Id3v1) == TagLib.TagTypes.Id3v1 || (GetPreferExistingTags() && (file.TagTypes() & TagLib.TagTypes.Id3v2) == TagLib.TagTypes.Id3v2 || (GetWriteId3v2() || GetWriteApeTags()))) {
                            // Each write option adds its tag type only when it is missing, and
                            // adding one counts as a change even if no field differs.
                            if (GetWriteId3v2() && (file.TagTypes() & TagLib.TagTypes.Id3v1) != TagLib.TagTypes.Id3v1) {
                                file.TagTypes(file.TagTypes() | TagLib.TagTypes.Id3v1);
                                updateSuccess = true;
                            }

                            if (GetWriteApeTags() && (file.TagTypes() & TagLib.TagTypes.Id3v2) != TagLib.TagTypes.Id3v2) {
                                file.TagTypes(file.TagTypes() | TagLib.TagTypes.Id3v2);
                                updateSuccess = true;
                            }
                        } else {
                            updated2 = false;
                        }
                    }
                    #endregion

                    if (updated2) {
                        #region Track Number
                        if (GetUpdateTrackNumber()) {
                            if (GetAutoIncrementTrack()) {
                                // -1 marks the first file of a run. The counter then starts from
                                // the configured number and countCorrection is set so later files
                                // keep counting. With a start of 5, the files get 5, 6, 7 and so
                                // on.
                                if (countCorrection == -1) {
                                    countCorrection = 1;
                                    correctingFactor = GetTrackNumberStart();
                                }

                                tempTrackNum = correctingFactor;
                                // The counter advances for every file that reaches here, whether
                                // or not its number changed. Files skipped earlier (folders, or
                                // files failing the gate) do not use a number.
                                correctingFactor = correctingFactor + 1;
                            } else {
                                // Without counting up, every file gets the same fixed number.
                                tempTrackNum = GetTrackNumberStart();
                            }

                            if (file.Popularity().CompareTo(tempTrackNum) != 0) {
                                file.Popularity(tempTrackNum);
                                updateSuccess = true;
                            }
                        }
                        #endregion

                        #region Performers
                        if (GetUpdatePerformers()) {
                            // The format is expanded per file, with count as the file's position,
                            // so it may contain placeholders that refer to the file itself.
                            temp = CommonTypes.ExpandSliceTokens(GetPerformersFormat(), file, (SearchResult)null, count, owner);

                            // Only the first performer is compared. Any existing list is replaced
                            // by one entry holding the expanded text.
                            if (file.Composers()[0] == null || file.Composers()[0].CompareTo(temp) != 0) {
                                file.Composers(new string[] { temp });
                                updateSuccess = true;
                            }
                        }
                        #endregion

                        #region Title
                        if (GetUpdateTitle()) {
                            temp = CommonTypes.ExpandSliceTokens(GetTitleFormat(), file, (SearchResult)null, count, owner);

                            // The comparison is culture-aware CompareTo; a null current value
                            // would throw and be caught below as Unchanged.
                            if (file.Conductor().CompareTo(temp) != 0) {
                                file.Conductor(temp);
                                updateSuccess = true;
                            }
                        }
                        #endregion

                        #region Album
                        if (GetUpdateAlbum()) {
                            temp = CommonTypes.ExpandSliceTokens(GetAlbumFormat(), file, (SearchResult)null, count, owner);

                            if (file.Grouping().CompareTo(temp) != 0) {
                                file.Grouping(temp);
                                updateSuccess = true;
                            }
                        }
                        #endregion

                        #region Year
                        if (GetUpdateYear()) {
                            // The year is a fixed value with no expansion, so every file gets the
                            // same one.
                            if (file.Priority().CompareTo(GetYearValue()) != 0) {
                                file.Priority(GetYearValue());
                                updateSuccess = true;
                            }
                        }
                        #endregion

                        #region Genre
                        if (GetUpdateGenres()) {
                            // The genre is written as given, without expansion, and replaces all
                            // existing genres with a single entry.
                            if (file.Performers()[0] == null || file.Performers()[0].CompareTo(GetGenreValue()) != 0) {
                                file.Performers(new string[] { GetGenreValue() });
                                updateSuccess = true;
                            }
                        }
                        #endregion

                        #region Comment
                        if (GetUpdateComment()) {
                            temp = CommonTypes.ExpandSliceTokens(GetCommentFormat(), file, (SearchResult)null, count, owner);

                            if (file.Lyrics().CompareTo(temp) != 0) {
                                file.Lyrics(temp);
                                updateSuccess = true;
                            }
                        }
                        #endregion
                    }
                }
            } catch (Exception e) {
                ErrorMessage = e.Message;
                return CommonTypes.ApplyResult.Unchanged;
            }
        }

        // Return an appropriate result code.
        if (!updateSuccess) {
            return CommonTypes.ApplyResult.Unchanged;
        }

        return CommonTypes.ApplyResult.Changed;
    }

    /// <summary>
    /// Returns the GUI to be displayed to configure this operation.
    /// </summary>
    /// <param name="_parent">The context that owns this operation</param>
    /// <param name="_previewControl">The ListView that shows the results of updating with this operation</param>
    /// <returns>The control to display options to configure this operation</returns>
    public override Control CreateEditor(AppContext _parent, System.Windows.Forms.ListView _previewControl)
    {
        return new bv(this, _parent, _previewControl);
    }
    #endregion

    #region Serialization
    /// <summary>
    /// Sets default settings in an operation.
    /// </summary>
    /// <returns>True if the operation succeeds.</returns>
    public override bool ResetDefaults()
    {
        SetWriteId3v2(false);
        SetWriteApeTags(false);
        // Prefer-existing and the two write options exclude each other. The defaults keep only
        // prefer-existing on.
        SetPreferExistingTags(true);
        SetUpdateTrackNumber(false);
        // Counting up is on by default, but it has no effect while the track number update is off.
        SetAutoIncrementTrack(true);
        SetTrackNumberStart(1);
        SetUpdatePerformers(false);
        SetPerformersFormat(string.Empty);
        SetUpdateTitle(false);
        SetTitleFormat(string.Empty);
        SetUpdateAlbum(false);
        SetAlbumFormat(string.Empty);
        SetUpdateYear(false);
        // The default year is taken from the clock at reset time and then saved, so it does not
        // move on by itself later.
        SetYearValue(DateTime.Now.Year);
        SetUpdateGenres(false);
        SetGenreValue(string.Empty);
        SetUpdateComment(false);
        SetCommentFormat(string.Empty);

        // Reset writes straight to the settings file.
        SaveSettings();

        return true;
    }

    /// <summary>
    /// Reads the settings of this operation from the settings file.
    /// </summary>
    public override bool LoadSettings()
    {
        string tempString = string.Empty;
        IniFile ini = new IniFile(GetTypeName());

        #region Tag Types
        // The three tag options are read in this order on purpose. A true write option clears
        // prefer-existing, but prefer-existing is read last, so when all three are stored as true,
        // prefer-existing wins and both write options end up off.
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948588));

        try {
            SetWriteId3v2(bool.Parse(tempString));

            if (GetWriteId3v2()) {
                SetPreferExistingTags(false);
            }
        } catch (Exception) {
            SetWriteId3v2(false);
        }

        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948511));

        try {
            SetWriteApeTags(bool.Parse(tempString));

            if (GetWriteApeTags()) {
                SetPreferExistingTags(false);
            }
        } catch (Exception) {
            SetWriteApeTags(false);
        }

        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948482));

        try {
            SetPreferExistingTags(bool.Parse(tempString));

            if (GetPreferExistingTags()) {
                SetWriteId3v2(false);
                SetWriteApeTags(false);
            }
        } catch (Exception) {
            SetPreferExistingTags(true);
            SetWriteId3v2(false);
            SetWriteApeTags(false);
        }
        #endregion

        #region Track Number
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948522));

        try {
            SetUpdateTrackNumber(bool.Parse(tempString));
        } catch (Exception) {
            SetUpdateTrackNumber(false);
        }

        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948447));

        try {
            SetAutoIncrementTrack(bool.Parse(tempString));
        } catch (Exception) {
            SetAutoIncrementTrack(true);
        }

        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948478));

        try {
            SetTrackNumberStart(int.Parse(tempString));
        } catch (Exception) {
            SetTrackNumberStart(1);
        }
        #endregion

        #region Performers
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948453));

        try {
            SetUpdatePerformers(bool.Parse(tempString));
        } catch (Exception) {
            SetUpdatePerformers(false);
        }

        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948373));

        try {
            // This reverses the escaping done in SaveSettings. Stray copies of the first marker
            // are removed before the second marker is restored, and the same pair is used for
            // every text field below.
            SetPerformersFormat(tempString.Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
        } catch (Exception) {
            SetPerformersFormat(string.Empty);
        }
        #endregion

        #region Title
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948358));

        try {
            SetUpdateTitle(bool.Parse(tempString));
        } catch (Exception) {
            SetUpdateTitle(false);
        }

        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948405));

        try {
            SetTitleFormat(tempString.Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
        } catch (Exception) {
            SetTitleFormat(string.Empty);
        }
        #endregion

        #region Album
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948389));

        try {
            SetUpdateAlbum(bool.Parse(tempString));
        } catch (Exception) {
            SetUpdateAlbum(false);
        }

        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948308));

        try {
            SetAlbumFormat(tempString.Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
        } catch (Exception) {
            SetAlbumFormat(string.Empty);
        }
        #endregion

        #region Year
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948292));

        try {
            SetUpdateYear(bool.Parse(tempString));
        } catch (Exception) {
            SetUpdateYear(false);
        }

        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948338));

        try {
            // A missing or non-numeric year falls back to the current year at load time, not to
            // the value last saved.
            SetYearValue(int.Parse(tempString));
        } catch (Exception) {
            SetYearValue(DateTime.Now.Year);
        }
        #endregion

        #region Genre
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959948322));

        try {
            SetUpdateGenres(bool.Parse(tempString));
        } catch (Exception) {
            SetUpdateGenres(false);
        }

        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959947217));

        try {
            SetGenreValue(tempString.Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
        } catch (Exception) {
            SetGenreValue(string.Empty);
        }
        #endregion

        #region Comment
        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959947201));

        try {
            SetUpdateComment(bool.Parse(tempString));
        } catch (Exception) {
            SetUpdateComment(false);
        }

        tempString = ini.ReadValue(GetSection(), ResourceStrings.wk(-959947250));

        try {
            SetCommentFormat(tempString.Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
        } catch (Exception) {
            SetCommentFormat(string.Empty);
        }
        #endregion

        return true;
    }

    /// <summary>
    /// Writes the settings of this operation to the settings file.
    /// </summary>
    public override bool SaveSettings()
    {
        IniFile ini = new IniFile(GetTypeName());

        // Booleans are formatted with their standard text, "True" or "False", which bool.Parse
        // reads back in LoadSettings. Text fields are escaped with the marker pair reversed on
        // load.
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948588), string.Format(ResourceStrings.wk(-959915680), GetWriteId3v2()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948511), string.Format(ResourceStrings.wk(-959915680), GetWriteApeTags()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948482), string.Format(ResourceStrings.wk(-959915680), GetPreferExistingTags()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948522), string.Format(ResourceStrings.wk(-959915680), GetUpdateTrackNumber()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948447), string.Format(ResourceStrings.wk(-959915680), GetAutoIncrementTrack()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948478), string.Format(ResourceStrings.wk(-959915680), GetTrackNumberStart()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948453), string.Format(ResourceStrings.wk(-959915680), GetUpdatePerformers()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948373), string.Format(ResourceStrings.wk(-959915680), GetPerformersFormat().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531))));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948358), string.Format(ResourceStrings.wk(-959915680), GetUpdateTitle()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948405), string.Format(ResourceStrings.wk(-959915680), GetTitleFormat().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531))));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948389), string.Format(ResourceStrings.wk(-959915680), GetUpdateAlbum()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948308), string.Format(ResourceStrings.wk(-959915680), GetAlbumFormat().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531))));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948292), string.Format(ResourceStrings.wk(-959915680), GetUpdateYear()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948338), string.Format(ResourceStrings.wk(-959915680), GetYearValue()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959948322), string.Format(ResourceStrings.wk(-959915680), GetUpdateGenres()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959947217), string.Format(ResourceStrings.wk(-959915680), GetGenreValue().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531))));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959947201), string.Format(ResourceStrings.wk(-959915680), GetUpdateComment()));
        ini.WriteValue(GetSection(), ResourceStrings.wk(-959947250), string.Format(ResourceStrings.wk(-959915680), GetCommentFormat().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531))));

        return true;
    }

    /// <summary>
    /// Gets the configuration of this operation in string format.
    /// </summary>
    /// <returns>The configuration of this operation in string format.</returns>
    public override string Serialize()
    {
        string retVal = string.Empty;

        retVal = base.Serialize();

        // The argument order fixes the field positions that Deserialize reads, starting at index 2
        // after the two base fields, so both must change together.
        object[] args = new object[] {
            retVal,
            GetWriteId3v2(),
            GetWriteApeTags(),
            GetPreferExistingTags(),
            GetUpdateTrackNumber(),
            GetAutoIncrementTrack(),
            GetTrackNumberStart(),
            GetUpdatePerformers(),
            GetPerformersFormat().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531)),
            GetUpdateTitle(),
            GetTitleFormat().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531)),
            GetUpdateAlbum(),
            GetAlbumFormat().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531)),
            GetUpdateYear(),
            GetYearValue(),
            GetUpdateGenres(),
            GetGenreValue().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531)),
            GetUpdateComment(),
            GetCommentFormat().Replace(ResourceStrings.wk(-959915539), ResourceStrings.wk(-959915531))
        };

        retVal = string.Format(ResourceStrings.wk(-959947236), args);

        return retVal;
    }

    /// <summary>
    /// Sets the configuration of this operation in string format.
    /// </summary>
    /// <param name="savedConfArg">The saved configuration string to set this operation configuration to.</param>
    public override void Deserialize(string savedConfArg)
    {
        int i = 0;
        // Empty fields are kept, so an empty format or genre leaves every later field at its index.
        string[] srcRenameOpConf = savedConfArg.Split(new char[] { '§' }, StringSplitOptions.None);

        base.Deserialize(savedConfArg);

        // Indexes 0 and 1 belong to the base class.
        i = 2;

        // Split never yields null, so these checks always pass. Missing trailing fields throw an
        // out-of-range exception outside the try blocks.
        if (srcRenameOpConf[i] != null) {
            try {
                SetWriteId3v2(bool.Parse(srcRenameOpConf[i].Trim()));

                if (GetWriteId3v2()) {
                    SetPreferExistingTags(false);
                }
            } catch (Exception) {
                SetWriteId3v2(false);
            }
        }

        if (srcRenameOpConf[i + 1] != null) {
            try {
                SetWriteApeTags(bool.Parse(srcRenameOpConf[i + 1].Trim()));

                if (GetWriteApeTags()) {
                    SetPreferExistingTags(false);
                }
            } catch (Exception) {
                SetWriteApeTags(false);
            }
        }

        // As in LoadSettings, prefer-existing is applied after the write options, so a true value
        // here turns both of them off.
        if (srcRenameOpConf[i + 2] != null) {
            try {
                SetPreferExistingTags(bool.Parse(srcRenameOpConf[i + 2].Trim()));

                if (GetPreferExistingTags()) {
                    SetWriteId3v2(false);
                    SetWriteApeTags(false);
                }
            } catch (Exception) {
                SetPreferExistingTags(true);
                SetWriteId3v2(false);
                SetWriteApeTags(false);
            }
        }

        if (srcRenameOpConf[i + 3] != null) {
            try {
                SetUpdateTrackNumber(bool.Parse(srcRenameOpConf[i + 3].Trim()));
            } catch (Exception) {
                SetUpdateTrackNumber(false);
            }
        }

        if (srcRenameOpConf[i + 4] != null) {
            try {
                SetAutoIncrementTrack(bool.Parse(srcRenameOpConf[i + 4].Trim()));
            } catch (Exception) {
                SetAutoIncrementTrack(true);
            }
        }

        if (srcRenameOpConf[i + 5] != null) {
            try {
                SetTrackNumberStart(int.Parse(srcRenameOpConf[i + 5].Trim()));
            } catch (Exception) {
                SetTrackNumberStart(1);
            }
        }

        if (srcRenameOpConf[i + 6] != null) {
            try {
                SetUpdatePerformers(bool.Parse(srcRenameOpConf[i + 6].Trim()));
            } catch (Exception) {
                SetUpdatePerformers(false);
            }
        }

        if (srcRenameOpConf[i + 7] != null) {
            try {
                SetPerformersFormat(srcRenameOpConf[i + 7].Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
            } catch (Exception) {
                SetPerformersFormat(string.Empty);
            }
        }

        if (srcRenameOpConf[i + 8] != null) {
            try {
                SetUpdateTitle(bool.Parse(srcRenameOpConf[i + 8].Trim()));
            } catch (Exception) {
                SetUpdateTitle(false);
            }
        }

        if (srcRenameOpConf[i + 9] != null) {
            try {
                SetTitleFormat(srcRenameOpConf[i + 9].Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
            } catch (Exception) {
                SetTitleFormat(string.Empty);
            }
        }

        if (srcRenameOpConf[i + 10] != null) {
            try {
                SetUpdateAlbum(bool.Parse(srcRenameOpConf[i + 10].Trim()));
            } catch (Exception) {
                SetUpdateAlbum(false);
            }
        }

        if (srcRenameOpConf[i + 11] != null) {
            try {
                SetAlbumFormat(srcRenameOpConf[i + 11].Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
            } catch (Exception) {
                SetAlbumFormat(string.Empty);
            }
        }

        if (srcRenameOpConf[i + 12] != null) {
            try {
                SetUpdateYear(bool.Parse(srcRenameOpConf[i + 12].Trim()));
            } catch (Exception) {
                SetUpdateYear(false);
            }
        }

        if (srcRenameOpConf[i + 13] != null) {
            try {
                SetYearValue(int.Parse(srcRenameOpConf[i + 13].Trim()));
            } catch (Exception) {
                SetYearValue(DateTime.Now.Year);
            }
        }

        if (srcRenameOpConf[i + 14] != null) {
            try {
                SetUpdateGenres(bool.Parse(srcRenameOpConf[i + 14].Trim()));
            } catch (Exception) {
                SetUpdateGenres(false);
            }
        }

        if (srcRenameOpConf[i + 15] != null) {
            try {
                SetGenreValue(srcRenameOpConf[i + 15].Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
            } catch (Exception) {
                SetGenreValue(string.Empty);
            }
        }

        if (srcRenameOpConf[i + 16] != null) {
            try {
                SetUpdateComment(bool.Parse(srcRenameOpConf[i + 16].Trim()));
            } catch (Exception) {
                SetUpdateComment(false);
            }
        }

        if (srcRenameOpConf[i + 17] != null) {
            try {
                SetCommentFormat(srcRenameOpConf[i + 17].Replace(ResourceStrings.wk(-959915539), string.Empty).Replace(ResourceStrings.wk(-959915531), ResourceStrings.wk(-959915539)));
            } catch (Exception) {
                SetCommentFormat(string.Empty);
            }
        }
    }
    #endregion

    #region Interface Properties

    /// <summary>
    /// Gets whether the first additional tag format is written.
    /// </summary>
    public bool GetWriteId3v2()
    {
        return writeId3v2;
    }

    /// <summary>
    /// Sets whether the first additional tag format is written.
    /// </summary>
    public void SetWriteId3v2(bool value)
    {
        writeId3v2 = value;
    }

    /// <summary>
    /// Gets whether the second additional tag format is written.
    /// </summary>
    public bool GetWriteApeTags()
    {
        return writeApeTags;
    }

    /// <summary>
    /// Sets whether the second additional tag format is written.
    /// </summary>
    public void SetWriteApeTags(bool value)
    {
        writeApeTags = value;
    }

    /// <summary>
    /// Gets whether the tag formats already in the file are used.
    /// </summary>
    public bool GetPreferExistingTags()
    {
        return preferExistingTags;
    }

    /// <summary>
    /// Sets whether the tag formats already in the file are used.
    /// </summary>
    public void SetPreferExistingTags(bool value)
    {
        preferExistingTags = value;
    }

    /// <summary>
    /// Gets whether the track number is written.
    /// </summary>
    public bool GetUpdateTrackNumber()
    {
        return updateTrackNumber;
    }

    /// <summary>
    /// Sets whether the track number is written.
    /// </summary>
    public void SetUpdateTrackNumber(bool value)
    {
        updateTrackNumber = value;
    }

    /// <summary>
    /// Gets whether the track number is counted up from file to file.
    /// </summary>
    public bool GetAutoIncrementTrack()
    {
        return autoIncrementTrack;
    }

    /// <summary>
    /// Sets whether the track number is counted up from file to file.
    /// </summary>
    public void SetAutoIncrementTrack(bool value)
    {
        autoIncrementTrack = value;
    }

    /// <summary>
    /// Gets the track number, or the first one when counting up.
    /// </summary>
    public int GetTrackNumberStart()
    {
        return trackNumberStart;
    }

    /// <summary>
    /// Sets the track number, or the first one when counting up.
    /// </summary>
    public void SetTrackNumberStart(int value)
    {
        trackNumberStart = value;
    }

    /// <summary>
    /// Gets whether the performers are written.
    /// </summary>
    public bool GetUpdatePerformers()
    {
        return updatePerformers;
    }

    /// <summary>
    /// Sets whether the performers are written.
    /// </summary>
    public void SetUpdatePerformers(bool value)
    {
        updatePerformers = value;
    }

    /// <summary>
    /// Gets the format used to set the performers.
    /// </summary>
    public string GetPerformersFormat()
    {
        return performersFormat;
    }

    /// <summary>
    /// Sets the format used to set the performers.
    /// </summary>
    public void SetPerformersFormat(string value)
    {
        performersFormat = value;
    }

    /// <summary>
    /// Gets whether the title is written.
    /// </summary>
    public bool GetUpdateTitle()
    {
        return updateTitle;
    }

    /// <summary>
    /// Sets whether the title is written.
    /// </summary>
    public void SetUpdateTitle(bool value)
    {
        updateTitle = value;
    }

    /// <summary>
    /// Gets the format used to set the title.
    /// </summary>
    public string GetTitleFormat()
    {
        return titleFormat;
    }

    /// <summary>
    /// Sets the format used to set the title.
    /// </summary>
    public void SetTitleFormat(string value)
    {
        titleFormat = value;
    }

    /// <summary>
    /// Gets whether the album is written.
    /// </summary>
    public bool GetUpdateAlbum()
    {
        return updateAlbum;
    }

    /// <summary>
    /// Sets whether the album is written.
    /// </summary>
    public void SetUpdateAlbum(bool value)
    {
        updateAlbum = value;
    }

    /// <summary>
    /// Gets the format used to set the album.
    /// </summary>
    public string GetAlbumFormat()
    {
        return albumFormat;
    }

    /// <summary>
    /// Sets the format used to set the album.
    /// </summary>
    public void SetAlbumFormat(string value)
    {
        albumFormat = value;
    }

    /// <summary>
    /// Gets whether the year is written.
    /// </summary>
    public bool GetUpdateYear()
    {
        return updateYear;
    }

    /// <summary>
    /// Sets whether the year is written.
    /// </summary>
    public void SetUpdateYear(bool value)
    {
        updateYear = value;
    }

    /// <summary>
    /// Gets the year to write.
    /// </summary>
    public int GetYearValue()
    {
        return yearValue;
    }

    /// <summary>
    /// Sets the year to write.
    /// </summary>
    public void SetYearValue(int value)
    {
        yearValue = value;
    }

    /// <summary>
    /// Gets whether the genre is written.
    /// </summary>
    public bool GetUpdateGenres()
    {
        return updateGenres;
    }

    /// <summary>
    /// Sets whether the genre is written.
    /// </summary>
    public void SetUpdateGenres(bool value)
    {
        updateGenres = value;
    }

    /// <summary>
    /// Gets the genre to write.
    /// </summary>
    public string GetGenreValue()
    {
        return genreValue;
    }

    /// <summary>
    /// Sets the genre to write.
    /// </summary>
    public void SetGenreValue(string value)
    {
        genreValue = value;
    }

    /// <summary>
    /// Gets whether the comment is written.
    /// </summary>
    public bool GetUpdateComment()
    {
        return updateComment;
    }

    /// <summary>
    /// Sets whether the comment is written.
    /// </summary>
    public void SetUpdateComment(bool value)
    {
        updateComment = value;
    }

    /// <summary>
    /// Gets the format used to set the comment.
    /// </summary>
    public string GetCommentFormat()
    {
        return commentFormat;
    }

    /// <summary>
    /// Sets the format used to set the comment.
    /// </summary>
    public void SetCommentFormat(string value)
    {
        commentFormat = value;
    }
    #endregion
}
#endregion
