using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of TrimRule: how many characters are trimmed, and from which end of the name.
/// </summary>
public sealed class TrimEditor : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelCount;
    private TextEdit textCount;
    private CheckEdit checkFromEnd;
    private TrimRule rule;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public TrimEditor()
    {
        InitializeComponent();
    }

    public TrimEditor(TrimRule rule, AppContext context, ListView listView) : this()
    {
        this.rule = rule;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = rule.GetCaption();
        textCount.Text = rule.GetTrimCount().ToString();
        checkFromEnd.Checked = rule.GetTrimSide() == CommonTypes.TrimSide.Right;
        loading = false;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        labelCount = new LabelControl();
        textCount = new TextEdit();
        checkFromEnd = new CheckEdit();
        labelCount.Location = new Point(6, 26);
        labelCount.Text = "Characters:";
        textCount.Location = new Point(104, 23);
        textCount.Name = "textCount";
        textCount.Size = new Size(36, 20);
        textCount.EditValueChanged += new EventHandler(OnSettingsChanged);
        checkFromEnd.Location = new Point(144, 24);
        checkFromEnd.Name = "checkFromEnd";
        checkFromEnd.Properties.Caption = "From the end";
        checkFromEnd.Size = new Size(102, 19);
        checkFromEnd.CheckedChanged += new EventHandler(OnSettingsChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(labelCount);
        groupOptions.Controls.Add(textCount);
        groupOptions.Controls.Add(checkFromEnd);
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
        int count;
        // Text that is not a number leaves the stored count as it is.
        if (int.TryParse(textCount.Text, out count))
        {
            rule.SetTrimCount(count);
        }
        rule.SetTrimSide(checkFromEnd.Checked ? CommonTypes.TrimSide.Right : CommonTypes.TrimSide.Left);
        rule.SaveSettings();
        RefreshFileList();
    }
}
