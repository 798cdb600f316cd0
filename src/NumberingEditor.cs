/*
 * Shows and edits the settings of a NumberingRule and reruns the actions after each edit. The
 * constructor fills the controls while loading is true, so their change events store nothing.
 * After that, any edit reaches OnSettingsChanged, which writes the numeric fields, the two radio
 * choices and the check box to the rule, saves it and refreshes the list. The prefix and suffix
 * fields first store their own text through their handlers and then call the same method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Editor of NumberingRule: start, step, numbers or letters, the padding and its width, the text
/// before and after the number, and whether each folder is numbered on its own.
/// </summary>
public sealed class NumberingEditor : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelStart;
    private TextEdit textStart;
    private LabelControl labelStep;
    private TextEdit textStep;
    private RadioGroup radioStyle;
    private RadioGroup radioPadding;
    private LabelControl labelWidth;
    private TextEdit textWidth;
    private LabelControl labelPrefix;
    private TextInsertControl textPrefix;
    private LabelControl labelSuffix;
    private TextInsertControl textSuffix;
    private CheckEdit checkPerFolder;
    private NumberingRule rule;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public NumberingEditor()
    {
        InitializeComponent();
    }

    public NumberingEditor(NumberingRule rule, AppContext context, ListView listView) : this()
    {
        this.rule = rule;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = rule.GetCaption();
        textStart.Text = rule.GetStartNumber().ToString();
        textStep.Text = rule.GetStep().ToString();
        // Only Alphabetic selects the second button; any other style shows as Numbers.
        radioStyle.SelectedIndex = rule.GetNumberingStyle() == CommonTypes.NumberingStyle.Alphabetic ? 1 : 0;
        // The enum value is used directly as the button index, so this relies on the item order
        // noted at radioPadding.
        radioPadding.SelectedIndex = (int)rule.GetPaddingMode();
        textWidth.Text = rule.GetPaddingWidth().ToString();
        textPrefix.SetEditText(rule.GetPrefix());
        textSuffix.SetEditText(rule.GetSuffix());
        checkPerFolder.Checked = rule.GetIsEnabled();
        loading = false;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        groupOptions.SuspendLayout();
        SuspendLayout();
        labelStart = new LabelControl();
        textStart = new TextEdit();
        labelStep = new LabelControl();
        textStep = new TextEdit();
        radioStyle = new RadioGroup();
        radioPadding = new RadioGroup();
        labelWidth = new LabelControl();
        textWidth = new TextEdit();
        labelPrefix = new LabelControl();
        textPrefix = new TextInsertControl();
        labelSuffix = new LabelControl();
        textSuffix = new TextInsertControl();
        checkPerFolder = new CheckEdit();
        labelStart.Location = new Point(6, 26);
        labelStart.Text = "Start:";
        textStart.Location = new Point(104, 23);
        textStart.Name = "textStart";
        textStart.Size = new Size(46, 20);
        textStart.EditValueChanged += new EventHandler(OnSettingsChanged);
        labelStep.Location = new Point(6, 52);
        labelStep.Text = "Step:";
        textStep.Location = new Point(104, 49);
        textStep.Name = "textStep";
        textStep.Size = new Size(46, 20);
        textStep.EditValueChanged += new EventHandler(OnSettingsChanged);
        radioStyle.Location = new Point(5, 75);
        radioStyle.Name = "radioStyle";
        radioStyle.Properties.Items.AddRange(new RadioGroupItem[] {new RadioGroupItem(null, "Numbers"), new RadioGroupItem(null, "Letters")});
        radioStyle.Size = new Size(239, 26);
        radioStyle.SelectedIndexChanged += new EventHandler(OnSettingsChanged);
        // The items follow the order of CommonTypes.PaddingMode: none, fixed width, automatic.
        radioPadding.Location = new Point(5, 107);
        radioPadding.Name = "radioPadding";
        radioPadding.Properties.Items.AddRange(new RadioGroupItem[] {new RadioGroupItem(null, "No leading zeros"), new RadioGroupItem(null, "Leading zeros to the width"), new RadioGroupItem(null, "Leading zeros as needed")});
        radioPadding.Size = new Size(239, 70);
        radioPadding.SelectedIndexChanged += new EventHandler(OnSettingsChanged);
        labelWidth.Location = new Point(6, 186);
        labelWidth.Text = "Width:";
        textWidth.Location = new Point(104, 183);
        textWidth.Name = "textWidth";
        textWidth.Size = new Size(46, 20);
        textWidth.EditValueChanged += new EventHandler(OnSettingsChanged);
        labelPrefix.Location = new Point(6, 212);
        labelPrefix.Text = "Before:";
        textPrefix.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textPrefix.Location = new Point(4, 229);
        textPrefix.Name = "textPrefix";
        textPrefix.Size = new Size(239, 24);
        textPrefix.AddValueChanged(new TextChangedHandler(OnPrefixChanged));
        labelSuffix.Location = new Point(6, 259);
        labelSuffix.Text = "After:";
        textSuffix.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textSuffix.Location = new Point(4, 276);
        textSuffix.Name = "textSuffix";
        textSuffix.Size = new Size(239, 24);
        textSuffix.AddValueChanged(new TextChangedHandler(OnSuffixChanged));
        checkPerFolder.Location = new Point(4, 306);
        checkPerFolder.Name = "checkPerFolder";
        checkPerFolder.Properties.Caption = "Number each folder on its own";
        checkPerFolder.Size = new Size(239, 19);
        checkPerFolder.CheckedChanged += new EventHandler(OnSettingsChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(labelStart);
        groupOptions.Controls.Add(textStart);
        groupOptions.Controls.Add(labelStep);
        groupOptions.Controls.Add(textStep);
        groupOptions.Controls.Add(radioStyle);
        groupOptions.Controls.Add(radioPadding);
        groupOptions.Controls.Add(labelWidth);
        groupOptions.Controls.Add(textWidth);
        groupOptions.Controls.Add(labelPrefix);
        groupOptions.Controls.Add(textPrefix);
        groupOptions.Controls.Add(labelSuffix);
        groupOptions.Controls.Add(textSuffix);
        groupOptions.Controls.Add(checkPerFolder);
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 332);
        Size = new Size(255, 338);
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
    /// The token fields give their text only through their event, so it is stored here.
    /// </summary>
    private void OnPrefixChanged(object sender, TextEventArgs e)
    {
        // This check also stops the constructor's SetEditText from storing the text back, whether
        // or not that call raises the event.
        if (!loading)
        {
            rule.SetPrefix(e.GetText());
            // The shared handler then saves the whole rule and refreshes the list.
            OnSettingsChanged(sender, e);
        }
    }

    private void OnSuffixChanged(object sender, TextEventArgs e)
    {
        if (!loading)
        {
            rule.SetSuffix(e.GetText());
            OnSettingsChanged(sender, e);
        }
    }

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        if (loading)
        {
            return;
        }
        // Prefix and suffix are not read here; they keep the last text stored by their own
        // handlers. A start of "abc" leaves the old start, and a blank width leaves the old width.
        int value;
        // Text that is not a number leaves the stored value as it is.
        if (int.TryParse(textStart.Text, out value))
        {
            rule.SetStartNumber(value);
        }
        if (int.TryParse(textStep.Text, out value))
        {
            rule.SetStep(value);
        }
        if (int.TryParse(textWidth.Text, out value))
        {
            rule.SetPaddingWidth(value);
        }
        rule.SetNumberingStyle(radioStyle.SelectedIndex == 1 ? CommonTypes.NumberingStyle.Alphabetic : CommonTypes.NumberingStyle.Numeric);
        // Selected index 2 becomes the third PaddingMode value, automatic, by the order at
        // radioPadding.
        rule.SetPaddingMode((CommonTypes.PaddingMode)radioPadding.SelectedIndex);
        rule.SetIsEnabled(checkPerFolder.Checked);
        // Saving comes before the refresh so that the rerun numbers the files with the new values.
        rule.SaveSettings();
        RefreshFileList();
    }
}
