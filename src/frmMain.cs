/*
 * Main window over one AppContext, with its controls and menus built in code. The file list is a
 * virtual list whose rows are made on demand. Each row maps a list position through the context's
 * sorted indexes to a file index, so every command on selected rows goes through GetSortedIndexes.
 * Menu commands change the context and then call RefreshFiles, which reruns the actions and
 * resizes the list. Action commands call RefreshActions, which rebuilds the action list and then
 * refreshes the files. Rename, undo and redo keep snapshots in the context's pending changes, with
 * the selected index marking the last one applied. On closing, the window geometry and column
 * widths go back into the config.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using File_Renamer_Turbo;

/// <summary>
/// The main window: the file list with the preview of the new names, the action list with the
/// selected action's editor beside it, and a menu that reaches the commands of AppContext.
/// </summary>
public sealed class frmMain : Form
{
    /// <summary>
    /// The keys CreateAction knows, one per action type, in the order it tests them.
    /// </summary>
    private static readonly int[] ActionKeys = { -959951967, -959937171, -959915875, -959951946, -959952000, -959951982, -959914308, -959951891, -959951875, -959951907, -959907174, -959952849, -959952834, -959952887, -959952793, -959952819, -959952715, -959952712, -959915609, -959952749, -959922269, -959952651, -959952696, -959952601 };

    private AppContext context;
    private DoubleBufferedListView fileList;
    private ListView actionList;
    private Panel editorPanel;
    /// <summary>
    /// True while RefreshActions rebuilds the items, so the check and selection handlers ignore the
    /// events that rebuilding raises.
    /// </summary>
    private bool filling;

    /// <summary>
    /// The order matters: RestoreWindow sets widths on columns that InitializeComponent creates,
    /// and RefreshActions(null) fills the action list with nothing selected and then refreshes the
    /// files.
    /// </summary>
    public frmMain(AppContext context)
    {
        this.context = context;
        InitializeComponent();
        RestoreWindow();
        RefreshActions(null);
    }

    /// <summary>
    /// The Add submenu creates one sample action per key only to read its caption; keys for which
    /// CreateAction returns null get no item, and each item keeps its key in Tag for
    /// AddAction_Click. The sort loop copies the loop variable into sortMode so that each delegate
    /// keeps its own mode.
    /// </summary>
    private void InitializeComponent()
    {
        Text = context.GetConfig().GetProgramName() + " " + context.GetConfig().GetVersionNumber();
        ClientSize = new Size(900, 620);

        fileList = new DoubleBufferedListView();
        fileList.Dock = DockStyle.Fill;
        fileList.View = View.Details;
        fileList.VirtualMode = true;
        fileList.FullRowSelect = true;
        fileList.HideSelection = false;
        fileList.AllowDrop = true;
        fileList.SmallImageList = AppContext.IconList;
        // The five columns are the five widths the config keeps.
        foreach (string column in new string[] { "Name", "New name", "Folder", "New folder", "Message" })
            fileList.Columns.Add(column, 180);
        fileList.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(FileList_RetrieveVirtualItem);
        fileList.DragEnter += new DragEventHandler(FileList_DragEnter);
        fileList.DragDrop += new DragEventHandler(FileList_DragDrop);
        // An entry dragged onto a range editor's sample name, under the format that editor takes.
        fileList.ItemDrag += delegate(object sender, ItemDragEventArgs e) { fileList.DoDragDrop(new DataObject("DevExpress.XtraBars.Docking.DockPanel", e.Item), DragDropEffects.Move); };
        fileList.DoubleClick += delegate { EditName(0); };

        actionList = new ListView();
        actionList.Dock = DockStyle.Left;
        actionList.Width = 260;
        actionList.View = View.Details;
        actionList.CheckBoxes = true;
        actionList.FullRowSelect = true;
        actionList.HideSelection = false;
        actionList.Columns.Add("Actions", 230);
        actionList.ItemChecked += new ItemCheckedEventHandler(ActionList_ItemChecked);
        actionList.SelectedIndexChanged += new EventHandler(ActionList_SelectedIndexChanged);

        editorPanel = new Panel();
        editorPanel.Dock = DockStyle.Fill;
        editorPanel.AutoScroll = true;

        Panel bottom = new Panel();
        bottom.Dock = DockStyle.Bottom;
        bottom.Height = 240;
        bottom.Controls.Add(editorPanel);
        bottom.Controls.Add(actionList);

        MenuStrip menu = new MenuStrip();
        ToolStripMenuItem files = AddItem(menu.Items, "Files", null);
        AddItem(files.DropDownItems, "Add files", AddFiles_Click);
        AddItem(files.DropDownItems, "Add folder", delegate { string folder = AskFolder(); if (folder != null) context.AddPath(folder); RefreshFiles(); });
        AddItem(files.DropDownItems, "Add subfolders", delegate { string folder = AskFolder(); if (folder != null) context.AddSubfolders(folder, context.GetConfig().GetScanSubfolders()); RefreshFiles(); });
        AddItem(files.DropDownItems, "Add by pattern", AddPattern_Click);
        AddItem(files.DropDownItems, "Add from list file", AddListFile_Click);
        ToolStripMenuItem scan = AddItem(files.DropDownItems, "Scan subfolders", null);
        scan.CheckOnClick = true;
        scan.CheckedChanged += delegate { context.GetConfig().SetScanSubfolders(scan.Checked); };
        ToolStripMenuItem folders = AddItem(files.DropDownItems, "Add folders themselves", null);
        folders.CheckOnClick = true;
        folders.CheckedChanged += delegate { context.GetConfig().SetAddFolders(folders.Checked); };
        files.DropDownOpening += delegate { scan.Checked = context.GetConfig().GetScanSubfolders(); folders.Checked = context.GetConfig().GetAddFolders(); };
        files.DropDownItems.Add(new ToolStripSeparator());
        AddItem(files.DropDownItems, "Remove", delegate { RemoveFiles(SelectedPositions()); });
        AddItem(files.DropDownItems, "Clear", ClearFiles_Click);
        AddItem(files.DropDownItems, "Move up", delegate { MoveFiles(true); });
        AddItem(files.DropDownItems, "Move down", delegate { MoveFiles(false); });
        ToolStripMenuItem sort = AddItem(files.DropDownItems, "Sort", null);
        foreach (CommonTypes.SortMode mode in Enum.GetValues(typeof(CommonTypes.SortMode)))
        {
            CommonTypes.SortMode sortMode = mode;
            AddItem(sort.DropDownItems, mode + " ascending", delegate { context.SortFiles(sortMode, true); RefreshFiles(); });
            AddItem(sort.DropDownItems, mode + " descending", delegate { context.SortFiles(sortMode, false); RefreshFiles(); });
        }
        AddItem(files.DropDownItems, "Save sorted paths", SaveSortedPaths_Click);
        files.DropDownItems.Add(new ToolStripSeparator());
        AddItem(files.DropDownItems, "Type new name", delegate { EditName(0); });
        AddItem(files.DropDownItems, "Type new folder", delegate { EditName(1); });
        AddItem(files.DropDownItems, "Exit", delegate { Close(); });

        ToolStripMenuItem actions = AddItem(menu.Items, "Actions", null);
        ToolStripMenuItem add = AddItem(actions.DropDownItems, "Add", null);
        foreach (int key in ActionKeys)
        {
            OptionsBase sample = context.CreateAction(ActionLine(key));
            if (sample == null)
                continue;
            AddItem(add.DropDownItems, sample.GetCaption(), AddAction_Click).Tag = key;
        }
        AddItem(actions.DropDownItems, "Enable all", delegate { context.EnableAllActions(); RefreshActions(SelectedActions()); });
        AddItem(actions.DropDownItems, "Disable all", delegate { context.DisableAllActions(); RefreshActions(SelectedActions()); });
        AddItem(actions.DropDownItems, "Toggle all", delegate { context.ToggleAllActions(); RefreshActions(SelectedActions()); });
        AddItem(actions.DropDownItems, "Remove", delegate { context.RemoveActions(SelectedActions()); RefreshActions(null); });
        AddItem(actions.DropDownItems, "Move up", delegate { ArrayList selected = SelectedActions(); context.MoveActionsUp(selected); RefreshActions(selected); });
        AddItem(actions.DropDownItems, "Move down", delegate { ArrayList selected = SelectedActions(); context.MoveActionsDown(selected); RefreshActions(selected); });
        AddItem(actions.DropDownItems, "Clear", delegate { context.ClearActions(); RefreshActions(null); });

        ToolStripMenuItem rename = AddItem(menu.Items, "Rename", null);
        AddItem(rename.DropDownItems, "Preview", delegate { RefreshFiles(); });
        AddItem(rename.DropDownItems, "Rename", Rename_Click);
        AddItem(rename.DropDownItems, "Undo", Undo_Click);
        AddItem(rename.DropDownItems, "Redo", Redo_Click);

        ToolStripMenuItem presets = AddItem(menu.Items, "Presets", null);
        AddItem(presets.DropDownItems, "Save preset", delegate { string name = AskText(string.Empty); if (name != null) context.SavePreset(name); });
        AddItem(presets.DropDownItems, "Load, rename, delete", delegate { if (ShowForm(new PathManagerForm(context)) == DialogResult.OK) RefreshActions(null); });

        ToolStripMenuItem tools = AddItem(menu.Items, "Tools", null);
        AddItem(tools.DropDownItems, "Command line", delegate { ShowForm(new GeneratorForm(context)); });
        AddItem(tools.DropDownItems, "Register", delegate { ShowForm(new RegistrationDialog(context)); });
        AddItem(tools.DropDownItems, "Options", delegate { ShowForm(new SkinSettingsForm(context)); });
        AddItem(tools.DropDownItems, "Shell context", delegate { context.RestartApplication(context.GetConfig().GetShowShellContextInWindows()); });

        // The last control added is docked first: the menu on top, the action row below, the
        // file list in the rest.
        Controls.Add(fileList);
        Controls.Add(bottom);
        Controls.Add(menu);
        MainMenuStrip = menu;
        FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
    }

    /// <summary>
    /// Menu parents pass a null handler and only open their submenu; the item is also named after
    /// its text.
    /// </summary>
    private static ToolStripMenuItem AddItem(ToolStripItemCollection items, string text, EventHandler handler)
    {
        ToolStripMenuItem item = new ToolStripMenuItem(text, null, handler);
        item.Name = text;
        items.Add(item);
        return item;
    }

    /// <summary>
    /// The serialized line, as OptionsBase.Serialize begins one, whose key at index 1 makes
    /// CreateAction create one action type.
    /// </summary>
    private static string ActionLine(int key)
    {
        // The string at one fixed resource key and the string at the given key are joined by '§'.
        return ResourceStrings.Get(-959951160) + "§" + ResourceStrings.Get(key);
    }

    #region Window state
    /// <summary>
    /// A stored width or height of 0 or less keeps the default client size of 900 by 620, and a
    /// negative X or Y keeps the default start position. StartPosition is switched to Manual so
    /// that the stored Location takes effect. A column width of 0 or less keeps the width of 180.
    /// </summary>
    private void RestoreWindow()
    {
        Config config = context.GetConfig();
        int[] widths = { config.GetColumnWidth1(), config.GetColumnWidth2(), config.GetColumnWidth3(), config.GetColumnWidth4(), config.GetColumnWidth5() };

        if (config.GetWindowWidth() > 0 && config.GetWindowHeight() > 0)
            Size = new Size(config.GetWindowWidth(), config.GetWindowHeight());
        if (config.GetWindowPositionX() >= 0 && config.GetWindowPositionY() >= 0)
        {
            StartPosition = FormStartPosition.Manual;
            Location = new Point(config.GetWindowPositionX(), config.GetWindowPositionY());
        }
        if (config.GetWindowFullscreen())
            WindowState = FormWindowState.Maximized;
        for (int i = 0; i < widths.Length; i++)
        {
            if (widths[i] > 0)
                fileList.Columns[i].Width = widths[i];
        }
    }

    private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        Config config = context.GetConfig();
        // While the window is maximized or minimized, RestoreBounds holds its normal bounds, so a
        // maximized window saves its normal size together with the maximized flag.
        Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;

        config.SetWindowWidth(bounds.Width);
        config.SetWindowHeight(bounds.Height);
        config.SetWindowPositionX(bounds.X);
        config.SetWindowPositionY(bounds.Y);
        config.SetWindowFullscreen(WindowState == FormWindowState.Maximized);
        config.SetColumnWidth1(fileList.Columns[0].Width);
        config.SetColumnWidth2(fileList.Columns[1].Width);
        config.SetColumnWidth3(fileList.Columns[2].Width);
        config.SetColumnWidth4(fileList.Columns[3].Width);
        config.SetColumnWidth5(fileList.Columns[4].Width);
        context.ApplyConfigPath(config.GetConfigFilename());
    }
    #endregion

    #region File list
    /// <summary>
    /// Run the actions and show the old and the new names, in sorted order.
    /// </summary>
    private void RefreshFiles()
    {
        context.RunActions();
        fileList.VirtualListSize = context.GetFiles().Count;
        fileList.Refresh();
    }

    private void FileList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
    {
        // e.ItemIndex is a list position: with sorted indexes [2, 0, 1], position 0 shows file 2.
        int index = (int)context.GetSortedIndexes()[e.ItemIndex];
        AudioFile entry = (AudioFile)context.GetFiles()[index];
        // RunActions leaves the new state in the original files; the name edits typed by hand
        // come before it, as ApplyRenames reads them.
        AudioFile target = context.GetOriginalFiles().Count == context.GetFiles().Count ? (AudioFile)context.GetOriginalFiles()[index] : entry;
        // The row holds the new name typed by hand at 0 and the new folder at 1; an empty string
        // means there is no edit, and the computed value is shown.
        string[] edit = (string[])context.GetNameEdits()[index];

        // The columns are the current name, the new name, the current folder, the new folder and
        // target's AlbumArtist as the message; entry.SortIndex picks the row's icon.
        e.Item = new ListViewItem(new string[] { entry.DisplayName(), edit[0].Length != 0 ? edit[0] : target.DisplayName(), entry.Directory(), edit[1].Length != 0 ? edit[1] : target.Directory(), target.AlbumArtist() }, entry.SortIndex());
    }

    private void FileList_DragEnter(object sender, DragEventArgs e)
    {
        // Only file drops are accepted; any other data shows the no-drop cursor.
        e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
    }

    private void FileList_DragDrop(object sender, DragEventArgs e)
    {
        // All dropped paths are added first, and then the list is refreshed once.
        foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop))
            context.AddPath(path);
        RefreshFiles();
    }

    private void AddFiles_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Multiselect = true;
        // In a multiple selection, FileName is the first selected file, and that is the one
        // remembered for next time.
        dialog.FileName = context.GetConfig().GetLastAddedFile();
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            context.GetConfig().SetLastAddedFile(dialog.FileName);
            context.AddPaths(dialog.FileNames);
            RefreshFiles();
        }
        dialog.Dispose();
    }

    private void AddPattern_Click(object sender, EventArgs e)
    {
        string folder = AskFolder();
        // Cancelling the folder skips the pattern prompt, and cancelling either prompt adds
        // nothing, though the list is still refreshed.
        string pattern = folder != null ? AskText(ResourceStrings.Get(-959951657)) : null;
        if (pattern != null)
            context.AddMatchingFiles(folder, pattern, context.GetConfig().GetScanSubfolders());
        RefreshFiles();
    }

    private void AddListFile_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            context.AddPathsFromListFile(dialog.FileName, null);
            RefreshFiles();
        }
        dialog.Dispose();
    }

    private void SaveSortedPaths_Click(object sender, EventArgs e)
    {
        SaveFileDialog dialog = new SaveFileDialog();
        if (dialog.ShowDialog(this) == DialogResult.OK)
            context.SaveSortedPaths(dialog.FileName);
        dialog.Dispose();
    }

    /// <summary>
    /// The selected list positions, highest first, as RemoveEntries removes them one by one.
    /// </summary>
    private ArrayList SelectedPositions()
    {
        // For example, a selection of positions {1, 4, 2} gives [4, 2, 1].
        ArrayList positions = new ArrayList();
        foreach (int position in fileList.SelectedIndices)
            positions.Add(position);
        positions.Sort();
        positions.Reverse();
        return positions;
    }

    private void RemoveFiles(ArrayList positions)
    {
        ArrayList removed = new ArrayList();
        foreach (int position in positions)
            removed.Add(context.GetFiles()[(int)context.GetSortedIndexes()[position]]);
        fileList.SelectedIndices.Clear();
        context.RemoveEntries(removed, positions, positions);
        RefreshFiles();
    }

    private void ClearFiles_Click(object sender, EventArgs e)
    {
        ArrayList positions = new ArrayList();
        // Every position, from the last down to 0, in the same descending order that
        // SelectedPositions gives.
        for (int position = context.GetSortedIndexes().Count - 1; position >= 0; position--)
            positions.Add(position);
        RemoveFiles(positions);
    }

    private void MoveFiles(bool up)
    {
        // Inserting at the front turns the descending positions into ascending order, so with
        // sorted indexes [5, 3, 8] and positions 1 and 2 selected, values holds [3, 8].
        ArrayList values = new ArrayList();
        foreach (int position in SelectedPositions())
            values.Insert(0, context.GetSortedIndexes()[position]);
        if (up)
            context.MoveSortedIndexesUp(values);
        else
            context.MoveSortedIndexesDown(values);
        fileList.SelectedIndices.Clear();
        RefreshFiles();
        // After the move, each moved file index is found in the new sorted list and its row is
        // selected again.
        foreach (int value in values)
            fileList.SelectedIndices.Add(context.GetSortedIndexes().IndexOf(value));
    }

    /// <summary>
    /// Type a new name (part 0) or a new folder (part 1) for the selected entry by hand.
    /// </summary>
    private void EditName(int part)
    {
        // Only the first selected row is edited. The prompt starts with that row's shown new name
        // or folder. On OK the text is written into the shared row array, even when empty, which
        // brings back the computed value. The actions are not rerun here.
        if (fileList.SelectedIndices.Count == 0)
            return;
        int position = fileList.SelectedIndices[0];
        string[] edit = (string[])context.GetNameEdits()[(int)context.GetSortedIndexes()[position]];
        string text = AskText(fileList.Items[position].SubItems[part == 0 ? 1 : 3].Text);
        if (text != null)
            edit[part] = text;
        fileList.Refresh();
    }
    #endregion

    #region Action list
    /// <summary>
    /// Items are reselected when the same action objects are in the list. The selection handler is
    /// called directly at the end because filling suppressed it during the rebuild.
    /// </summary>
    private void RefreshActions(ArrayList selected)
    {
        filling = true;
        actionList.Items.Clear();
        foreach (OptionsBase action in context.GetActions())
        {
            ListViewItem item = actionList.Items.Add(action.GetCaption());
            item.Tag = action;
            item.Checked = action.IsEnabled();
            item.Selected = selected != null && selected.Contains(action);
        }
        filling = false;
        ActionList_SelectedIndexChanged(actionList, EventArgs.Empty);
        RefreshFiles();
    }

    private ArrayList SelectedActions()
    {
        ArrayList selected = new ArrayList();
        foreach (ListViewItem item in actionList.SelectedItems)
            selected.Add(item.Tag);
        return selected;
    }

    private void AddAction_Click(object sender, EventArgs e)
    {
        // The new action is built from the same key as its menu item, appended after every other
        // action, and left as the only selected one.
        OptionsBase action = context.CreateAction(ActionLine((int)((ToolStripItem)sender).Tag));
        context.GetActions().Add(action);
        RefreshActions(new ArrayList(new object[] { action }));
    }

    private void ActionList_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
        if (filling)
            return;
        ((OptionsBase)e.Item.Tag).SetEnabled(e.Item.Checked);
        RefreshFiles();
    }

    /// <summary>
    /// Show the editor of the one selected action beside the list.
    /// </summary>
    private void ActionList_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (filling)
            return;
        // Disposing a control also takes it out of the panel, so this loop ends when the panel is
        // empty.
        while (editorPanel.Controls.Count != 0)
            editorPanel.Controls[0].Dispose();
        // An editor appears only when exactly one action is selected, and only if CreateEditor
        // returns one.
        if (actionList.SelectedItems.Count == 1)
        {
            Control editor = ((OptionsBase)actionList.SelectedItems[0].Tag).CreateEditor(context, fileList);
            if (editor != null)
                editorPanel.Controls.Add(editor);
        }
    }
    #endregion

    #region Rename, undo and redo
    /// <summary>
    /// Rename through the progress dialog, keep the snapshot that undo and redo restore, and show
    /// the report of the entries that had messages.
    /// </summary>
    private void Rename_Click(object sender, EventArgs e)
    {
        // As on the command line, there is nothing to rename without files.
        if (context.GetFiles().Count == 0 || TrialOver())
            return;
        // The state before renaming is copied first, because the dialog changes the files.
        ArrayList before = context.CloneFileEntries(context.GetFiles());

        // Rename passes true with no entry list; Undo passes false with the before list, and Redo
        // passes true with the after list.
        ShowForm(new SelectionDialog(context, 0, true, null, true, null, string.Empty, string.Empty, string.Empty));

        // A new rename drops the snapshots that were undone; each snapshot holds the state after
        // and before the rename, the sorted indexes and the name edits, as ApplyRenames reads it.
        context.GetPendingChanges().RemoveRange(context.GetSelectedIndex() + 1, context.GetPendingChanges().Count - context.GetSelectedIndex() - 1);
        // Snapshot slots are 0 after, 1 before, 2 the sorted indexes and 3 the name edits. With
        // five snapshots and index 2, the trim above removes the two at 3 and 4; with index -1, it
        // removes all of them.
        context.GetPendingChanges().Add(new ArrayList[] { context.CloneFileEntries(context.GetFiles()), before, (ArrayList)context.GetSortedIndexes().Clone(), context.CloneRowArrays(context.GetNameEdits()) });
        // The selected index now points at the snapshot just added.
        context.SetSelectedIndex(context.GetPendingChanges().Count - 1);
        ShowRenameReport();
    }

    private void Undo_Click(object sender, EventArgs e)
    {
        // An index of -1 means there is nothing to undo. The before state of the current snapshot
        // is applied, then the index steps back one.
        if (context.GetSelectedIndex() < 0 || TrialOver())
            return;
        ShowForm(new SelectionDialog(context, 0, false, ((ArrayList[])context.GetPendingChanges()[context.GetSelectedIndex()])[1], false, null, string.Empty, string.Empty, string.Empty));
        context.SetSelectedIndex(context.GetSelectedIndex() - 1);
        ShowRenameReport();
    }

    private void Redo_Click(object sender, EventArgs e)
    {
        // Redo first steps forward and then applies that snapshot's after state, the reverse of
        // Undo's order.
        if (context.GetSelectedIndex() + 1 >= context.GetPendingChanges().Count || TrialOver())
            return;
        context.SetSelectedIndex(context.GetSelectedIndex() + 1);
        ShowForm(new SelectionDialog(context, 0, false, ((ArrayList[])context.GetPendingChanges()[context.GetSelectedIndex()])[0], true, null, string.Empty, string.Empty, string.Empty));
        ShowRenameReport();
    }

    /// <summary>
    /// As on the command line, an unlicensed copy whose trial is over shows the registration form
    /// instead of renaming.
    /// </summary>
    private bool TrialOver()
    {
        // Only a trial count of exactly 0 ends the trial; any other count allows the action.
        if (context.CheckLicense() || context.GetTrialCount() != 0)
            return false;
        ShowForm(new RegistrationDialog(context));
        return true;
    }

    /// <summary>
    /// The report lists each entry whose message is not empty, as the command line's run does.
    /// </summary>
    private void ShowRenameReport()
    {
        // A new list each time keeps earlier reports out of this one. Spaces and line breaks at
        // the ends of each message are trimmed.
        context.SetReportEntries(new ArrayList());
        foreach (AudioFile entry in context.GetFiles())
        {
            if (entry.AlbumArtist().Length != 0)
                context.GetReportEntries().Add(new string[] { entry.FullPath(), entry.AlbumArtist().Trim(new char[] { ' ', '\r', '\n' }) });
        }
        context.ShowReport();
        RefreshFiles();
    }
    #endregion

    #region Prompts
    private DialogResult ShowForm(Form form)
    {
        // ShowDialog does not dispose the form, so it is disposed here once the result has been
        // read.
        DialogResult result = form.ShowDialog(this);
        form.Dispose();
        return result;
    }

    private string AskFolder()
    {
        string folder = null;
        FolderBrowserDialog dialog = new FolderBrowserDialog();
        // The dialog opens at the last folder, and the choice is remembered only on OK.
        dialog.SelectedPath = context.GetConfig().GetLastAddedFolder();
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            folder = dialog.SelectedPath;
            context.GetConfig().SetLastAddedFolder(folder);
        }
        dialog.Dispose();
        return folder;
    }

    /// <summary>
    /// The rename prompt of the presets serves for every text typed here.
    /// </summary>
    private string AskText(string text)
    {
        // Cancel returns null, and every caller tests for that before using the text.
        string result = null;
        RenameDialog prompt = new RenameDialog(text);
        if (prompt.ShowDialog(this) == DialogResult.OK)
            result = prompt.NewName;
        prompt.Dispose();
        return result;
    }
    #endregion
}
