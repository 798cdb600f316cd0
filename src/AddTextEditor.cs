using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of AddTextAction: the text in a TextInsertControl, whose menu inserts the tokens, and the
/// side in a radio group (0 before the name, 1 after it). Each change is saved and the preview list
/// refreshed.
/// </summary>
public sealed class AddTextEditor : UserControl
{
    private GroupControl groupOptions;
    private TextInsertControl textInsert;
    private RadioGroup radioSide;
    private AddTextAction settings;
    private ListView listView;
    private AppContext context;

    public AddTextEditor(AddTextAction settings, AppContext context, ListView listView)
    {
        // The fields are set before the values, whose change events read them.
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        InitializeComponent();
        textInsert.SetEditText(settings.GetText());
        radioSide.SelectedIndex = settings.GetSide() == CommonTypes.TrimSide.Right ? 1 : 0;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        textInsert = new TextInsertControl();
        radioSide = new RadioGroup();
        groupOptions.SuspendLayout();
        SuspendLayout();
        textInsert.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textInsert.Location = new System.Drawing.Point(5, 23);
        textInsert.Name = "textInsert";
        textInsert.Size = new System.Drawing.Size(239, 24);
        textInsert.AddValueChanged(new TextChangedHandler(OnTextChanged));
        radioSide.Location = new System.Drawing.Point(5, 53);
        radioSide.Name = "radioSide";
        radioSide.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Before the name"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "After the name") });
        radioSide.Size = new System.Drawing.Size(239, 48);
        radioSide.SelectedIndexChanged += new EventHandler(OnSideChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(textInsert);
        groupOptions.Controls.Add(radioSide);
        groupOptions.Location = new System.Drawing.Point(3, 3);
        groupOptions.Size = new System.Drawing.Size(249, 107);
        groupOptions.Text = settings.GetCaption();
        Size = new System.Drawing.Size(255, 113);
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
        if (settings.GetText().CompareTo(e.GetText()) != 0)
        {
            settings.SetText(e.GetText());
            RefreshFileList();
        }
    }

    private void OnSideChanged(object sender, EventArgs e)
    {
        CommonTypes.TrimSide side = radioSide.SelectedIndex == 1 ? CommonTypes.TrimSide.Right : CommonTypes.TrimSide.Left;
        if (settings.GetSide() != side)
        {
            settings.SetSide(side);
            RefreshFileList();
        }
    }
}
