using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of ReplaceCharactersAction: the characters and their replacement in two text boxes.
/// Each change is saved and the preview list refreshed.
/// </summary>
public sealed class ReplaceCharactersEditor : UserControl
{
    private GroupControl groupOptions;
    private LabelControl labelCharacters;
    private LabelControl labelReplacement;
    private TextEdit textCharacters;
    private TextEdit textReplacement;
    private ReplaceCharactersAction settings;
    private ListView listView;
    private AppContext context;

    public ReplaceCharactersEditor(ReplaceCharactersAction settings, AppContext context, ListView listView)
    {
        // The fields are set before the texts, whose change events read them.
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        InitializeComponent();
        textCharacters.Text = settings.GetCharacters();
        textReplacement.Text = settings.GetReplacement();
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        labelCharacters = new LabelControl();
        labelReplacement = new LabelControl();
        textCharacters = new TextEdit();
        textReplacement = new TextEdit();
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
        labelReplacement.Location = new System.Drawing.Point(6, 52);
        labelReplacement.Size = new System.Drawing.Size(60, 13);
        labelReplacement.Text = "&Replace with:";
        textReplacement.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textReplacement.Location = new System.Drawing.Point(80, 49);
        textReplacement.Name = "textReplacement";
        textReplacement.Size = new System.Drawing.Size(164, 20);
        textReplacement.EditValueChanged += new EventHandler(OnReplacementChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(labelCharacters);
        groupOptions.Controls.Add(textCharacters);
        groupOptions.Controls.Add(labelReplacement);
        groupOptions.Controls.Add(textReplacement);
        groupOptions.Location = new System.Drawing.Point(3, 3);
        groupOptions.Size = new System.Drawing.Size(249, 78);
        groupOptions.Text = settings.GetCaption();
        Controls.Add(groupOptions);
        Size = new System.Drawing.Size(255, 84);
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

    private void OnReplacementChanged(object sender, EventArgs e)
    {
        if (settings.GetReplacement().CompareTo(textReplacement.Text) != 0)
        {
            settings.SetReplacement(textReplacement.Text);
            RefreshFileList();
        }
    }
}
