/*
 * Holds the program's settings in one object: fixed program details, file locations derived from
 * two base paths, and user choices such as window geometry, list column widths and scanning
 * options. ResetDefaults restores the instance settings and is run by the constructor. SaveToFile
 * writes a chosen subset of the settings into a fixed XML template, passing the registration
 * values and the expiry flag through CommonTypes.Encrypt. LoadFromFile resets first, then reads
 * back each element that is present, falling back to a default for any value that fails to parse.
 * Settings left out of the template, such as command line mode, last only for the session.
 */
using System;
using System.IO;
using System.Xml;

namespace File_Renamer_Turbo
{
    /// <summary>
    /// Each setting is a private field with a Get/Set method pair rather than a property. Adding a
    /// persisted setting takes four matching edits, all keyed by the same element name: a reset in
    /// ResetDefaults, an empty element in the SaveToFile template, a write block in SaveToFile and
    /// a read block in LoadFromFile.
    /// </summary>
    [Serializable]
    public sealed class Config
    {
        /// <summary>
        /// Fixed program details, reached only through their getters; they are static, so
        /// ResetDefaults and the XML file leave them untouched.
        /// </summary>
        private static string sProgramName = @"File Renamer Turbo";
        private static string sVersionNumber = @"1.7.0";
        private static string sEmail = @"contact@mail.example";
        private static string sInstallationUrl = @"http://downloads.example/FileRenamerTurbo/";

        /// <summary>
        /// Command line mode, like the status window and error message flags below, is not written
        /// to the XML file, so each load sets it back to its default.
        /// </summary>
        private bool bCommandLineMode = false;
        private bool bHasExpired = false;
        /// <summary>
        /// Apart from the application filename, which SetApplicationFilename also sets, these
        /// fields have no setters of their own: SetApplicationPath fills the application filename
        /// and path and the help and shell context file names, and SetUserAppDataPath fills the
        /// rest.
        /// </summary>
        private string sApplicationFilename = string.Empty;
        private string sApplicationPath = string.Empty;
        private string sFilterProfilePath = string.Empty;
        private string sUserAppDataPath = string.Empty;
        private string sConfigFilename = string.Empty;
        private string sHelpFilename = string.Empty;
        private string sShellContextFilename = string.Empty;
        private string sLogFilename = string.Empty;
        private string sFilterSettingsFilename = string.Empty;
        /// <summary>
        /// Like the other instance field initializers, this one is replaced straight away by the
        /// constructor's call to ResetDefaults, so a default has to be changed there to take
        /// effect.
        /// </summary>
        private bool bFirstRun = true;
        private bool bShowStatusWindow = true;
        private bool bShowErrorMessages = true;
        private bool bWindowFullscreen = false;
        private bool bAddFolders = false;
        private string sRegistrationName = string.Empty;
        private string sRegistrationKey = string.Empty;
        /// <summary>
        /// Starts from CommonTypes.DefaultQuality, which is also the fallback when the stored value
        /// cannot be decrypted and parsed as an integer.
        /// </summary>
        private int iRegistrationDemoValue = CommonTypes.DefaultQuality;
        /// <summary>
        /// -1 is the window and column value used by ResetDefaults and by LoadFromFile whenever a
        /// stored number fails to parse.
        /// </summary>
        private int iWindowWidth = -1;
        private int iWindowHeight = -1;
        private int iWindowPositionX = -1;
        private int iWindowPositionY = -1;
        private int iColumnWidth1 = -1;
        private int iColumnWidth2 = -1;
        private int iColumnWidth3 = -1;
        private int iColumnWidth4 = -1;
        private int iColumnWidth5 = -1;
        private bool bShowShellContextInWindows = true;
        private bool bScanSubfolders = true;
        private bool bShowHelpBubbleTips = true;
        private bool bModifyVideoMusicTags = false;
        private string sGuiSkinName = @"Office 2007 Blue";
        private string sLastAddedFile = string.Empty;
        private string sLastAddedFolder = string.Empty;

        /// <summary>
        /// Runs ResetDefaults with empty base paths, so a new instance holds bare file names until
        /// SetApplicationPath and SetUserAppDataPath are given real paths.
        /// </summary>
        public Config()
        {
            ResetDefaults();
        }

