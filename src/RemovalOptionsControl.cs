/*
 * Shows three check boxes bound to a TagRemovalSettings object and reruns the actions after each
 * change. The constructor copies the three flags into the boxes while loading is true, so their
 * CheckedChanged events store nothing. Afterwards, any tick writes all three flags back, saves
 * them and refreshes the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of TagRemovalSettings: which tag types are removed from the files.
/// </summary>
public sealed class RemovalOptionsControl : UserControl
{
    private GroupControl groupOptions;
    private CheckEdit checkId3v1;
    private CheckEdit checkId3v2;
    private CheckEdit checkAll;
    private TagRemovalSettings settings;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public RemovalOptionsControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// With the parameterless constructor, loading stays true, so ticking a box stores nothing.
    /// </summary>
    public RemovalOptionsControl(TagRemovalSettings settings, AppContext context, ListView listView) : this()
    {
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = settings.GetCaption();
        checkId3v1.Checked = settings.RemoveId3v1;
        checkId3v2.Checked = settings.RemoveId3v2;
        checkAll.Checked = settings.RemoveApeTag;
        loading = false;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        groupOptions.SuspendLayout();
        SuspendLayout();
        checkId3v1 = new CheckEdit();
        checkId3v2 = new CheckEdit();
        checkAll = new CheckEdit();
        checkId3v1.Location = new Point(6, 24);
        checkId3v1.Size = new Size(237, 19);
        checkId3v1.Text = "Remove the ID3v1 tag";
        checkId3v1.CheckedChanged += new EventHandler(OnSettingsChanged);
        checkId3v2.Location = new Point(6, 47);
        checkId3v2.Size = new Size(237, 19);
        checkId3v2.Text = "Remove the ID3v2 tag";
        checkId3v2.CheckedChanged += new EventHandler(OnSettingsChanged);
        checkAll.Location = new Point(6, 70);
        checkAll.Size = new Size(237, 19);
        checkAll.Text = "Remove all tags";
        checkAll.CheckedChanged += new EventHandler(OnSettingsChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(checkId3v1);
        groupOptions.Controls.Add(checkId3v2);
        groupOptions.Controls.Add(checkAll);
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 96);
        Size = new Size(255, 102);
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

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        if (loading)
        {
            return;
        }
        // All three boxes are written back on any change, in the order the constructor reads them.
        // They are saved before the actions rerun, so the list reflects the new choice.
        settings.RemoveId3v1 = checkId3v1.Checked;
        settings.RemoveId3v2 = checkId3v2.Checked;
        settings.RemoveApeTag = checkAll.Checked;
        settings.SaveSettings();
        RefreshFileList();
    }
}
