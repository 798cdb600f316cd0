/*
 * Keeps the options of a TextCleanupRule in step with three check boxes and a radio group. The
 * constructor with a rule copies its settings into the controls while loading is true. After that,
 * every change writes all four settings back to the rule, saves them and reruns the actions so the
 * file list shows the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Editor of TextCleanupRule: remove every space, or trim the chosen ends and reduce runs of
/// whitespace to one space.
/// </summary>
public sealed class RuleEditor : UserControl
{
    private GroupControl groupOptions;
    private CheckEdit checkRemoveAll;
    private CheckEdit checkTrim;
    private RadioGroup radioSide;
    private CheckEdit checkCollapse;
    private TextCleanupRule rule;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public RuleEditor()
    {
        InitializeComponent();
    }

    public RuleEditor(TextCleanupRule rule, AppContext context, ListView listView) : this()
    {
        this.rule = rule;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = rule.GetCaption();
        checkRemoveAll.Checked = rule.RemoveAllWhitespace();
        checkTrim.Checked = rule.TrimEnds();
        // A mode Apply doesn't name trims both ends, so it is shown as both.
        radioSide.SelectedIndex = rule.TrimSide() == CommonTypes.TrimMode.Start ? 0 : rule.TrimSide() == CommonTypes.TrimMode.End ? 1 : 2;
        checkCollapse.Checked = rule.UseRegex();
        loading = false;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        groupOptions.SuspendLayout();
        SuspendLayout();
        checkRemoveAll = new CheckEdit();
        checkTrim = new CheckEdit();
        radioSide = new RadioGroup();
        checkCollapse = new CheckEdit();
        checkRemoveAll.Location = new Point(6, 24);
        checkRemoveAll.Size = new Size(237, 19);
        checkRemoveAll.Text = "Remove all spaces";
        checkRemoveAll.CheckedChanged += new EventHandler(OnSettingsChanged);
        checkTrim.Location = new Point(6, 49);
        checkTrim.Size = new Size(237, 19);
        checkTrim.Text = "Trim whitespace";
        checkTrim.CheckedChanged += new EventHandler(OnSettingsChanged);
        radioSide.Location = new Point(24, 72);
        radioSide.Properties.Items.AddRange(new RadioGroupItem[] {new RadioGroupItem(null, "At the start"), new RadioGroupItem(null, "At the end"), new RadioGroupItem(null, "At both ends")});
        radioSide.Size = new Size(219, 46);
        radioSide.SelectedIndexChanged += new EventHandler(OnSettingsChanged);
        checkCollapse.Location = new Point(6, 122);
        checkCollapse.Size = new Size(237, 19);
        checkCollapse.Text = "Reduce whitespace runs to one space";
        checkCollapse.CheckedChanged += new EventHandler(OnSettingsChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(checkRemoveAll);
        groupOptions.Controls.Add(checkTrim);
        groupOptions.Controls.Add(radioSide);
        groupOptions.Controls.Add(checkCollapse);
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 148);
        Size = new Size(255, 154);
        Controls.Add(groupOptions);
        groupOptions.ResumeLayout(false);
        ResumeLayout(false);
    }

    private void RefreshFileList()
    {
        // The actions rerun before the list size is read, so the count is taken after the rerun.
        context.RunActions();
        listView.VirtualListSize = context.GetFiles().Count;
        listView.Refresh();
    }

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        // The control setters in the constructor raise these events, and writing back then would
        // store the still unset controls over the rule's settings.
        if (loading)
        {
            return;
        }
        rule.RemoveAllWhitespace(checkRemoveAll.Checked);
        rule.TrimEnds(checkTrim.Checked);
        // Index 0 stores Start, 1 stores End and any other index stores Both.
        rule.TrimSide(radioSide.SelectedIndex == 0 ? CommonTypes.TrimMode.Start : radioSide.SelectedIndex == 1 ? CommonTypes.TrimMode.End : CommonTypes.TrimMode.Both);
        rule.UseRegex(checkCollapse.Checked);
        rule.SaveSettings();
        RefreshFileList();
    }
}
