using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of FileLineItem: the path of the text file in a box whose button opens a file dialog.
/// Each change is saved and the preview list refreshed.
/// </summary>
public sealed class FileLineEditor : UserControl
{
    private GroupControl groupOptions;
    private ButtonEdit fileEdit;
    private FileLineItem settings;
    private ListView listView;
    private AppContext context;

    public FileLineEditor(FileLineItem settings, AppContext context, ListView listView)
    {
        // The fields are set before the text, whose change event reads them.
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        InitializeComponent();
        fileEdit.Text = settings.GetListFile();
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        fileEdit = new ButtonEdit();
        groupOptions.SuspendLayout();
        SuspendLayout();
        fileEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        fileEdit.Location = new System.Drawing.Point(5, 23);
        fileEdit.Name = "fileEdit";
        fileEdit.Size = new System.Drawing.Size(239, 20);
        fileEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowse);
        fileEdit.EditValueChanged += new EventHandler(OnFileChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(fileEdit);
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

    private void OnBrowse(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            if (dialog.ShowDialog() == DialogResult.OK) { fileEdit.Text = dialog.FileName; }
        }
    }

    private void OnFileChanged(object sender, EventArgs e)
    {
        if (settings.GetListFile().CompareTo(fileEdit.Text) != 0)
        {
            settings.SetListFile(fileEdit.Text);
            RefreshFileList();
        }
    }
}
