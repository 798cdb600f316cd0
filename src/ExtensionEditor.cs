using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of ExtensionAction: the extension text in a TokenInsertEdit, whose menu inserts the
/// tokens. Each change is saved and the preview list refreshed.
/// </summary>
public sealed class ExtensionEditor : UserControl
{
    private GroupControl groupOptions;
    private TokenInsertEdit extensionEdit;
    private ExtensionAction settings;
    private ListView listView;
    private AppContext context;

    public ExtensionEditor(ExtensionAction settings, AppContext context, ListView listView)
    {
        // The fields are set before the text, whose change event reads them.
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        InitializeComponent();
        extensionEdit.SetText(settings.GetExtension());
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        extensionEdit = new TokenInsertEdit();
        groupOptions.SuspendLayout();
        SuspendLayout();
        extensionEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        extensionEdit.Location = new System.Drawing.Point(5, 23);
        extensionEdit.Name = "extensionEdit";
        extensionEdit.Size = new System.Drawing.Size(239, 24);
        extensionEdit.AddTextChangedHandler(new TextChangedHandler(OnExtensionChanged));
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(extensionEdit);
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

    private void OnExtensionChanged(object sender, TextEventArgs e)
    {
        if (settings.GetExtension().CompareTo(e.GetText()) != 0)
        {
            settings.SetExtension(e.GetText());
            RefreshFileList();
        }
    }
}
