/*
 * Binds the fields of a TagMappingSettings object to fourteen rows of check boxes and text boxes
 * built in a loop. The constructor with settings copies the fields into their controls while
 * loading is true, so the events this raises are ignored. Any later edit runs OnSettingsChanged.
 * It clears the check boxes that conflict with the one just checked, writes all fields back, saves
 * them and reruns the actions. The Search button instead stores the first pick of the selection
 * dialog and reruns the actions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of TagMappingSettings: the two search terms of the selection dialog, then one row per
/// option with the template it writes beside it.
/// </summary>
public sealed class TagMappingControl : UserControl
{
    private GroupControl groupOptions;
    // Rows 0, 1 and 12 hold only a text box (with a label); rows 2 to 5, 9 and 10 only a box.
    private CheckEdit[] checks;
    /// <summary>
    /// Indexed like checks: rows 0, 1, 6 to 8 and 11 to 13 have a text box, and the others leave a
    /// null slot.
    /// </summary>
    private TextEdit[] texts;
    private TagMappingSettings settings;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public TagMappingControl()
    {
        InitializeComponent();
    }

    public TagMappingControl(TagMappingSettings settings, AppContext context, ListView listView) : this()
    {
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = settings.GetCaption();
        texts[0].Text = settings.TitleTemplate;
        texts[1].Text = settings.AlbumTemplate;
        checks[2].Checked = settings.RemoveId3v1;
        checks[3].Checked = settings.RemoveId3v2;
        checks[4].Checked = settings.RemoveApeTags;
        checks[5].Checked = settings.PreserveExistingCase;
        checks[6].Checked = settings.OverwriteExisting;
        texts[6].Text = settings.GenreTemplate;
        checks[7].Checked = settings.CopyOnSave;
        texts[7].Text = settings.CommentTemplate;
        checks[8].Checked = settings.SkipUnchanged;
        texts[8].Text = settings.LyricsTemplate;
        checks[9].Checked = settings.TrimWhitespace;
        checks[10].Checked = settings.AutoTrackNumbers;
        // Only Replace checks the box; any other numbering mode leaves it clear, and the next save
        // then stores Append.
        checks[11].Checked = settings.NumberingMode == CommonTypes.GroupMode.Replace;
        texts[11].Text = settings.FolderPath;
        texts[12].Text = settings.FilePath;
        checks[13].Checked = settings.AutoFillEnabled;
        texts[13].Text = settings.ArtistTemplate;
        loading = false;
    }

    private void InitializeComponent()
    {
        string[] labels = { "First search term", "Second search term", "Add an ID3v1 tag", "Add an ID3v2 tag", "Keep existing tags", "Edition as album", "Genre", "Comment", "Album", "Rank as comment", "New name", "Replace the name", "Or append", "New folder" };
        groupOptions = new GroupControl();
        groupOptions.SuspendLayout();
        SuspendLayout();
        checks = new CheckEdit[labels.Length];
        texts = new TextEdit[labels.Length];
        for (int i = 0; i < labels.Length; i++)
        {
            if (i < 2 || i == 12)
            {
                LabelControl label = new LabelControl();
                label.Location = new Point(6, 26 + i * 25);
                label.Text = labels[i];
                groupOptions.Controls.Add(label);
            }
            else
            {
                checks[i] = new CheckEdit();
                checks[i].Location = new Point(6, 24 + i * 25);
                checks[i].Size = new Size(130, 19);
                checks[i].Text = labels[i];
                checks[i].CheckedChanged += new EventHandler(OnSettingsChanged);
                groupOptions.Controls.Add(checks[i]);
            }
            if (i < 2 || (i >= 6 && i <= 8) || i >= 11)
            {
                texts[i] = new TextEdit();
                texts[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                texts[i].Location = new Point(140, 23 + i * 25);
                texts[i].Size = new Size(103, 20);
                texts[i].EditValueChanged += new EventHandler(OnSettingsChanged);
                groupOptions.Controls.Add(texts[i]);
            }
        }
        SimpleButton search = new SimpleButton();
        search.Location = new Point(6, 24 + labels.Length * 25);
        search.Size = new Size(100, 23);
        search.Text = "Search";
        search.Click += new EventHandler(OnSearch);
        groupOptions.Controls.Add(search);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 54 + labels.Length * 25);
        Size = new Size(255, 60 + labels.Length * 25);
        Controls.Add(groupOptions);
        groupOptions.ResumeLayout(false);
        ResumeLayout(false);
    }

    private void RefreshFileList()
    {
        context.RunActions();
        listView.VirtualListSize = context.GetFiles().Count;
        listView.Refresh();
    }

    /// <summary>
    /// The catalogue lookup with the two search terms; its pick is the track every entry maps to.
    /// </summary>
    private void OnSearch(object sender, EventArgs e)
    {
        System.Collections.ArrayList found = settings.ShowSelectionDialog();
        if (found.Count > 0)
        {
            // Only the first entry of the returned list is used, and an empty list leaves the
            // selected track and the file list as they were.
            settings.SelectedTrack = (SearchResult)found[0];
            RefreshFileList();
        }
    }

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        if (loading)
        {
            return;
        }
        // Keeping the existing tags and adding one exclude each other, as LoadSettings reads them.
        loading = true;
        // Checking box 4 clears boxes 2 and 3, and checking 2 or 3 clears box 4. Loading blocks
        // the events these assignments raise, so this call writes the final state.
        if (sender == checks[4] && checks[4].Checked)
        {
            checks[2].Checked = false;
            checks[3].Checked = false;
        }
        if ((sender == checks[2] || sender == checks[3]) && ((CheckEdit)sender).Checked)
        {
            checks[4].Checked = false;
        }
        loading = false;
        settings.TitleTemplate = texts[0].Text;
        settings.AlbumTemplate = texts[1].Text;
        settings.RemoveId3v1 = checks[2].Checked;
        settings.RemoveId3v2 = checks[3].Checked;
        settings.RemoveApeTags = checks[4].Checked;
        settings.PreserveExistingCase = checks[5].Checked;
        settings.OverwriteExisting = checks[6].Checked;
        settings.GenreTemplate = texts[6].Text;
        settings.CopyOnSave = checks[7].Checked;
        settings.CommentTemplate = texts[7].Text;
        settings.SkipUnchanged = checks[8].Checked;
        settings.LyricsTemplate = texts[8].Text;
        settings.TrimWhitespace = checks[9].Checked;
        settings.AutoTrackNumbers = checks[10].Checked;
        // A checked box maps to Replace and a clear one to Append.
        settings.NumberingMode = checks[11].Checked ? CommonTypes.GroupMode.Replace : CommonTypes.GroupMode.Append;
        settings.FolderPath = texts[11].Text;
        settings.FilePath = texts[12].Text;
        settings.AutoFillEnabled = checks[13].Checked;
        settings.ArtistTemplate = texts[13].Text;
        // Every field is written on each change, so one edit saves the whole settings object.
        settings.SaveSettings();
        RefreshFileList();
    }
}
