using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of RemoveCharactersAction: the characters in a text box. Each change is saved and the
/// preview list refreshed.
/// </summary>
public sealed class RemoveCharactersEditor : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelCharacters;
    private TextEdit textCharacters;
    private RemoveCharactersAction settings;
    private ListView listView;
    private AppContext context;

    public RemoveCharactersEditor(RemoveCharactersAction settings, AppContext context, ListView listView)
    {
        // The fields are set before the text, whose change event reads them.
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        InitializeComponent();
        textCharacters.Text = settings.GetCharacters();
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        labelCharacters = new LabelControl();
        textCharacters = new TextEdit();
        groupOptions.SuspendLayout();
        SuspendLayout();
        labelCharacters.Location = new System.Drawing.Point(6, 26);
        labelCharacters.Size = new System.Drawing.Size(60, 13);
        labelCharacters.Text = "&Characters:";
        textCharacters.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textCharacters.Location = new System.Drawing.Point(80, 23);
        textCharacters.Name = "textCharacters";
        textCharacters.Size = new System.Drawing.Size(164, 20);
        textCharacters.EditValueChanged += new EventHandler(OnCharactersChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(labelCharacters);
        groupOptions.Controls.Add(textCharacters);
        groupOptions.Location = new System.Drawing.Point(3, 3);
        groupOptions.Size = new System.Drawing.Size(249, 52);
        groupOptions.Text = settings.GetCaption();
        Controls.Add(groupOptions);
        Size = new System.Drawing.Size(255, 58);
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

    private void OnCharactersChanged(object sender, EventArgs e)
    {
        if (settings.GetCharacters().CompareTo(textCharacters.Text) != 0)
        {
            settings.SetCharacters(textCharacters.Text);
            RefreshFileList();
        }
    }
}
