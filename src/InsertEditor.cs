/*
 * Edits an InsertTextAction's text, position, counting end and overwrite flag. The constructor
 * copies the action's values into the controls. After that, each change writes every value back,
 * saves the settings and reruns the actions so the preview list shows the new names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of InsertTextAction: the text with its tokens, the position and the end it is counted
/// from, and whether the text overwrites the characters there.
/// </summary>
public sealed class InsertEditor : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelText;
    private TextInsertControl textInsert;
    private LabelControl labelOffset;
    private TextEdit textOffset;
    private CheckEdit checkFromRight;
    private CheckEdit checkOverwrite;
    private InsertTextAction action;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    /// <summary>
    /// Builds the controls only, and loading stays true, so the change handlers do nothing while no
    /// action is attached.
    /// </summary>
    public InsertEditor()
    {
        InitializeComponent();
    }

    public InsertEditor(InsertTextAction action, AppContext context, ListView listView) : this()
    {
        this.action = action;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = action.GetCaption();
        textInsert.SetEditText(action.Text());
        textOffset.Text = action.Offset().ToString();
        checkFromRight.Checked = action.Anchor() == CommonTypes.TrimSide.Right;
        checkOverwrite.Checked = action.Overwrite();
        // Cleared last, so the change events raised while the values were being copied did not
        // write them back.
        loading = false;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        labelText = new LabelControl();
        textInsert = new TextInsertControl();
        labelOffset = new LabelControl();
        textOffset = new TextEdit();
        checkFromRight = new CheckEdit();
        checkOverwrite = new CheckEdit();
        groupOptions.SuspendLayout();
        SuspendLayout();
        labelText.Location = new Point(6, 26);
        labelText.Text = "Text:";
        textInsert.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textInsert.Location = new Point(4, 43);
        textInsert.Name = "textInsert";
        textInsert.Size = new Size(239, 24);
        textInsert.AddValueChanged(new TextChangedHandler(OnTextChanged));
        labelOffset.Location = new Point(6, 76);
        labelOffset.Text = "Position:";
        textOffset.Location = new Point(104, 73);
        textOffset.Name = "textOffset";
        textOffset.Size = new Size(36, 20);
        textOffset.EditValueChanged += new EventHandler(OnSettingsChanged);
        checkFromRight.Location = new Point(144, 74);
        checkFromRight.Name = "checkFromRight";
        checkFromRight.Properties.Caption = "From the right";
        checkFromRight.Size = new Size(102, 19);
        checkFromRight.CheckedChanged += new EventHandler(OnSettingsChanged);
        checkOverwrite.Location = new Point(4, 99);
        checkOverwrite.Name = "checkOverwrite";
        checkOverwrite.Properties.Caption = "Overwrite";
        checkOverwrite.Size = new Size(239, 19);
        checkOverwrite.CheckedChanged += new EventHandler(OnSettingsChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(labelText);
        groupOptions.Controls.Add(textInsert);
        groupOptions.Controls.Add(labelOffset);
        groupOptions.Controls.Add(textOffset);
        groupOptions.Controls.Add(checkFromRight);
        groupOptions.Controls.Add(checkOverwrite);
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 126);
        Size = new Size(255, 132);
        Controls.Add(groupOptions);
        groupOptions.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// Sets the list size from the new file count before Refresh, so the list shows one row for
    /// each file.
    /// </summary>
    private void RefreshFileList()
    {
        context.RunActions();
        listView.VirtualListSize = context.GetFiles().Count;
        listView.Refresh();
    }

    /// <summary>
    /// The token field gives its text only through this event, so the text is stored here.
    /// </summary>
    private void OnTextChanged(object sender, TextEventArgs e)
    {
        if (!loading)
        {
            action.Text(e.GetText());
            // Passes on to OnSettingsChanged so the position, side and overwrite flag are written
            // and saved together with the text.
            OnSettingsChanged(sender, e);
        }
    }

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        if (loading)
        {
            return;
        }
        int offset;
        // Text that is not a number leaves the stored position as it is.
        if (int.TryParse(textOffset.Text, out offset))
        {
            action.Offset(offset);
        }
        action.Anchor(checkFromRight.Checked ? CommonTypes.TrimSide.Right : CommonTypes.TrimSide.Left);
        action.Overwrite(checkOverwrite.Checked);
        action.SaveSettings();
        RefreshFileList();
    }
}
