using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of TruncateFilter: the longest name kept, and which end of the name is kept.
/// </summary>
public sealed class EditorControl : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelLength;
    private TextEdit textLength;
    private CheckEdit checkKeepEnd;
    private TruncateFilter rule;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public EditorControl()
    {
        InitializeComponent();
    }

    public EditorControl(TruncateFilter rule, AppContext context, ListView listView) : this()
    {
        this.rule = rule;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = rule.GetCaption();
        textLength.Text = rule.MaxLength().ToString();
        checkKeepEnd.Checked = rule.TruncateSide() == CommonTypes.TrimSide.Right;
        loading = false;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        labelLength = new LabelControl();
        textLength = new TextEdit();
        checkKeepEnd = new CheckEdit();
        labelLength.Location = new Point(6, 26);
        labelLength.Text = "Length:";
        textLength.Location = new Point(104, 23);
        textLength.Name = "textLength";
        textLength.Size = new Size(36, 20);
        textLength.EditValueChanged += new EventHandler(OnSettingsChanged);
        checkKeepEnd.Location = new Point(144, 24);
        checkKeepEnd.Name = "checkKeepEnd";
        checkKeepEnd.Properties.Caption = "Keep the end";
        checkKeepEnd.Size = new Size(102, 19);
        checkKeepEnd.CheckedChanged += new EventHandler(OnSettingsChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(labelLength);
        groupOptions.Controls.Add(textLength);
        groupOptions.Controls.Add(checkKeepEnd);
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 52);
        Controls.Add(groupOptions);
        Size = new Size(255, 58);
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
        int length;
        // Text that is not a number leaves the stored length as it is.
        if (int.TryParse(textLength.Text, out length))
        {
            rule.SetMaxLength(length);
        }
        rule.SetTruncateSide(checkKeepEnd.Checked ? CommonTypes.TrimSide.Right : CommonTypes.TrimSide.Left);
        rule.SaveSettings();
        RefreshFileList();
    }
}
