using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of NewNameAction: the pattern in a TokenInsertEdit, whose menu inserts the tokens. Each
/// change is saved and the preview list refreshed.
/// </summary>
public sealed class NewNameEditor : UserControl
{
    private GroupControl groupOptions;
    private TokenInsertEdit patternEdit;
    private NewNameAction settings;
    private ListView listView;
    private AppContext context;

    public NewNameEditor(NewNameAction settings, AppContext context, ListView listView)
    {
        // The fields are set before the text, whose change event reads them.
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        InitializeComponent();
        patternEdit.SetText(settings.GetPattern());
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        patternEdit = new TokenInsertEdit();
        groupOptions.SuspendLayout();
        SuspendLayout();
        patternEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        patternEdit.Location = new System.Drawing.Point(5, 23);
        patternEdit.Name = "patternEdit";
        patternEdit.Size = new System.Drawing.Size(239, 24);
        patternEdit.AddTextChangedHandler(new TextChangedHandler(OnPatternChanged));
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(patternEdit);
        groupOptions.Location = new System.Drawing.Point(3, 3);
        groupOptions.Size = new System.Drawing.Size(249, 55);
        groupOptions.Text = settings.GetCaption();
        Controls.Add(groupOptions);
        Size = new System.Drawing.Size(255, 61);
        groupOptions.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// Saves the changed settings, then reruns the actions before the list reads its new size.
    /// </summary>
    private void RefreshFileList()
    {
        settings.SaveSettings();
        context.RunActions();
        listView.VirtualListSize = context.GetFiles().Count;
        listView.Refresh();
    }

    private void OnPatternChanged(object sender, TextEventArgs e)
    {
        if (settings.GetPattern().CompareTo(e.GetText()) != 0)
        {
            settings.SetPattern(e.GetText());
            RefreshFileList();
        }
    }
}
