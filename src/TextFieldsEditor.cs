using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of the actions whose settings are plain texts (RemoveCharactersAction,
/// ReplaceCharactersAction, FileLineItem): one text box per label, one under the other, each read
/// and written through the action's getter and setter of the same index. A null label gives a path
/// box across the group whose button opens a file dialog. Each change is saved and the preview
/// list refreshed.
/// </summary>
public sealed class TextFieldsEditor : UserControl
{
    private GroupControl groupOptions;
    private TextEdit[] textFields;
    private OptionsBase settings;
    private Func<string>[] getters;
    private Action<string>[] setters;
    private ListView listView;
    private AppContext context;

    public TextFieldsEditor(OptionsBase settings, AppContext context, ListView listView, string[] labels, Func<string>[] getters, Action<string>[] setters)
    {
        // The fields are set before the texts, whose change events read them.
        this.settings = settings;
        this.getters = getters;
        this.setters = setters;
        this.context = context;
        this.listView = listView;
        InitializeComponent(labels);
        for (int i = 0; i < textFields.Length; i++) { textFields[i].Text = getters[i](); }
    }

    private void InitializeComponent(string[] labels)
    {
        groupOptions = new GroupControl();
        textFields = new TextEdit[labels.Length];
        groupOptions.SuspendLayout();
        SuspendLayout();
        for (int i = 0; i < labels.Length; i++)
        {
            if (labels[i] == null)
            {
                ButtonEdit fileEdit = new ButtonEdit();
                fileEdit.Location = new System.Drawing.Point(5, 23 + 26 * i);
                fileEdit.Size = new System.Drawing.Size(239, 20);
                fileEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
                fileEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowse);
                textFields[i] = fileEdit;
            }
            else
            {
                LabelControl label = new LabelControl();
                label.Location = new System.Drawing.Point(6, 26 + 26 * i);
                label.Size = new System.Drawing.Size(60, 13);
                label.Text = labels[i];
                groupOptions.Controls.Add(label);
                textFields[i] = new TextEdit();
                textFields[i].Location = new System.Drawing.Point(80, 23 + 26 * i);
                textFields[i].Size = new System.Drawing.Size(164, 20);
            }
            textFields[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textFields[i].Name = "textField" + i;
            textFields[i].EditValueChanged += new EventHandler(OnFieldChanged);
            groupOptions.Controls.Add(textFields[i]);
        }
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Location = new System.Drawing.Point(3, 3);
        groupOptions.Size = new System.Drawing.Size(249, 26 + 26 * labels.Length);
        groupOptions.Text = settings.GetCaption();
        Size = new System.Drawing.Size(255, 32 + 26 * labels.Length);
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

    private void OnBrowse(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            if (dialog.ShowDialog() == DialogResult.OK) { ((ButtonEdit)sender).Text = dialog.FileName; }
        }
    }

    private void OnFieldChanged(object sender, EventArgs e)
    {
        int index = Array.IndexOf(textFields, sender);
        if (getters[index]().CompareTo(textFields[index].Text) != 0)
        {
            setters[index](textFields[index].Text);
            RefreshFileList();
        }
    }
}
