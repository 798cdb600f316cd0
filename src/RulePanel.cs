/*
 * Keeps a ReplaceRule's settings in step with text boxes, check boxes and a radio group. The
 * constructor with a rule copies each setting into its control while loading is true, so the
 * change events this raises are ignored. After that, any edit runs OnSettingsChanged. It clears
 * the box that conflicts with a newly checked one, writes every setting back, saves them and
 * reruns the actions to refresh the file list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Editor of ReplaceRule: the find and replace texts, how they match, how many replacements, an
/// optional rules file, and which part of the entry is edited.
/// </summary>
public sealed class RulePanel : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelFind;
    private TextEdit textFind;
    private LabelControl labelReplace;
    private TextEdit textReplace;
    private CheckEdit checkMatchCase;
    private CheckEdit checkRegex;
    private CheckEdit checkWholeWord;
    private LabelControl labelLimit;
    private TextEdit textLimit;
    private LabelControl labelRulesFile;
    private TextEdit textRulesFile;
    private RadioGroup radioBase;
    private ReplaceRule rule;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public RulePanel()
    {
        InitializeComponent();
    }

    public RulePanel(ReplaceRule rule, AppContext context, ListView listView) : this()
    {
        this.rule = rule;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = rule.GetCaption();
        textFind.Text = rule.FindText();
        textReplace.Text = rule.ReplaceText();
        checkMatchCase.Checked = rule.MatchCase();
        checkRegex.Checked = rule.UseRegex();
        // The whole-words box shows and sets SkipProtectedRanges.
        checkWholeWord.Checked = rule.SkipProtectedRanges();
        textLimit.Text = rule.ReplaceLimit().ToString();
        textRulesFile.Text = rule.RulesFilePath();
        // FileExtension selects index 1, FullName selects index 2, and any other format selects
        // index 0, the reverse of the mapping written in OnSettingsChanged.
        radioBase.SelectedIndex = rule.TextFormat() == CommonTypes.TextFormat.FileExtension ? 1 : rule.TextFormat() == CommonTypes.TextFormat.FullName ? 2 : 0;
        loading = false;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        groupOptions.SuspendLayout();
        SuspendLayout();
        labelFind = new LabelControl();
        textFind = new TextEdit();
        labelReplace = new LabelControl();
        textReplace = new TextEdit();
        checkMatchCase = new CheckEdit();
        checkRegex = new CheckEdit();
        checkWholeWord = new CheckEdit();
        labelLimit = new LabelControl();
        textLimit = new TextEdit();
        labelRulesFile = new LabelControl();
        textRulesFile = new TextEdit();
        radioBase = new RadioGroup();
        labelFind.Location = new Point(6, 26);
        labelFind.Text = "Find:";
        textFind.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textFind.Location = new Point(90, 23);
        textFind.Size = new Size(153, 20);
        textFind.EditValueChanged += new EventHandler(OnSettingsChanged);
        labelReplace.Location = new Point(6, 52);
        labelReplace.Text = "Replace with:";
        textReplace.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textReplace.Location = new Point(90, 49);
        textReplace.Size = new Size(153, 20);
        textReplace.EditValueChanged += new EventHandler(OnSettingsChanged);
        checkMatchCase.Location = new Point(6, 75);
        checkMatchCase.Size = new Size(237, 19);
        checkMatchCase.Text = "Match case";
        checkMatchCase.CheckedChanged += new EventHandler(OnSettingsChanged);
        checkRegex.Location = new Point(6, 98);
        checkRegex.Size = new Size(237, 19);
        checkRegex.Text = "Regular expression";
        checkRegex.CheckedChanged += new EventHandler(OnSettingsChanged);
        checkWholeWord.Location = new Point(6, 121);
        checkWholeWord.Size = new Size(237, 19);
        checkWholeWord.Text = "Whole words only";
        checkWholeWord.CheckedChanged += new EventHandler(OnSettingsChanged);
        labelLimit.Location = new Point(6, 149);
        labelLimit.Text = "Replacements:";
        textLimit.Location = new Point(90, 146);
        textLimit.Size = new Size(46, 20);
        textLimit.EditValueChanged += new EventHandler(OnSettingsChanged);
        labelRulesFile.Location = new Point(6, 175);
        labelRulesFile.Text = "Rules file:";
        textRulesFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textRulesFile.Location = new Point(90, 172);
        textRulesFile.Size = new Size(153, 20);
        textRulesFile.EditValueChanged += new EventHandler(OnSettingsChanged);
        radioBase.Location = new Point(5, 198);
        radioBase.Properties.Items.AddRange(new RadioGroupItem[] {new RadioGroupItem(null, "Name"), new RadioGroupItem(null, "Extension"), new RadioGroupItem(null, "Full path")});
        radioBase.Size = new Size(238, 26);
        radioBase.SelectedIndexChanged += new EventHandler(OnSettingsChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(labelFind);
        groupOptions.Controls.Add(textFind);
        groupOptions.Controls.Add(labelReplace);
        groupOptions.Controls.Add(textReplace);
        groupOptions.Controls.Add(checkMatchCase);
        groupOptions.Controls.Add(checkRegex);
        groupOptions.Controls.Add(checkWholeWord);
        groupOptions.Controls.Add(labelLimit);
        groupOptions.Controls.Add(textLimit);
        groupOptions.Controls.Add(labelRulesFile);
        groupOptions.Controls.Add(textRulesFile);
        groupOptions.Controls.Add(radioBase);
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 230);
        Size = new Size(255, 236);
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
        // A regular expression and whole words exclude each other, as LoadSettings reads them.
        loading = true;
        if (sender == checkRegex && checkRegex.Checked)
        {
            // Unchecking the other box raises OnSettingsChanged again, and loading, set just
            // above, makes that call return at once; this call then writes both boxes.
            checkWholeWord.Checked = false;
        }
        if (sender == checkWholeWord && checkWholeWord.Checked)
        {
            checkRegex.Checked = false;
        }
        loading = false;
        rule.FindText(textFind.Text);
        rule.ReplaceText(textReplace.Text);
        rule.MatchCase(checkMatchCase.Checked);
        rule.UseRegex(checkRegex.Checked);
        rule.SkipProtectedRanges(checkWholeWord.Checked);
        int limit;
        // Text that is not a number leaves the stored limit as it is.
        if (int.TryParse(textLimit.Text, out limit))
        {
            // No range is checked here, so "-3" parses and is stored as -3.
            rule.ReplaceLimit(limit);
        }
        rule.RulesFilePath(textRulesFile.Text);
        // Index 1 stores FileExtension, 2 stores FullName, and any other index stores FileName.
        rule.TextFormat(radioBase.SelectedIndex == 1 ? CommonTypes.TextFormat.FileExtension : radioBase.SelectedIndex == 2 ? CommonTypes.TextFormat.FullName : CommonTypes.TextFormat.FileName);
        rule.SaveSettings();
        RefreshFileList();
    }
}
