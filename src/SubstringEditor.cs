using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of SubstringAction: the first and last position kept, each counted from the left or
/// from the right.
/// </summary>
public sealed class SubstringEditor : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelStart;
    private TextEdit textStart;
    private CheckEdit checkStartRight;
    private LabelControl labelEnd;
    private TextEdit textEnd;
    private CheckEdit checkEndRight;
    private SubstringAction action;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public SubstringEditor()
    {
        InitializeComponent();
    }

    public SubstringEditor(SubstringAction action, AppContext context, ListView listView) : this()
    {
        this.action = action;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = action.GetCaption();
        textStart.Text = action.SelectStart().ToString();
        checkStartRight.Checked = action.SelectStartMode() == CommonTypes.TrimSide.Right;
        textEnd.Text = action.SelectEnd().ToString();
        checkEndRight.Checked = action.SelectEndMode() == CommonTypes.TrimSide.Right;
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
        labelStart.Text = "From position:";
        textStart.Location = new Point(104, 23);
        textStart.Name = "textStart";
        textStart.Size = new Size(36, 20);
        textStart.EditValueChanged += new EventHandler(OnSettingsChanged);
        checkStartRight.Location = new Point(144, 24);
        checkStartRight.Name = "checkStartRight";
        checkStartRight.Properties.Caption = "From the right";
        checkStartRight.Size = new Size(102, 19);
        checkStartRight.CheckedChanged += new EventHandler(OnSettingsChanged);
        labelEnd.Location = new Point(6, 52);
        labelEnd.Text = "To position:";
        textEnd.Location = new Point(104, 49);
        textEnd.Name = "textEnd";
        textEnd.Size = new Size(36, 20);
        textEnd.EditValueChanged += new EventHandler(OnSettingsChanged);
        checkEndRight.Location = new Point(144, 50);
        checkEndRight.Name = "checkEndRight";
        checkEndRight.Properties.Caption = "From the right";
        checkEndRight.Size = new Size(102, 19);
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
        int position;
        // Text that is not a number leaves the stored position as it is.
        if (int.TryParse(textStart.Text, out position))
        {
            action.SelectStart(position);
        }
        if (int.TryParse(textEnd.Text, out position))
        {
            action.SelectEnd(position);
        }
        action.SelectStartMode(checkStartRight.Checked ? CommonTypes.TrimSide.Right : CommonTypes.TrimSide.Left);
        action.SelectEndMode(checkEndRight.Checked ? CommonTypes.TrimSide.Right : CommonTypes.TrimSide.Left);
        action.SaveSettings();
        RefreshFileList();
    }
}
