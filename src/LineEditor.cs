/*
 * Shows and edits the four settings of an InsertLineAction, and reruns the actions after each edit
 * so the list shows the new names. The constructor copies the settings into the controls while
 * loading is true. Every control's change event goes to OnSettingsChanged, which writes all four
 * settings back, saves them and refreshes the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of InsertLineAction: the delimiter, the part that moves, how many places it moves, and
/// whether parts are counted from the end.
/// </summary>
public sealed class LineEditor : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelDelimiter;
    private TextEdit textDelimiter;
    private LabelControl labelLine;
    private TextEdit textLine;
    private LabelControl labelOffset;
    private TextEdit textOffset;
    private CheckEdit checkRelative;
    private InsertLineAction action;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public LineEditor()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Use this constructor. With the parameterless one, loading stays true and every edit is
    /// ignored.
    /// </summary>
    public LineEditor(InsertLineAction action, AppContext context, ListView listView) : this()
    {
        this.action = action;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = action.GetCaption();
        textDelimiter.Text = action.Delimiter();
        textLine.Text = action.LineNumber().ToString();
        textOffset.Text = action.LineOffset().ToString();
        checkRelative.Checked = action.Relative();
        loading = false;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        groupOptions.SuspendLayout();
        SuspendLayout();
        labelDelimiter = new LabelControl();
        textDelimiter = new TextEdit();
        labelLine = new LabelControl();
        textLine = new TextEdit();
        labelOffset = new LabelControl();
        textOffset = new TextEdit();
        checkRelative = new CheckEdit();
        labelDelimiter.Location = new Point(6, 26);
        labelDelimiter.Text = "Delimiter:";
        textDelimiter.Location = new Point(104, 23);
        textDelimiter.Name = "textDelimiter";
        textDelimiter.Size = new Size(46, 20);
        textDelimiter.EditValueChanged += new EventHandler(OnSettingsChanged);
        labelLine.Location = new Point(6, 52);
        labelLine.Text = "Part:";
        textLine.Location = new Point(104, 49);
        textLine.Name = "textLine";
        textLine.Size = new Size(46, 20);
        textLine.EditValueChanged += new EventHandler(OnSettingsChanged);
        labelOffset.Location = new Point(6, 78);
        labelOffset.Text = "Move by:";
        textOffset.Location = new Point(104, 75);
        textOffset.Name = "textOffset";
        textOffset.Size = new Size(46, 20);
        textOffset.EditValueChanged += new EventHandler(OnSettingsChanged);
        checkRelative.Location = new Point(4, 101);
        checkRelative.Name = "checkRelative";
        checkRelative.Properties.Caption = "Count parts from the end";
        checkRelative.Size = new Size(239, 19);
        checkRelative.CheckedChanged += new EventHandler(OnSettingsChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(labelDelimiter);
        groupOptions.Controls.Add(textDelimiter);
        groupOptions.Controls.Add(labelLine);
        groupOptions.Controls.Add(textLine);
        groupOptions.Controls.Add(labelOffset);
        groupOptions.Controls.Add(textOffset);
        groupOptions.Controls.Add(checkRelative);
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 128);
        Size = new Size(255, 134);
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
        // Each edit rewrites all four settings, not just the changed one. If textLine holds "3x",
        // parsing fails and the part number keeps its old value. The delimiter is stored even when
        // empty.
        int value;
        action.Delimiter(textDelimiter.Text);
        // Text that is not a number leaves the stored value as it is.
        if (int.TryParse(textLine.Text, out value))
        {
            action.LineNumber(value);
        }
        if (int.TryParse(textOffset.Text, out value))
        {
            action.LineOffset(value);
        }
        action.Relative(checkRelative.Checked);
        // Saving comes before RefreshFileList so that the rerun uses the new values.
        action.SaveSettings();
        RefreshFileList();
    }
}
