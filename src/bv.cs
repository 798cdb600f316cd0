/*
 * Edits TagUpdateSettings through eleven rows of check boxes, seven of which also carry a text
 * box. The second constructor fills the rows from the settings while loading is true, so the
 * events that filling raises are ignored. After that, any check or text change goes through
 * OnSettingsChanged. That handler first clears the boxes that conflict with the one just checked,
 * then writes every row back to the settings, saves them and reruns the actions so the list
 * previews the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of TagUpdateSettings: one box per option, with the value it writes beside it.
/// </summary>
public sealed class bv : UserControl
{
    private GroupControl groupOptions;
    // One row per box; the rows of a field written with a value also have a text box.
    private CheckEdit[] checks;
    /// <summary>
    /// Only rows 3 and 5 to 10 get a text box; texts[0], texts[1], texts[2] and texts[4] stay null,
    /// so code must index only the rows that have one.
    /// </summary>
    private TextEdit[] texts;
    private TagUpdateSettings settings;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    /// <summary>
    /// With this constructor alone, loading stays true, so the handler never writes to the settings
    /// field, which stays null.
    /// </summary>
    public bv()
    {
        InitializeComponent();
    }

    public bv(TagUpdateSettings settings, AppContext context, ListView listView) : this()
    {
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = settings.GetCaption();
        checks[0].Checked = settings.GetWriteId3v2();
        checks[1].Checked = settings.GetWriteApeTags();
        checks[2].Checked = settings.GetPreferExistingTags();
        checks[3].Checked = settings.GetUpdateTrackNumber();
        // The numbers are shown as text; the handler parses them back and keeps the old value when
        // the text is not a number.
        texts[3].Text = settings.GetTrackNumberStart().ToString();
        checks[4].Checked = settings.GetAutoIncrementTrack();
        checks[5].Checked = settings.GetUpdatePerformers();
        texts[5].Text = settings.GetPerformersFormat();
        checks[6].Checked = settings.GetUpdateTitle();
        texts[6].Text = settings.GetTitleFormat();
        checks[7].Checked = settings.GetUpdateAlbum();
        texts[7].Text = settings.GetAlbumFormat();
        checks[8].Checked = settings.GetUpdateYear();
        texts[8].Text = settings.GetYearValue().ToString();
        checks[9].Checked = settings.GetUpdateGenres();
        texts[9].Text = settings.GetGenreValue();
        checks[10].Checked = settings.GetUpdateComment();
        texts[10].Text = settings.GetCommentFormat();
        loading = false;
    }

    /// <summary>
    /// Rows sit 25 pixels apart: row i's box is at y = 24 + 25 * i, so row 10 is at 274, and the
    /// group is 26 + 11 * 25 = 301 pixels high to fit all eleven rows.
    /// </summary>
    private void InitializeComponent()
    {
        string[] labels = { "Add an ID3v1 tag", "Add an ID3v2 tag", "Keep existing tags", "Track number", "Count up", "Performers", "Title", "Album", "Year", "Genre", "Comment" };
        groupOptions = new GroupControl();
        groupOptions.SuspendLayout();
        SuspendLayout();
        checks = new CheckEdit[labels.Length];
        texts = new TextEdit[labels.Length];
        for (int i = 0; i < labels.Length; i++)
        {
            checks[i] = new CheckEdit();
            checks[i].Location = new Point(6, 24 + i * 25);
            checks[i].Size = new Size(130, 19);
            checks[i].Text = labels[i];
            checks[i].CheckedChanged += new EventHandler(OnSettingsChanged);
            groupOptions.Controls.Add(checks[i]);
            if (i == 3 || i >= 5)
            {
                texts[i] = new TextEdit();
                texts[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                texts[i].Location = new Point(140, 23 + i * 25);
                texts[i].Size = new Size(103, 20);
                texts[i].EditValueChanged += new EventHandler(OnSettingsChanged);
                groupOptions.Controls.Add(texts[i]);
            }
        }
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 26 + labels.Length * 25);
        Size = new Size(255, 32 + labels.Length * 25);
        Controls.Add(groupOptions);
        groupOptions.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// Reruns the actions, sizes the virtual list to the file count and repaints it, so the preview
    /// follows each edit.
    /// </summary>
    private void RefreshFileList()
    {
        context.RunActions();
        listView.VirtualListSize = context.GetFiles().Count;
        listView.Refresh();
    }

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        if (loading)
        {
            return;
        }
        // Keeping the existing tags and adding one exclude each other, as LoadSettings reads them.
        loading = true;
        // Because loading is set just above, unchecking the other boxes here raises CheckedChanged
        // events that return at once, and the writes below then run only once, with the final
        // state.
        if (sender == checks[2] && checks[2].Checked)
        {
            checks[0].Checked = false;
            checks[1].Checked = false;
        }
        // Only checking a box clears the others; unchecking box 0, 1 or 2 changes no other box.
        if ((sender == checks[0] || sender == checks[1]) && ((CheckEdit)sender).Checked)
        {
            checks[2].Checked = false;
        }
        // This must be reset before returning, or every later change would be ignored.
        loading = false;
        // The same variable receives both parses, track start and year.
        int number;
        settings.SetWriteId3v2(checks[0].Checked);
        settings.SetWriteApeTags(checks[1].Checked);
        settings.SetPreferExistingTags(checks[2].Checked);
        settings.SetUpdateTrackNumber(checks[3].Checked);
        // Text that is not a number leaves the stored number as it is.
        if (int.TryParse(texts[3].Text, out number))
        {
            settings.SetTrackNumberStart(number);
        }
        settings.SetAutoIncrementTrack(checks[4].Checked);
        settings.SetUpdatePerformers(checks[5].Checked);
        settings.SetPerformersFormat(texts[5].Text);
        settings.SetUpdateTitle(checks[6].Checked);
        settings.SetTitleFormat(texts[6].Text);
        settings.SetUpdateAlbum(checks[7].Checked);
        settings.SetAlbumFormat(texts[7].Text);
        settings.SetUpdateYear(checks[8].Checked);
        // The year follows the same rule; text such as "19x5" keeps the year already stored.
        if (int.TryParse(texts[8].Text, out number))
        {
            settings.SetYearValue(number);
        }
        settings.SetUpdateGenres(checks[9].Checked);
        settings.SetGenreValue(texts[9].Text);
        settings.SetUpdateComment(checks[10].Checked);
        settings.SetCommentFormat(texts[10].Text);
        // Saving follows every setter, so the stored settings hold all eleven rows from one
        // moment.
        settings.SaveSettings();
        RefreshFileList();
    }
}
