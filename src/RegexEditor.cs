/*
 * Shows and edits the pattern of a RegexReplaceAction. There is no loading flag. Instead,
 * OnPatternChanged stores the text, saves it and reruns the actions only when the text differs
 * from the stored pattern. As a result, the constructor's copy of the pattern into the box saves
 * nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of RegexReplaceAction: the regular expression pattern.
/// </summary>
public sealed class RegexEditor : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelPattern;
    private TextEdit textPattern;
    private RegexReplaceAction action;
    private AppContext context;
    private ListView listView;

    public RegexEditor()
    {
        InitializeComponent();
    }

    public RegexEditor(RegexReplaceAction action, AppContext context, ListView listView) : this()
    {
        this.action = action;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = action.GetCaption();
        textPattern.Text = action.Pattern();
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        groupOptions.SuspendLayout();
        SuspendLayout();
        labelPattern = new LabelControl();
        textPattern = new TextEdit();
        labelPattern.Location = new Point(6, 26);
        labelPattern.Text = "Pattern:";
        textPattern.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textPattern.Location = new Point(6, 45);
        textPattern.Name = "textPattern";
        textPattern.Size = new Size(237, 20);
        textPattern.EditValueChanged += new EventHandler(OnPatternChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(labelPattern);
        groupOptions.Controls.Add(textPattern);
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 74);
        Size = new Size(255, 80);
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

    private void OnPatternChanged(object sender, EventArgs e)
    {
        // Setting the text in the constructor raises this too; an unchanged pattern is not saved.
        if (action.Pattern().CompareTo(textPattern.Text) != 0)
        {
            action.Pattern(textPattern.Text);
            action.SaveSettings();
            // Reruns the actions and sets the virtual list size to the new file count, so the
            // preview uses the pattern just saved.
            RefreshFileList();
        }
    }
}
