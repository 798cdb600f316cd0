using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of the actions whose one setting is a text with tokens (NewNameAction's pattern,
/// ExtensionAction's extension): the text in a TokenInsertEdit, whose menu inserts the tokens,
/// read and written through the action's getter and setter. Each change is saved and the preview
/// list refreshed.
/// </summary>
public sealed class TokenTextEditor : UserControl
{
    private GroupControl groupOptions;
    private TokenInsertEdit tokenEdit;
    private OptionsBase settings;
    private Func<string> getText;
    private Action<string> setText;
    private ListView listView;
    private AppContext context;

    public TokenTextEditor(OptionsBase settings, AppContext context, ListView listView, Func<string> getText, Action<string> setText)
    {
        // The fields are set before the text, whose change event reads them.
        this.settings = settings;
        this.getText = getText;
        this.setText = setText;
        this.context = context;
        this.listView = listView;
        InitializeComponent();
        tokenEdit.SetText(getText());
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        tokenEdit = new TokenInsertEdit();
        groupOptions.SuspendLayout();
        SuspendLayout();
        tokenEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        tokenEdit.Location = new System.Drawing.Point(5, 23);
        tokenEdit.Name = "tokenEdit";
        tokenEdit.Size = new System.Drawing.Size(239, 24);
        tokenEdit.AddTextChangedHandler(new TextChangedHandler(OnTextChanged));
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(tokenEdit);
        groupOptions.Location = new System.Drawing.Point(3, 3);
        groupOptions.Size = new System.Drawing.Size(249, 55);
        groupOptions.Text = settings.GetCaption();
        Size = new System.Drawing.Size(255, 61);
        Controls.Add(groupOptions);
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

    private void OnTextChanged(object sender, TextEventArgs e)
    {
        if (getText().CompareTo(e.GetText()) != 0)
        {
            setText(e.GetText());
            RefreshFileList();
        }
    }
}