        /// <summary>
        /// Calling SetApplicationPath and SetUserAppDataPath with empty strings leaves the derived
        /// names without a folder; for example, GetConfigFilename then returns
        /// "FileRenamerTurbo.config". It also skips creating the filter profile folder.
        /// LoadFromFile calls this before reading, so the values set here are also the values for
        /// any element absent from the file.
        /// </summary>
        public void ResetDefaults()
        {
            SetApplicationPath(string.Empty);
            SetUserAppDataPath(string.Empty);
            SetRegistrationDemoValue(CommonTypes.DefaultQuality);
            SetRegistrationName(string.Empty);
            SetRegistrationKey(string.Empty);
            SetHasExpired(false);
            SetFirstRun(true);
            SetCommandLineMode(false);
            SetShowStatusWindow(true);
            SetShowErrorMessages(true);
            SetWindowFullscreen(false);
            SetWindowWidth(-1);
            SetWindowHeight(-1);
            SetWindowPositionX(-1);
            SetWindowPositionY(-1);
            SetColumnWidth1(-1);
            SetColumnWidth2(-1);
            SetColumnWidth3(-1);
            SetColumnWidth4(-1);
            SetColumnWidth5(-1);
            SetShowShellContextInWindows(true);
            SetScanSubfolders(true);
            SetAddFolders(false);
            SetShowHelpBubbleTips(true);
            SetGuiSkinName(@"Office 2007 Blue");
            SetModifyVideoMusicTags(false);
            SetLastAddedFile(string.Empty);
            SetLastAddedFolder(string.Empty);
        }

        /// <summary>
        /// Builds the document from a fixed template holding one empty element per persisted
        /// setting, fills each element's text, then saves to the given filename, replacing an
        /// existing file. Returns true only when every step, including the save, succeeds; any
        /// exception gives false instead of propagating.
        /// </summary>
        public bool SaveToFile(string p_sFilename)
        {
            XmlDocument docDataRoot = new XmlDocument();
            XmlNode nodeRoot;
            XmlNode nodeElem;
            bool bReturn = false;

            try
            {
                // The element names here are the lookup keys used by both SaveToFile and
                // LoadFromFile; a setting with no element here is skipped by the SelectSingleNode
                // checks below and never saved.
                docDataRoot.LoadXml(@"<?xml version=""1.0"" encoding=""UTF-8""?><Config><RegistrationDemoValue/><RegistrationName/><RegistrationKey/><HasExpired/><FirstRun/><WindowWidth/><WindowHeight/><WindowPositionX/><WindowPositionY/><WindowFullscreen/><ColumnWidth1/><ColumnWidth2/><ColumnWidth3/><ColumnWidth4/><ColumnWidth5/><ShowShellContextInWindows/><ScanSubfolders/><AddFolders/><ShowHelpBubbleTips/><GuiSkinName/><ModifyVideoMusicTags/><LastAddedFile/><LastAddedFolder/></Config>");

                nodeRoot = docDataRoot.DocumentElement;
                // The template always has children, so this check passes for the literal above; it
                // matters only if the template is edited down to an empty root.
                if (nodeRoot != null && nodeRoot.FirstChild != null && nodeRoot.ChildNodes.Count > 0)
                {
                    nodeElem = nodeRoot.SelectSingleNode("RegistrationDemoValue");
                    if (nodeElem != null)
                    {
                        // The registration values and the expiry flag go through
                        // CommonTypes.Encrypt, and LoadFromFile decrypts these same four elements;
                        // any other element must stay plain text to be read back.
                        nodeElem.InnerText = CommonTypes.Encrypt(GetRegistrationDemoValue().ToString());
                    }

                    nodeElem = nodeRoot.SelectSingleNode("RegistrationName");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = CommonTypes.Encrypt(GetRegistrationName());
                    }

                    nodeElem = nodeRoot.SelectSingleNode("RegistrationKey");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = CommonTypes.Encrypt(GetRegistrationKey());
                    }

                    nodeElem = nodeRoot.SelectSingleNode("HasExpired");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = CommonTypes.Encrypt(GetHasExpired().ToString());
                    }

