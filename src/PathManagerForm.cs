/*
 * Shows the names of the available rename mappings from the application context in a list and lets
 * the user load, rename or delete one. The Load event fills the list through LoadMaps, which keeps
 * only each file's base name, and that name is what every action passes back to the context. OK,
 * and a double-click, hand the selected name to LoadPreset and close with an OK result. Rename and
 * Delete change the store through the context and then refill the list. Each action returns
 * silently when nothing is selected.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
#endregion

/// <summary>
/// this dialog box allows the user to select a different renaming
/// mapping file to use to process files with.
/// </summary>
public sealed class PathManagerForm : System.Windows.Forms.Form
{
    private DevExpress.XtraEditors.SimpleButton deleteBtn;
    private DevExpress.XtraEditors.SimpleButton renameBtn;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.SimpleButton okBtn;
    private System.Windows.Forms.PictureBox myLogo;
    private System.Windows.Forms.Label title;
    private System.Windows.Forms.Label stepLabel;
    private System.Windows.Forms.Label mainPanel;
    private DevExpress.XtraEditors.ListBoxControl maText;
    private DevExpress.XtraEditors.GroupControl mapGroup;
    private DevExpress.Utils.ToolTipController toolTipController1;
    /// <summary>
    /// Application context that lists, loads, renames and deletes presets; it is set in the
    /// constructor and must be present before the Load event fires.
    /// </summary>
    private AppContext _mForm;

    // constructor
    public PathManagerForm(AppContext mForm)
    {
        // initialize UI
        InitializeComponent();

        // store reference to main form
        _mForm = mForm;

    }

    // overridden Dispose sub
    protected override void Dispose(bool disposing)
    {
        // The container owns the tooltip controller created in InitializeComponent, so disposing
        // it releases that component too.
        if (disposing && (components != null))
        { 
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathManagerForm));
        this.deleteBtn = new DevExpress.XtraEditors.SimpleButton();
        this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
        this.myLogo = new System.Windows.Forms.PictureBox();
        this.title = new System.Windows.Forms.Label();
        this.stepLabel = new System.Windows.Forms.Label();
        this.mainPanel = new System.Windows.Forms.Label();
        this.mapGroup = new DevExpress.XtraEditors.GroupControl();
        this.maText = new DevExpress.XtraEditors.ListBoxControl();
        this.renameBtn = new DevExpress.XtraEditors.SimpleButton();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.okBtn = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.myLogo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mapGroup)).BeginInit();
        this.mapGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.maText)).BeginInit();
        this.SuspendLayout();
        // 
        // deleteBtn
        // 
        this.deleteBtn.Location = new System.Drawing.Point(265, 120);
        this.deleteBtn.Name = "deleteBtn";
        this.deleteBtn.Size = new System.Drawing.Size(75, 24);
        this.deleteBtn.TabIndex = 5;
        this.deleteBtn.Text = "&Delete";
        this.deleteBtn.ToolTip = "Deletes the selected renaming mapping file.";
        this.deleteBtn.ToolTipController = this.toolTipController1;
        this.deleteBtn.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.deleteBtn.ToolTipTitle = "Delete Mapping";
        this.deleteBtn.Click += new System.EventHandler(this.DeleteButton_Click);
        // 
        // toolTipController1
        // 
        this.toolTipController1.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
        this.toolTipController1.Rounded = true;
        this.toolTipController1.ShowBeak = true;
        // 
        // myLogo
        // 
        this.myLogo.BackColor = System.Drawing.Color.White;
        this.myLogo.Image = ImageResources.GetBitmap34();
        this.myLogo.Location = new System.Drawing.Point(16, 15);
        this.myLogo.Name = "myLogo";
        this.myLogo.Size = new System.Drawing.Size(48, 48);
        this.toolTipController1.SetSuperTip(this.myLogo, null);
        this.myLogo.TabIndex = 56;
        this.myLogo.TabStop = false;
        // 
        // title
        // 
        this.title.BackColor = System.Drawing.Color.White;
        this.title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.title.ForeColor = System.Drawing.Color.Blue;
        this.title.Location = new System.Drawing.Point(72, 15);
        this.title.Name = "title";
        this.title.Size = new System.Drawing.Size(214, 23);
        this.toolTipController1.SetSuperTip(this.title, null);
        this.title.TabIndex = 55;
        this.title.Text = "Rename Map";
        // 
        // stepLabel
        // 
        this.stepLabel.BackColor = System.Drawing.Color.White;
        this.stepLabel.Location = new System.Drawing.Point(72, 38);
        this.stepLabel.Name = "stepLabel";
        this.stepLabel.Size = new System.Drawing.Size(247, 28);
        this.toolTipController1.SetSuperTip(this.stepLabel, null);
        this.stepLabel.TabIndex = 54;
        this.stepLabel.Text = "Use this dialog box to change the rename mapping being used.";
        // 
        // mainPanel
        // 
        this.mainPanel.BackColor = System.Drawing.Color.White;
        this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.mainPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.mainPanel.Location = new System.Drawing.Point(-8, -1);
        this.mainPanel.Name = "mainPanel";
        this.mainPanel.Size = new System.Drawing.Size(384, 72);
        this.toolTipController1.SetSuperTip(this.mainPanel, null);
        this.mainPanel.TabIndex = 53;
        // 
        // mapGroup
        // 
        this.mapGroup.Controls.Add(this.maText);
        this.mapGroup.Controls.Add(this.deleteBtn);
        this.mapGroup.Controls.Add(this.renameBtn);
        this.mapGroup.Controls.Add(this.cancelButton);
        this.mapGroup.Controls.Add(this.okBtn);
        this.mapGroup.Location = new System.Drawing.Point(12, 83);
        this.mapGroup.Name = "mapGroup";
        this.mapGroup.Size = new System.Drawing.Size(345, 149);
        this.toolTipController1.SetSuperTip(this.mapGroup, null);
        this.mapGroup.TabIndex = 0;
        this.mapGroup.Text = "Rename Map";
        // 
        // maText
        // 
        this.maText.Location = new System.Drawing.Point(5, 23);
        this.maText.Name = "maText";
        this.maText.Size = new System.Drawing.Size(254, 121);
        this.maText.TabIndex = 1;
        this.maText.ToolTip = "Drop down box with the available renaming mapping files.";
        this.maText.ToolTipController = this.toolTipController1;
        this.maText.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.maText.ToolTipTitle = "Select Mapping";
        this.maText.DoubleClick += new System.EventHandler(this.MapList_DoubleClick);
        // 
        // renameBtn
        // 
        this.renameBtn.Location = new System.Drawing.Point(265, 90);
        this.renameBtn.Name = "renameBtn";
        this.renameBtn.Size = new System.Drawing.Size(75, 24);
        this.renameBtn.TabIndex = 4;
        this.renameBtn.Text = "&Rename";
        this.renameBtn.ToolTip = "Renames the selected renaming mapping file.";
        this.renameBtn.ToolTipController = this.toolTipController1;
        this.renameBtn.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.renameBtn.ToolTipTitle = "Rename Mapping";
        this.renameBtn.Click += new System.EventHandler(this.RenameButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(265, 53);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 24);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.ToolTip = "Closes this form without doing anything.";
        this.cancelButton.ToolTipController = this.toolTipController1;
        this.cancelButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.cancelButton.ToolTipTitle = "Cancel";
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // okBtn
        // 
        this.okBtn.Location = new System.Drawing.Point(265, 23);
        this.okBtn.Name = "okBtn";
        this.okBtn.Size = new System.Drawing.Size(75, 24);
        this.okBtn.TabIndex = 2;
        this.okBtn.Text = "&OK";
        this.okBtn.ToolTip = "Updates the file renaming mapping file used.";
        this.okBtn.ToolTipController = this.toolTipController1;
        this.okBtn.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.okBtn.ToolTipTitle = "File Type";
        this.okBtn.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // PathManagerForm
        // 
        this.AcceptButton = this.okBtn;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(369, 244);
        this.Controls.Add(this.mapGroup);
        this.Controls.Add(this.myLogo);
        this.Controls.Add(this.title);
        this.Controls.Add(this.stepLabel);
        this.Controls.Add(this.mainPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PathManagerForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.toolTipController1.SetSuperTip(this, null);
        this.Text = "Rename Map";
        this.Load += new System.EventHandler(this.PathManagerForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.myLogo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mapGroup)).EndInit();
        this.mapGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.maText)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    #region Form Events

    // form load event
    private void PathManagerForm_Load(object sender, EventArgs e)
    {
        // load the available mapping names
        LoadMaps();
    }

    // ok button click event
    private void OkButton_Click(object sender, EventArgs e)
    {
        // valid the form input values
        if (maText.SelectedIndex == -1)
        {
            // With no selection the dialog stays open and DialogResult is left untouched.
            return;
        }

        // set current mapping in main form
        _mForm.LoadPreset((string)maText.SelectedItem);

        // close form with ok result
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    // cancel button click event
    private void CancelButton_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    // rename button click event
    private void RenameButton_Click(object sender, EventArgs e)
    {
        string oldName = string.Empty;
        string newName = string.Empty;

        if (maText.SelectedIndex == -1)
        {
            return;
        }

        // The list holds base names, not paths, so the name is passed as shown to both
        // RenameDialog and RenamePreset.
        oldName = (string)maText.SelectedItem;
        RenameDialog renameDlg = new RenameDialog(oldName);
        if (renameDlg.ShowDialog() == DialogResult.OK)
        {
            newName = renameDlg.NewName;
            _mForm.RenamePreset(oldName, newName);
            // The list is refilled so the new name appears; clearing the items also drops the
            // current selection.
            LoadMaps();
        }
        // A form shown with ShowDialog is not disposed when it closes, so it is released here on
        // both the OK and the cancel path.
        renameDlg.Dispose();
    }

    // delete button click event
    private void DeleteButton_Click(object sender, EventArgs e)
    {
        if (maText.SelectedIndex == -1)
        {
            return;
        }

        // Answering No ends the handler before anything is deleted; the box title comes from the
        // program's configuration.
        if (XtraMessageBox.Show("Are you sure you want to delete the mapping '" + (string)maText.SelectedItem + "'?", _mForm.GetConfig().GetProgramName(), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
        {
            return;
        }

        // The list is refilled only when DeletePreset reports success; on false it stays as it
        // was.
        if (_mForm.DeletePreset((string)maText.SelectedItem))
        {
            LoadMaps();
        }
    }

    // mapping list double click event
    private void MapList_DoubleClick(object sender, EventArgs e)
    {
        // Routing through the OK button reuses its selection check, so a double-click with nothing
        // selected does nothing.
        okBtn.PerformClick();
    }

    #endregion

    // fills the list with the available mapping names
    private void LoadMaps()
    {
        // Clearing first stops the refills after rename and delete from adding duplicate entries.
        maText.Items.Clear();
        foreach (string mapFile in _mForm.ListPresetFiles())
        {
            // Only the base name is kept, so "music.map" is listed as "music"; two files that
            // differ only by extension show as identical entries.
            maText.Items.Add(Path.GetFileNameWithoutExtension(mapFile));
        }
    }
}
