/*
 * Offers a combo box of the SearchResult entries passed in, each shown as "author - publisher",
 * and lists the editions of the chosen entry. Load fills the combo in the same order as DirList
 * and selects index 0, which fires SelectedIndexChanged and fills the list view. Because of that
 * shared order, a combo position is used directly as an index into DirList. OK stores the matching
 * entry in SelectedProfile and closes with an OK result, so callers read SelectedProfile after
 * ShowDialog.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
#endregion

public sealed class ProfileSelectionForm : System.Windows.Forms.Form
{
    private System.Windows.Forms.PictureBox myLogo;
    private System.Windows.Forms.Label title;
    private System.Windows.Forms.Label stepLabel;
    private System.Windows.Forms.Label mainPanel;
    private DevExpress.XtraEditors.LabelControl folderLabel;
    private DevExpress.XtraEditors.ComboBoxEdit dirBox;
    private DevExpress.XtraEditors.LabelControl folderContents;
    private System.Windows.Forms.ListView dirView;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.SimpleButton okButton;
    private System.Windows.Forms.ColumnHeader indexHeader;
    private System.Windows.Forms.ColumnHeader fileHeader;
    private System.Windows.Forms.ColumnHeader extHeader;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private AppContext _mForm;
    /// <summary>
    /// Every element is cast to SearchResult, so the list may hold nothing else.
    /// </summary>
    private ArrayList DirList;
    /// <summary>
    /// Assigned only by the OK handler; it is not set when the dialog is cancelled.
    /// </summary>
    public SearchResult SelectedProfile;

    // constructor
    public ProfileSelectionForm(AppContext mForm, ArrayList al)
    {
        InitializeComponent();
        _mForm = mForm;
        DirList = al;
    }

    // overridden Dispose sub
    protected override void Dispose(bool disposing)
    {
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileSelectionForm));
        this.myLogo = new System.Windows.Forms.PictureBox();
        this.title = new System.Windows.Forms.Label();
        this.stepLabel = new System.Windows.Forms.Label();
        this.mainPanel = new System.Windows.Forms.Label();
        this.folderLabel = new DevExpress.XtraEditors.LabelControl();
        this.dirBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
        this.dirView = new System.Windows.Forms.ListView();
        this.indexHeader = new System.Windows.Forms.ColumnHeader();
        this.fileHeader = new System.Windows.Forms.ColumnHeader();
        this.extHeader = new System.Windows.Forms.ColumnHeader();
        this.folderContents = new DevExpress.XtraEditors.LabelControl();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.myLogo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dirBox.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // myLogo
        // 
        this.myLogo.BackColor = System.Drawing.Color.White;
        this.myLogo.Image = ImageResources.GetBitmap02();
        this.myLogo.Location = new System.Drawing.Point(16, 15);
        this.myLogo.Name = "myLogo";
        this.myLogo.Size = new System.Drawing.Size(48, 48);
        this.toolTipController1.SetSuperTip(this.myLogo, null);
        this.myLogo.TabIndex = 52;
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
        this.title.TabIndex = 51;
        this.title.Text = "Change Directory";
        // 
        // stepLabel
        // 
        this.stepLabel.BackColor = System.Drawing.Color.White;
        this.stepLabel.Location = new System.Drawing.Point(72, 38);
        this.stepLabel.Name = "stepLabel";
        this.stepLabel.Size = new System.Drawing.Size(320, 28);
        this.toolTipController1.SetSuperTip(this.stepLabel, null);
        this.stepLabel.TabIndex = 50;
        this.stepLabel.Text = "Use this dialog box to change to a different directory.";
        // 
        // mainPanel
        // 
        this.mainPanel.BackColor = System.Drawing.Color.White;
        this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.mainPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.mainPanel.Location = new System.Drawing.Point(-8, -1);
        this.mainPanel.Name = "mainPanel";
        this.mainPanel.Size = new System.Drawing.Size(421, 72);
        this.toolTipController1.SetSuperTip(this.mainPanel, null);
        this.mainPanel.TabIndex = 49;
        // 
        // folderLabel
        // 
        this.folderLabel.Location = new System.Drawing.Point(12, 83);
        this.folderLabel.Name = "folderLabel";
        this.folderLabel.Size = new System.Drawing.Size(155, 13);
        this.folderLabel.TabIndex = 0;
        this.folderLabel.Text = "Select the folder to use:";
        // 
        // dirBox
        // 
        this.dirBox.Location = new System.Drawing.Point(12, 102);
        this.dirBox.Name = "dirBox";
        this.dirBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
        this.dirBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.dirBox.Size = new System.Drawing.Size(385, 20);
        this.dirBox.TabIndex = 1;
        this.dirBox.ToolTip = "Selects the folder to use for the file search.";
        this.dirBox.ToolTipController = this.toolTipController1;
        this.dirBox.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.dirBox.ToolTipTitle = "Change Directory";
        this.dirBox.SelectedIndexChanged += new System.EventHandler(this.dirBox_SelectedIndexChanged);
        // 
        // toolTipController1
        // 
        this.toolTipController1.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
        this.toolTipController1.Rounded = true;
        this.toolTipController1.ShowBeak = true;
        // 
        // dirView
        // 
        this.dirView.Activation = System.Windows.Forms.ItemActivation.OneClick;
        this.dirView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.indexHeader,
        this.fileHeader,
        this.extHeader});
        this.dirView.FullRowSelect = true;
        this.dirView.HideSelection = false;
        this.dirView.Location = new System.Drawing.Point(12, 147);
        this.dirView.Name = "dirView";
        this.dirView.Size = new System.Drawing.Size(385, 185);
        this.toolTipController1.SetSuperTip(this.dirView, null);
        this.dirView.TabIndex = 3;
        this.dirView.UseCompatibleStateImageBehavior = false;
        this.dirView.View = System.Windows.Forms.View.Details;
        // 
        // indexHeader
        // 
        this.indexHeader.Text = "#";
        this.indexHeader.Width = 50;
        // 
        // fileHeader
        // 
        this.fileHeader.Text = "Name";
        this.fileHeader.Width = 250;
        // 
        // extHeader
        // 
        this.extHeader.Text = "Extension";
        this.extHeader.Width = 57;
        // 
        // folderContents
        // 
        this.folderContents.Location = new System.Drawing.Point(12, 128);
        this.folderContents.Name = "folderContents";
        this.folderContents.Size = new System.Drawing.Size(129, 13);
        this.folderContents.TabIndex = 2;
        this.folderContents.Text = "Contents of the selected folder:";
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(322, 338);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 5;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.ToolTip = "Closes this form without doing anything.";
        this.cancelButton.ToolTipController = this.toolTipController1;
        this.cancelButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.cancelButton.ToolTipTitle = "Cancel";
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(241, 338);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 4;
        this.okButton.Text = "&OK";
        this.okButton.ToolTip = "Saves file cataloging information to the selected database.";
        this.okButton.ToolTipController = this.toolTipController1;
        this.okButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.okButton.ToolTipTitle = "Save Info";
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // ProfileSelectionForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(409, 373);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.dirView);
        this.Controls.Add(this.folderContents);
        this.Controls.Add(this.dirBox);
        this.Controls.Add(this.folderLabel);
        this.Controls.Add(this.myLogo);
        this.Controls.Add(this.title);
        this.Controls.Add(this.stepLabel);
        this.Controls.Add(this.mainPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ProfileSelectionForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.toolTipController1.SetSuperTip(this, null);
        this.Text = "Change Directory";
        this.Load += new System.EventHandler(this.ProfileSelectionForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.myLogo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dirBox.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    // form load event
    private void ProfileSelectionForm_Load(object sender, EventArgs e)
    {
        dirBox.Properties.Items.Clear();
        foreach (SearchResult objDir in DirList)
        {
            dirBox.Properties.Items.Add(objDir.GetAuthor() + " - " + objDir.GetPublisher());
        }
        // Setting the index raises SelectedIndexChanged, which fills the editions list for the
        // first entry.
        dirBox.SelectedIndex = 0;

    }

    // ok button click event
    private void okButton_Click(object sender, EventArgs e)
    {
        // The combo index maps straight into DirList because Load added the items in list order.
        SelectedProfile = (SearchResult)DirList[dirBox.SelectedIndex];

        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    // cancel button click event
    private void cancelButton_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    // dir box selected item changed event
    private void dirBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The view is rebuilt on every change of selection, so editions from the previous entry do
        // not remain.
        dirView.Items.Clear();
        foreach (Edition objItem in ((SearchResult)DirList[dirBox.SelectedIndex]).GetEditions())
        {
            ListViewItem lItem = new ListViewItem();
            // The number goes in the "#" column, then the name and the date fill the second and
            // third columns in order.
            lItem.Text = objItem.GetNumber().ToString();
            lItem.SubItems.Add(objItem.GetName());
            lItem.SubItems.Add(objItem.GetDate());
            dirView.Items.Add(lItem);
        }
    }

}