                    nodeElem = nodeRoot.SelectSingleNode("FirstRun");
                    if (nodeElem != null)
                    {
                        // Booleans are written with bool.ToString, giving "True" or "False", which
                        // bool.Parse in LoadFromFile accepts.
                        nodeElem.InnerText = GetFirstRun().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("WindowWidth");
                    if (nodeElem != null)
                    {
                        // Integers are written with int.ToString, so the -1 default is stored as
                        // "-1" and read back unchanged by int.Parse.
                        nodeElem.InnerText = GetWindowWidth().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("WindowHeight");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetWindowHeight().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("WindowPositionX");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetWindowPositionX().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("WindowPositionY");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetWindowPositionY().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("WindowFullscreen");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetWindowFullscreen().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ColumnWidth1");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetColumnWidth1().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ColumnWidth2");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetColumnWidth2().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ColumnWidth3");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetColumnWidth3().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ColumnWidth4");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetColumnWidth4().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ColumnWidth5");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetColumnWidth5().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ShowShellContextInWindows");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetShowShellContextInWindows().ToString();
                    }
                    
                    nodeElem = nodeRoot.SelectSingleNode("ScanSubfolders");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetScanSubfolders().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("AddFolders");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetAddFolders().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ShowHelpBubbleTips");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetShowHelpBubbleTips().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("GuiSkinName");
                    if (nodeElem != null)
                    {
                        // Strings are stored as they are; XmlDocument escapes characters such as &
                        // or < when it saves.
                        nodeElem.InnerText = GetGuiSkinName();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ModifyVideoMusicTags");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetModifyVideoMusicTags().ToString();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("LastAddedFile");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetLastAddedFile();
                    }

                    nodeElem = nodeRoot.SelectSingleNode("LastAddedFolder");
                    if (nodeElem != null)
                    {
                        nodeElem.InnerText = GetLastAddedFolder();
                    }
                }

                // Save writes the filled document to the path; a missing folder or a locked file
                // throws, which the catch below turns into false.
                docDataRoot.Save(p_sFilename);
                bReturn = true;
            }
            catch (Exception err)
            {
                // The exception itself is dropped; callers learn only that the save failed.
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Rebuilds the settings from the given file and returns true when the file is missing or
        /// was read. It returns false when the XML cannot be loaded or when CommonTypes.Decrypt
        /// throws for the name or key, leaving whatever had been set by then.
        /// </summary>
        public bool LoadFromFile(string p_sFilename)
        {
            XmlDocument docDataRoot = new XmlDocument();
            XmlNode nodeRoot;
            XmlNode nodeElem;
            bool bReturn = false;

            try
            {
                // Resetting first lets any missing element, and the whole state after an early
                // failure, fall back to defaults. The application and user data paths, which the
                // file does not hold, are set again.
                string sApplicationFilenameKept = GetApplicationFilename();
                string sUserAppDataPathKept = GetUserAppDataPath();
                ResetDefaults();
                // SetApplicationPath takes the full application filename and derives the folder
                // from it, so passing the kept filename restores both the filename and the path.
                SetApplicationPath(sApplicationFilenameKept);
                // Setting the user data path again also recomputes the log, config and filter file
                // names and, for a non-empty path, creates the filter profile folder.
                SetUserAppDataPath(sUserAppDataPathKept);

                if (!File.Exists(p_sFilename))
                {
                    // A missing file is not an error: an empty root has no children, the guard
                    // below skips every read, and the method returns true with the settings at
                    // their defaults.
                    docDataRoot.LoadXml(@"<?xml version=""1.0"" encoding=""UTF-8""?><Config></Config>");
                }
                else
                {
                    // Malformed XML or an unreadable file throws here and ends the load with
                    // false.
                    docDataRoot.Load(p_sFilename);
                }

                // get root element
                nodeRoot = docDataRoot.DocumentElement;
                // Requiring a first child means a root with no elements is treated like a missing
                // file.
                if (nodeRoot != null && nodeRoot.FirstChild != null && nodeRoot.ChildNodes.Count > 0)
                {
                    nodeElem = nodeRoot.SelectSingleNode("RegistrationDemoValue");
                    if (nodeElem != null)
                    {
                        // Decrypt and parse sit in one try, so a failure in either sets
                        // CommonTypes.DefaultQuality rather than aborting the load.
                        try
                        {
                            SetRegistrationDemoValue(int.Parse(CommonTypes.Decrypt(nodeElem.InnerText).Trim()));
                        }
                        catch (Exception err)
                        {
                            SetRegistrationDemoValue(CommonTypes.DefaultQuality);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("RegistrationName");
                    if (nodeElem != null)
                    {
                        // Unlike the parsed values, the decrypted name and key have no local try,
                        // so an exception from CommonTypes.Decrypt leaves this method through the
                        // outer catch, returns false and leaves every later element unread.
                        SetRegistrationName(CommonTypes.Decrypt(nodeElem.InnerText));
                    }

                    nodeElem = nodeRoot.SelectSingleNode("RegistrationKey");
                    if (nodeElem != null)
                    {
                        SetRegistrationKey(CommonTypes.Decrypt(nodeElem.InnerText));
                    }

                    nodeElem = nodeRoot.SelectSingleNode("HasExpired");
                    if (nodeElem != null)
                    {
                        try
                        {
                            // The expiry flag is decrypted before parsing; text that does not
                            // decrypt to "True" or "False", in any letter case, leaves it false.
                            SetHasExpired(bool.Parse(CommonTypes.Decrypt(nodeElem.InnerText).Trim()));
                        }
                        catch (Exception err)
                        {
                            SetHasExpired(false);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("FirstRun");
                    if (nodeElem != null)
                    {
                        try
                        {
                            // FirstRun falls back to true, matching ResetDefaults, when its text
                            // is not a boolean.
                            SetFirstRun(bool.Parse(nodeElem.InnerText.Trim()));
                        }
                        catch (Exception err)
                        {
                            SetFirstRun(true);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("WindowWidth");
                    if (nodeElem != null)
                    {
                        // Each parsed value has its own try block, so one bad entry falls back to
                        // its default without stopping the rest; for example, an empty
                        // <WindowWidth/> gives an empty string, int.Parse throws, and the width
                        // becomes -1 while the height is still read.
                        try
                        {
                            SetWindowWidth(int.Parse(nodeElem.InnerText));
                        }
                        catch (Exception err)
                        {
                            SetWindowWidth(-1);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("WindowHeight");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetWindowHeight(int.Parse(nodeElem.InnerText));
                        }
                        catch (Exception err)
                        {
                            SetWindowHeight(-1);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("WindowPositionX");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetWindowPositionX(int.Parse(nodeElem.InnerText));
                        }
                        catch (Exception err)
                        {
                            SetWindowPositionX(-1);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("WindowPositionY");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetWindowPositionY(int.Parse(nodeElem.InnerText));
                        }
                        catch (Exception err)
                        {
                            SetWindowPositionY(-1);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("WindowFullscreen");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetWindowFullscreen(bool.Parse(nodeElem.InnerText.Trim()));
                        }
                        catch (Exception err)
                        {
                            SetWindowFullscreen(false);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ColumnWidth1");
                    if (nodeElem != null)
                    {
                        try
                        {
                            // Trim is applied to some values and not others; int.Parse and
                            // bool.Parse already ignore leading and trailing white space, so both
                            // forms read the same.
                            SetColumnWidth1(int.Parse(nodeElem.InnerText.Trim()));
                        }
                        catch (Exception err)
                        {
                            SetColumnWidth1(-1);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ColumnWidth2");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetColumnWidth2(int.Parse(nodeElem.InnerText.Trim()));
                        }
                        catch (Exception err)
                        {
                            SetColumnWidth2(-1);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ColumnWidth3");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetColumnWidth3(int.Parse(nodeElem.InnerText.Trim()));
                        }
                        catch (Exception err)
                        {
                            SetColumnWidth3(-1);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ColumnWidth4");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetColumnWidth4(int.Parse(nodeElem.InnerText.Trim()));
                        }
                        catch (Exception err)
                        {
                            SetColumnWidth4(-1);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ColumnWidth5");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetColumnWidth5(int.Parse(nodeElem.InnerText));
                        }
                        catch (Exception err)
                        {
                            SetColumnWidth5(-1);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ShowShellContextInWindows");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetShowShellContextInWindows(bool.Parse(nodeElem.InnerText));
                        }
                        catch (Exception err)
                        {
                            SetShowShellContextInWindows(true);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ScanSubfolders");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetScanSubfolders(bool.Parse(nodeElem.InnerText));
                        }
                        catch (Exception err)
                        {
                            SetScanSubfolders(true);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ShowHelpBubbleTips");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetShowHelpBubbleTips(bool.Parse(nodeElem.InnerText.Trim()));
                        }
                        catch (Exception err)
                        {
                            SetShowHelpBubbleTips(true);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("GuiSkinName");
                    if (nodeElem != null)
                    {
                        // Read without parsing or a fallback, so an empty GuiSkinName element
                        // yields an empty skin name rather than the default.
                        SetGuiSkinName(nodeElem.InnerText);
                    }

                    // Elements are found by name, so the read order here need not match the order
                    // in the template.
                    nodeElem = nodeRoot.SelectSingleNode("AddFolders");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetAddFolders(bool.Parse(nodeElem.InnerText));
                        }
                        catch (Exception err)
                        {
                            SetAddFolders(false);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("ModifyVideoMusicTags");
                    if (nodeElem != null)
                    {
                        try
                        {
                            SetModifyVideoMusicTags(bool.Parse(nodeElem.InnerText.Trim()));
                        }
                        catch (Exception err)
                        {
                            SetModifyVideoMusicTags(false);
                        }
                    }

                    nodeElem = nodeRoot.SelectSingleNode("LastAddedFile");
                    if (nodeElem != null)
                    {
                        // The last added file and folder come back as the stored text, and as an
                        // empty string when their element is empty.
                        SetLastAddedFile(nodeElem.InnerText);
                    }

                    nodeElem = nodeRoot.SelectSingleNode("LastAddedFolder");
                    if (nodeElem != null)
                    {
                        SetLastAddedFolder(nodeElem.InnerText);
                    }
                }

                // Reaching here means the XML loaded and the reads without a local catch did not
                // throw; parse failures handled above still count as success.
                bReturn = true;
            }
            catch (Exception err)
            {
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Derived by SetUserAppDataPath as the user data path followed by
        /// "FileRenamerTurbo.config"; this name itself is not stored in the file.
        /// </summary>
        public string GetConfigFilename()
        {
            return sConfigFilename;
        }

        public string GetHelpFilename()
        {
            return sHelpFilename;
        }

        public string GetShellContextFilename()
        {
            return sShellContextFilename;
        }

        public string GetLogFilename()
        {
            return sLogFilename;
        }

        public string GetFilterSettingsFilename()
        {
            return sFilterSettingsFilename;
        }

        /// <summary>
        /// Kept as a plain integer here; only the copy in the file is encrypted.
        /// </summary>
        public int GetRegistrationDemoValue()
        {
            return iRegistrationDemoValue;
        }

        public void SetRegistrationDemoValue(int p_iRegistrationDemoValue)
        {
            iRegistrationDemoValue = p_iRegistrationDemoValue;
        }

        public string GetRegistrationName()
        {
            return sRegistrationName;
        }

        public void SetRegistrationName(string p_sRegistrationName)
        {
            sRegistrationName = p_sRegistrationName;
        }

        public string GetRegistrationKey()
        {
            return sRegistrationKey;
        }

        public void SetRegistrationKey(string p_sRegistrationKey)
        {
            sRegistrationKey = p_sRegistrationKey;
        }

        public bool GetFirstRun()
        {
            return bFirstRun;
        }

        public void SetFirstRun(bool p_bFirstRun)
        {
            bFirstRun = p_bFirstRun;
        }

        public bool GetCommandLineMode()
        {
            return bCommandLineMode;
        }

        public void SetCommandLineMode(bool p_bCommandLineMode)
        {
            bCommandLineMode = p_bCommandLineMode;
        }

        /// <summary>
        /// Persisted only in encrypted form, under the HasExpired element.
        /// </summary>
        public bool GetHasExpired()
        {
            return bHasExpired;
        }

        public void SetHasExpired(bool p_p_bHasExpired)
        {
            bHasExpired = p_p_bHasExpired;
        }

        public bool GetShowStatusWindow()
        {
            return bShowStatusWindow;
        }

        public void SetShowStatusWindow(bool p_bShowStatusWindow)
        {
            bShowStatusWindow = p_bShowStatusWindow;
        }

        public int GetWindowWidth()
        {
            return iWindowWidth;
        }

        public void SetWindowWidth(int p_iWindowWidth)
        {
            iWindowWidth = p_iWindowWidth;
        }

        public int GetWindowHeight()
        {
            return iWindowHeight;
        }

        public void SetWindowHeight(int p_iWindowHeight)
        {
            iWindowHeight = p_iWindowHeight;
        }

        public int GetWindowPositionX()
        {
            return iWindowPositionX;
        }

        public void SetWindowPositionX(int p_iWindowPositionX)
        {
            iWindowPositionX = p_iWindowPositionX;
        }

        public int GetWindowPositionY()
        {
            return iWindowPositionY;
        }

        public void SetWindowPositionY(int p_iWindowPositionY)
        {
            iWindowPositionY = p_iWindowPositionY;
        }

        public bool GetWindowFullscreen()
        {
            return bWindowFullscreen;
        }

        public void SetWindowFullscreen(bool bWindowFullscreen)
        {
            this.bWindowFullscreen = bWindowFullscreen;
        }

        public int GetColumnWidth1()
        {
            return iColumnWidth1;
        }

        public void SetColumnWidth1(int p_iColumnWidth1)
        {
            this.iColumnWidth1 = p_iColumnWidth1;
        }

        public int GetColumnWidth2()
        {
            return iColumnWidth2;
        }

        public void SetColumnWidth2(int p_iColumnWidth2)
        {
            this.iColumnWidth2 = p_iColumnWidth2;
        }

        public int GetColumnWidth3()
        {
            return iColumnWidth3;
        }

        public void SetColumnWidth3(int p_iColumnWidth3)
        {
            this.iColumnWidth3 = p_iColumnWidth3;
        }

        public int GetColumnWidth4()
        {
            return iColumnWidth4;
        }

        public void SetColumnWidth4(int p_iColumnWidth4)
        {
            this.iColumnWidth4 = p_iColumnWidth4;
        }

        public int GetColumnWidth5()
        {
            return iColumnWidth5;
        }

        public void SetColumnWidth5(int p_iColumnWidth5)
        {
            this.iColumnWidth5 = p_iColumnWidth5;
        }

        public bool GetShowShellContextInWindows()
        {
            return bShowShellContextInWindows;
        }

        public void SetShowShellContextInWindows(bool bShowShellContextInWindows)
        {
            this.bShowShellContextInWindows = bShowShellContextInWindows;
        }

        public string GetApplicationPath()
        {
            return sApplicationPath;
        }

        /// <summary>
        /// The argument is the full application filename: the method stores it as the filename,
        /// cuts it after the last backslash to get the folder, and builds the help and shell
        /// context file names from that folder. For C:\Tools\Renamer\app.exe the folder is
        /// C:\Tools\Renamer\ and the help file is C:\Tools\Renamer\README.HTML.
        /// </summary>
        public void SetApplicationPath(string p_sApplicationPath)
        {
            string sInputConfigFilename;

            sInputConfigFilename = p_sApplicationPath;

            SetApplicationFilename(sInputConfigFilename);

            sApplicationPath = sInputConfigFilename;

            // LastIndexOf returns -1 when there is no backslash, so the length becomes 0 and the
            // folder is empty, giving bare help and shell context names. A null input throws here.
            sApplicationPath = sApplicationPath.Substring(0, sApplicationPath.LastIndexOf(@"\") + 1);

            sHelpFilename = sApplicationPath + @"README.HTML";
            sShellContextFilename = sApplicationPath + @"ShellContextEditor.exe";
        }

        public string GetFilterProfilePath()
        {
            return sFilterProfilePath;
        }

        public string GetApplicationFilename()
        {
            return sApplicationFilename;
        }

        public void SetApplicationFilename(string p_sApplicationFilename)
        {
            sApplicationFilename = p_sApplicationFilename;
        }

        public string GetUserAppDataPath()
        {
            return sUserAppDataPath;
        }

        /// <summary>
        /// The argument is used as a prefix with nothing inserted, so it needs its own trailing
        /// backslash; for D:\Data\ the config file becomes D:\Data\FileRenamerTurbo.config and the
        /// profile folder D:\Data\FilterProfiles\.
        /// </summary>
        public void SetUserAppDataPath(string p_sUserAppDataPath)
        {
            sUserAppDataPath = p_sUserAppDataPath;

            sLogFilename = sUserAppDataPath + @"FileRenamerTurbo.log";

            sConfigFilename = sUserAppDataPath + @"FileRenamerTurbo.config";

            sFilterProfilePath = sUserAppDataPath + @"FilterProfiles\";

            sFilterSettingsFilename = sUserAppDataPath + @"FilterSettings.config";

            // The comparison matches when the user path is empty or null, since concatenating null
            // gives just the suffix; this keeps ResetDefaults and the constructor from creating a
            // relative FilterProfiles folder. Otherwise CreateDirectory makes the folder and any
            // missing parents, does nothing if it already exists, and lets its errors reach the
            // caller.
            if (sFilterProfilePath.CompareTo(@"FilterProfiles\") != 0)
            {
                Directory.CreateDirectory(sFilterProfilePath);
            }
        }

        /// <summary>
        /// The program details come from static fields and are the same for every instance.
        /// </summary>
        public string GetProgramName()
        {
            return sProgramName;
        }

        public string GetVersionNumber()
        {
            return sVersionNumber;
        }

        public string GetEmail()
        {
            return sEmail;
        }

        public string GetInstallationUrl()
        {
            return sInstallationUrl;
        }

        public bool GetShowErrorMessages()
        {
            return bShowErrorMessages;
        }

        public void SetShowErrorMessages(bool p_bShowErrorMessages)
        {
            bShowErrorMessages = p_bShowErrorMessages;
        }

        /// <summary>
        /// Persisted as plain text under ScanSubfolders; it becomes true on reset or when the
        /// stored text is not a boolean.
        /// </summary>
        public bool GetScanSubfolders()
        {
            return bScanSubfolders;
        }

        public void SetScanSubfolders(bool p_bScanSubfolders)
        {
            bScanSubfolders = p_bScanSubfolders;
        }

        public bool GetAddFolders()
        {
            return bAddFolders;
        }

        /// <summary>
        /// Persisted as plain text under AddFolders, with false as both the reset value and the
        /// parse fallback.
        /// </summary>
        public void SetAddFolders(bool p_bAddFolders)
        {
            bAddFolders = p_bAddFolders;
        }

        public bool GetShowHelpBubbleTips()
        {
            return bShowHelpBubbleTips;
        }

        public void SetShowHelpBubbleTips(bool p_bShowHelpBubbleTips)
        {
            bShowHelpBubbleTips = p_bShowHelpBubbleTips;
        }

        public string GetGuiSkinName()
        {
            return sGuiSkinName;
        }

        public void SetGuiSkinName(string p_sGuiSkinName)
        {
            sGuiSkinName = p_sGuiSkinName;
        }

        /// <summary>
        /// Persisted under ModifyVideoMusicTags and read back with a false fallback.
        /// </summary>
        public bool GetModifyVideoMusicTags()
        {
            return bModifyVideoMusicTags;
        }

        public void SetModifyVideoMusicTags(bool bModifyVideoMusicTags)
        {
            this.bModifyVideoMusicTags = bModifyVideoMusicTags;
        }

        /// <summary>
        /// Persisted as plain text under LastAddedFile; a reset clears it to an empty string.
        /// </summary>
        public string GetLastAddedFile()
        {
            return sLastAddedFile;
        }

        public void SetLastAddedFile(string p_sLastAddedFile)
        {
            sLastAddedFile = p_sLastAddedFile;
        }

        public string GetLastAddedFolder()
        {
            return sLastAddedFolder;
        }

        /// <summary>
        /// Persisted as plain text under LastAddedFolder and cleared to an empty string by a reset.
        /// </summary>
        public void SetLastAddedFolder(string p_sLastAddedFolder)
        {
            sLastAddedFolder = p_sLastAddedFolder;
        }
    }
}
