using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of DeleteRangeAction: the first and last character deleted, each counted from the left
/// or from the right.
/// </summary>
public sealed class RangeEditor : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelStart;
    private TextEdit textStart;
    private CheckEdit checkStartRight;
    private LabelControl labelEnd;
    private TextEdit textEnd;
    private CheckEdit checkEndRight;
    private DeleteRangeAction action;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public RangeEditor()
    {
        InitializeComponent();
    }

    public RangeEditor(DeleteRangeAction action, AppContext context, ListView listView) : this()
    {
        this.action = action;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = action.GetCaption();
        textStart.Text = action.StartIndex().ToString();
        checkStartRight.Checked = action.StartMode() == CommonTypes.TrimSide.Right;
        textEnd.Text = action.EndIndex().ToString();
        checkEndRight.Checked = action.EndMode() == CommonTypes.TrimSide.Right;
        loading = false;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        labelStart = new LabelControl();
        textStart = new TextEdit();
        checkStartRight = new CheckEdit();
        labelEnd = new LabelControl();
        textEnd = new TextEdit();
        checkEndRight = new CheckEdit();
        labelStart.Location = new Point(6, 26);
        labelStart.Text = "From:";
        textStart.Location = new Point(60, 23);
        textStart.Size = new Size(46, 20);
        textStart.EditValueChanged += new EventHandler(OnSettingsChanged);
        checkStartRight.Location = new Point(112, 24);
        checkStartRight.Size = new Size(131, 19);
        checkStartRight.Text = "From the right";
        checkStartRight.CheckedChanged += new EventHandler(OnSettingsChanged);
        labelEnd.Location = new Point(6, 52);
        labelEnd.Text = "To:";
        textEnd.Location = new Point(60, 49);
        textEnd.Size = new Size(46, 20);
        textEnd.EditValueChanged += new EventHandler(OnSettingsChanged);
        checkEndRight.Location = new Point(112, 50);
        checkEndRight.Size = new Size(131, 19);
        checkEndRight.Text = "From the right";
        checkEndRight.CheckedChanged += new EventHandler(OnSettingsChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(labelStart);
        groupOptions.Controls.Add(textStart);
        groupOptions.Controls.Add(checkStartRight);
        groupOptions.Controls.Add(labelEnd);
        groupOptions.Controls.Add(textEnd);
        groupOptions.Controls.Add(checkEndRight);
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 78);
        Controls.Add(groupOptions);
        Size = new Size(255, 84);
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
        int index;
        // Text that is not a number leaves the stored position as it is.
        if (int.TryParse(textStart.Text, out index))
        {
            action.StartIndex(index);
        }
        if (int.TryParse(textEnd.Text, out index))
        {
            action.EndIndex(index);
        }
        action.StartMode(checkStartRight.Checked ? CommonTypes.TrimSide.Right : CommonTypes.TrimSide.Left);
        action.EndMode(checkEndRight.Checked ? CommonTypes.TrimSide.Right : CommonTypes.TrimSide.Left);
        action.SaveSettings();
        RefreshFileList();
    }
}
