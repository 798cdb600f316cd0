/*
 * A WinForms user control that edits a folder match mode and a custom folder name held in a shared
 * settings object. The second constructor stores the settings, context and list view that the
 * event handlers use, then loads the stored values into the editors. Each real edit saves the
 * settings, reruns the context's actions and resizes the virtual list view to the new file count.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class FilterPanel : UserControl
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl labelFolder;
    private DevExpress.XtraEditors.TextEdit textBoxCustomFolder;
    private DevExpress.XtraEditors.GroupControl groupOptions;
    private DevExpress.XtraEditors.RadioGroup radioGroupMode;
    private FilterSettings settings;
    private System.Windows.Forms.ListView listView;
    private AppContext context;
    
    public FilterPanel()
    {
        InitializeComponent();
    }
    
    ///
    ///  Tab Control for file system settings.
    /// 
    public FilterPanel(FilterSettings settings, AppContext context, System.Windows.Forms.ListView listView): this()
    {
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        
        // Defaults.
        textBoxCustomFolder.Text = this.settings.GetCustomFolder();
        // The index order must match the three radio items added in InitializeComponent, and any
        // other mode maps to index 1. Setting the index fires OnModeChanged, which writes the
        // matching mode back and refreshes only if that mode differs from the stored one.
        switch (this.settings.GetMatchMode())
        {
            case CommonTypes.MatchMode.PathSubDir:
                radioGroupMode.SelectedIndex = 0;
                break;
            case CommonTypes.MatchMode.SubDir:
            default:
                radioGroupMode.SelectedIndex = 1;
                break;
            case CommonTypes.MatchMode.FullPath:
                radioGroupMode.SelectedIndex = 2;
                break;
        }
    }
    
    ///
    ///  Clean up any resources being used.
    /// 
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    
    ///
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    ///  
    private void InitializeComponent()
    {
        labelFolder = new DevExpress.XtraEditors.LabelControl();
        textBoxCustomFolder = new DevExpress.XtraEditors.TextEdit();
        groupOptions = new DevExpress.XtraEditors.GroupControl();
        radioGroupMode = new DevExpress.XtraEditors.RadioGroup();
        ((System.ComponentModel.ISupportInitialize)(textBoxCustomFolder.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(groupOptions)).BeginInit();
        groupOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(radioGroupMode.Properties)).BeginInit();
        SuspendLayout();
        // 
        // LabelControl1
        // 
        labelFolder.Location = new System.Drawing.Point(6, 102);
        labelFolder.Name = "LabelControl1";
        labelFolder.Size = new System.Drawing.Size(92, 13);
        labelFolder.TabIndex = 2;
        labelFolder.Text = "&Folder Directory:";
        // 
        // TextBoxCustFolder
        // 
        textBoxCustomFolder.Location = new System.Drawing.Point(104, 99);
        textBoxCustomFolder.Name = "TextBoxCustFolder";
        textBoxCustomFolder.Size = new System.Drawing.Size(46, 20);
        textBoxCustomFolder.TabIndex = 2;
        textBoxCustomFolder.EditValueChanged += new EventHandler(OnCustomFolderChanged);
        // 
        // GroupControl1
        // 
        groupOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        groupOptions.Controls.Add(radioGroupMode);
        groupOptions.Controls.Add(textBoxCustomFolder);
        groupOptions.Controls.Add(labelFolder);
        groupOptions.Location = new System.Drawing.Point(3, 3);
        groupOptions.Name = "GroupControl1";
        groupOptions.Size = new System.Drawing.Size(249, 126);
        groupOptions.TabIndex = 0;
        groupOptions.Text = "File System Options";
        // 
        // RadioGroup1
        // 
        radioGroupMode.Location = new System.Drawing.Point(5, 23);
        radioGroupMode.Name = "RadioGroup1";
        radioGroupMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Path\\Artist\\(Album)"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Artist\\(Album)"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Artist\\Album (Custom Subfolder)")});
        radioGroupMode.Size = new System.Drawing.Size(239, 70);
        radioGroupMode.TabIndex = 1;
        radioGroupMode.SelectedIndexChanged += new EventHandler(OnModeChanged);
        // 
        // TabControlFileSystem
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(groupOptions);
        Name = "TabControlFileSystem";
        this.Size = new System.Drawing.Size(255, 137);
        Load += new EventHandler(FilterPanel_Load);
        ((System.ComponentModel.ISupportInitialize)(textBoxCustomFolder.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(groupOptions)).EndInit();
        groupOptions.ResumeLayout(false);
        groupOptions.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(radioGroupMode.Properties)).EndInit();
        ResumeLayout(false);
    }
    
    ///
    ///  Saves the changed settings and refreshes file list.
    /// 
    private void RefreshFileList()
    {
        settings.SaveSettings();
        context.RunActions();
        // The list view is virtual, so its row count comes from the file count after the actions
        // run, and Refresh redraws it.
        listView.VirtualListSize = context.GetFiles().Count;
        listView.Refresh();
    }

    private void OnCustomFolderChanged(object sender, EventArgs e)
    {
        // Events get triggered from setting the text.
        if (settings.GetCustomFolder().CompareTo(textBoxCustomFolder.Text) !=0 )
        {
            settings.SetCustomFolder(textBoxCustomFolder.Text);
            RefreshFileList();
        }
    }

    private void OnModeChanged(object sender, EventArgs e)
    {
        // This is read before the switch, so choosing the mode already stored skips the save and
        // refresh.
        CommonTypes.MatchMode previousMode = settings.GetMatchMode();
        switch (radioGroupMode.SelectedIndex)
        {
            case 0:
                settings.SetMatchMode(CommonTypes.MatchMode.PathSubDir);
                textBoxCustomFolder.Enabled = true;
                break;
            case 1:
            default:
                settings.SetMatchMode(CommonTypes.MatchMode.SubDir);
                textBoxCustomFolder.Enabled = true;
                break;
            case 2:
                settings.SetMatchMode(CommonTypes.MatchMode.FullPath);
                // Only the third option disables the folder text box.
                textBoxCustomFolder.Enabled = false;
                break;
        }
        
        if (previousMode != settings.GetMatchMode())
        {
            RefreshFileList();
        }
    }

    private void FilterPanel_Load(object sender, EventArgs e)
    {
        // Focus and Select put keyboard input on the mode choice when the panel loads.
        radioGroupMode.Focus();
        radioGroupMode.Select();
    }
}
