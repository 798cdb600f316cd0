/*
 * Shows a settings dialog that loads options from the config reached through an AppContext, lets
 * the user preview DevExpress skins live, and writes the choices back on Save. The constructor
 * stores the context. Load fills the skin list and sets each control from the config. Picking a
 * skin applies it at once. Save writes every value, calls ApplyConfigPath, restarts when the
 * ShowShellContextInWindows flag changed, and closes with OK. Cancel, or any close without OK,
 * reapplies the stored skin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Skins;


/// <summary>
/// Program options
/// </summary>
public sealed class SkinSettingsForm : System.Windows.Forms.Form
{
	
	//===============================================================================
	// Private Members
	//===============================================================================
	
	private AppContext _Class;

	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.Label lblVersion;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label lblTitle;
	private DevExpress.XtraEditors.SimpleButton btnWebsite;
	private DevExpress.XtraEditors.SimpleButton btnCancel;
	private DevExpress.XtraEditors.SimpleButton btnTest;
	private DevExpress.XtraEditors.GroupControl groupControl1;
	/// <summary>
	/// Index 0 stands for AddFolders false and index 1 for AddFolders true, in both Load and Save.
	/// </summary>
	private DevExpress.XtraEditors.RadioGroup radioStartup;
	private DevExpress.XtraEditors.GroupControl gbTheme;
	private DevExpress.XtraEditors.ComboBoxEdit cboTheme;
	private DevExpress.XtraEditors.LabelControl LabelControl1;
	private DevExpress.XtraEditors.CheckEdit cbxShowTooltips;
	private DevExpress.XtraEditors.GroupControl groupControl2;
	/// <summary>
	/// Carries the ShowShellContextInWindows setting, the only value whose change leads Save to
	/// restart the application.
	/// </summary>
	private DevExpress.XtraEditors.CheckEdit cbxSaveBackup;
	/// <summary>
	/// Carries the ModifyVideoMusicTags setting.
	/// </summary>
	private DevExpress.XtraEditors.CheckEdit cbxKeepModificationDates;
	private DevExpress.Utils.ToolTipController ttcMain;
	private DevExpress.XtraEditors.GroupControl gbUpdates;
	/// <summary>
	/// Carries the ScanSubfolders setting.
	/// </summary>
	private DevExpress.XtraEditors.CheckEdit cbxCheckForUpdates;


	//===============================================================================
	// Public Members  
	//===============================================================================

	//-------------------------------------------------------------------------------
	// Constructor
	//-------------------------------------------------------------------------------
	public SkinSettingsForm(AppContext clsMain)
	{
		InitializeComponent();
		// Every handler reaches the config through this context, so it must be non-null before the
		// form loads.
		_Class = clsMain;
	}
	
	//-------------------------------------------------------------------------------
	// Load
	//-------------------------------------------------------------------------------
	private void frmAbout_Load(object sender, System.EventArgs e)
	{
		// The list holds only skins registered with the default SkinManager, so Save can only
		// store one of those names.
		cboTheme.Properties.Items.Clear();
		foreach (SkinContainer skin in SkinManager.Default.Skins)
		{
			cboTheme.Properties.Items.Add(skin.SkinName);
		}
		// Setting SelectedItem raises SelectedIndexChanged, so the stored skin is applied through
		// the preview handler as the form opens.
		cboTheme.SelectedItem = _Class.GetConfig().GetGuiSkinName();
		
		//Checkboxes
		cbxShowTooltips.Checked = _Class.GetConfig().GetShowHelpBubbleTips();
		cbxSaveBackup.Checked = _Class.GetConfig().GetShowShellContextInWindows();
		cbxKeepModificationDates.Checked = _Class.GetConfig().GetModifyVideoMusicTags();
		cbxCheckForUpdates.Checked = _Class.GetConfig().GetScanSubfolders();

		//Startup action
		if (!_Class.GetConfig().GetAddFolders())
		{
			// AddFolders false selects the first item, "Show Screen"; true selects "Skip Screen".
			radioStartup.SelectedIndex = 0;
		}
		else
		{
			radioStartup.SelectedIndex = 1;
		}
	}
	
	//-------------------------------------------------------------------------------
	// Save
	//-------------------------------------------------------------------------------
	private void frmAbout_Save(object sender, System.EventArgs e)
	{
		// Holds the previous ShowShellContextInWindows value, not a theme flag; the restart notice
		// and RestartApplication below fire only when that setting has changed.
		bool _themeChange = _Class.GetConfig().GetShowShellContextInWindows();
		// The old ShowShellContextInWindows value has already been captured above, so overwriting
		// it here does not hide the change. With no selected skin, the cast passes null.
		_Class.GetConfig().SetGuiSkinName((string)cboTheme.SelectedItem);
		_Class.GetConfig().SetShowShellContextInWindows(cbxSaveBackup.Checked);
		_Class.GetConfig().SetShowHelpBubbleTips(cbxShowTooltips.Checked);
		_Class.GetConfig().SetModifyVideoMusicTags(cbxKeepModificationDates.Checked);
		_Class.GetConfig().SetScanSubfolders(cbxCheckForUpdates.Checked);

		// SelectedIndex -1, meaning no selection, falls to the default branch and stores false,
		// the same as index 0.
		switch (radioStartup.SelectedIndex)
		{
			case 0:
			default:
				_Class.GetConfig().SetAddFolders(false);
				break;
			
			case 1:
				_Class.GetConfig().SetAddFolders(true);
				break;
		}
		// This runs after every setter above, so ApplyConfigPath sees the updated values.
		_Class.ApplyConfigPath(_Class.GetConfig().GetConfigFilename());
		

		// For example, if the flag was false and the box is now checked, the values differ and
		// RestartApplication(true) runs. If it is unchanged, no restart or notice happens.
		if (_themeChange != _Class.GetConfig().GetShowShellContextInWindows())
		{
			// Passes the new ShowShellContextInWindows state to RestartApplication.
			if (_Class.GetConfig().GetShowShellContextInWindows())
			{
				_Class.RestartApplication(true);
			}
			else
			{
				_Class.RestartApplication(false);
			}
			// The notice appears only after RestartApplication returns, and "\r" splits it onto
			// two lines.
			XtraMessageBox.Show("Some changes will only\rtake affect on restarting.", _Class.GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}


		// DialogResult is set to OK before Close, so the FormClosed handler keeps the newly saved
		// skin instead of reverting it.
		DialogResult = DialogResult.OK;
		this.Close();
	}

	//-------------------------------------------------------------------------------
	// Website
	//-------------------------------------------------------------------------------
	private void lblWWW_Click(object sender, System.EventArgs e)
	{
		try
		{
			// Opens InstallationUrl with the shell's default handler; any failure is ignored, so
			// nothing is shown if the link cannot be opened.
			System.Diagnostics.Process.Start(_Class.GetConfig().GetInstallationUrl());
		}
		catch (Exception)
		{
		}
	}
	
	//-------------------------------------------------------------------------------
	// Theme
	//-------------------------------------------------------------------------------
	private void cboTheme_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Applies the skin as soon as it is picked, so the whole application previews it before
		// Save; closing without Save has to undo this.
		UserLookAndFeel.Default.SetSkinStyle((string)cboTheme.SelectedItem);
	}
	
	//-------------------------------------------------------------------------------
	// Cancel
	//-------------------------------------------------------------------------------
	private void btnCancel_Click(object sender, System.EventArgs e)
	{
		// Restores the skin stored in GuiSkinName, undoing any preview from the combo box, since
		// closing without saving would otherwise leave the new skin active.
		UserLookAndFeel.Default.SetSkinStyle(_Class.GetConfig().GetGuiSkinName());
		// The designer also sets this button's DialogResult and makes it the form's CancelButton,
		// so pressing Escape runs this same path.
		DialogResult = DialogResult.Cancel;
		this.Close();
	}

	/// <summary>
	/// Runs after every close path, including Save and Cancel, so the check below decides whether
	/// the preview is undone.
	/// </summary>
	private void frmAbout_FormClosed(object sender, FormClosedEventArgs e)
	{
		// The title-bar close box leaves without Save too, so the preview is undone as Cancel does.
		if (DialogResult != DialogResult.OK)
		{
			UserLookAndFeel.Default.SetSkinStyle(_Class.GetConfig().GetGuiSkinName());
		}
	}


	//-------------------------------------------------------------------------------
	// Dispose
	//-------------------------------------------------------------------------------

	protected override void Dispose( bool disposing )
	{
		// The components container owns ttcMain, so disposing it also releases the tooltip
		// controller.
		if( disposing )
		{
			if( components != null )
				components.Dispose();
		}
		base.Dispose( disposing );
	}
	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>

	//-------------------------------------------------------------------------------
	// Form Designer
	//-------------------------------------------------------------------------------

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkinSettingsForm));
		this.lblTitle = new System.Windows.Forms.Label();
		this.lblVersion = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.btnWebsite = new DevExpress.XtraEditors.SimpleButton();
		this.ttcMain = new DevExpress.Utils.ToolTipController(this.components);
		this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
		this.cbxShowTooltips = new DevExpress.XtraEditors.CheckEdit();
		this.radioStartup = new DevExpress.XtraEditors.RadioGroup();
		this.gbTheme = new DevExpress.XtraEditors.GroupControl();
		this.cbxKeepModificationDates = new DevExpress.XtraEditors.CheckEdit();
		this.cboTheme = new DevExpress.XtraEditors.ComboBoxEdit();
		this.LabelControl1 = new DevExpress.XtraEditors.LabelControl();
		this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
		this.cbxSaveBackup = new DevExpress.XtraEditors.CheckEdit();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
		this.btnTest = new DevExpress.XtraEditors.SimpleButton();
		this.gbUpdates = new DevExpress.XtraEditors.GroupControl();
		this.cbxCheckForUpdates = new DevExpress.XtraEditors.CheckEdit();
		((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
		this.groupControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.cbxShowTooltips.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radioStartup.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gbTheme)).BeginInit();
		this.gbTheme.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.cbxKeepModificationDates.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cboTheme.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
		this.groupControl2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.cbxSaveBackup.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gbUpdates)).BeginInit();
		this.gbUpdates.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.cbxCheckForUpdates.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// lblTitle
		// 
		this.lblTitle.BackColor = System.Drawing.Color.White;
		this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblTitle.ForeColor = System.Drawing.Color.Blue;
		this.lblTitle.Location = new System.Drawing.Point(72, 16);
		this.lblTitle.Name = "lblTitle";
		this.lblTitle.Size = new System.Drawing.Size(276, 23);
		this.ttcMain.SetSuperTip(this.lblTitle, null);
		this.lblTitle.TabIndex = 59;
		this.lblTitle.Text = "JAR Enhancer";
		// 
		// lblVersion
		// 
		this.lblVersion.BackColor = System.Drawing.Color.White;
		this.lblVersion.Location = new System.Drawing.Point(72, 39);
		this.lblVersion.Name = "lblVersion";
		this.lblVersion.Size = new System.Drawing.Size(276, 28);
		this.ttcMain.SetSuperTip(this.lblVersion, null);
		this.lblVersion.TabIndex = 58;
		this.lblVersion.Text = "Version Number";
		// 
		// label2
		// 
		this.label2.BackColor = System.Drawing.Color.White;
		this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.label2.Location = new System.Drawing.Point(-8, 0);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(374, 72);
		this.ttcMain.SetSuperTip(this.label2, null);
		this.label2.TabIndex = 57;
		// 
		// btnWebsite
		// 
		this.btnWebsite.Location = new System.Drawing.Point(278, 385);
		this.btnWebsite.Name = "btnWebsite";
		this.btnWebsite.Size = new System.Drawing.Size(75, 23);
		this.btnWebsite.TabIndex = 10;
		this.btnWebsite.Text = "Website";
		this.btnWebsite.ToolTip = "Click to visit my Website";
		this.btnWebsite.ToolTipController = this.ttcMain;
		this.btnWebsite.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.btnWebsite.ToolTipTitle = ResourceStrings.GetString(-959913159);
		this.btnWebsite.Click += new System.EventHandler(this.lblWWW_Click);
		// 
		// ttcMain
		// 
		this.ttcMain.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
		this.ttcMain.Rounded = true;
		this.ttcMain.ShowBeak = true;
		// 
		// groupControl1
		// 
		this.groupControl1.Controls.Add(this.cbxShowTooltips);
		this.groupControl1.Controls.Add(this.radioStartup);
		this.groupControl1.Location = new System.Drawing.Point(12, 84);
		this.groupControl1.Name = "groupControl1";
		this.groupControl1.Size = new System.Drawing.Size(341, 103);
		this.ttcMain.SetSuperTip(this.groupControl1, null);
		this.groupControl1.TabIndex = 0;
		this.groupControl1.Text = "On Startup";
		// 
		// cbxShowTooltips
		// 
		this.cbxShowTooltips.Location = new System.Drawing.Point(5, 79);
		this.cbxShowTooltips.Name = "cbxShowTooltips";
		this.cbxShowTooltips.Properties.Caption = "Show Tooltips";
		this.cbxShowTooltips.Size = new System.Drawing.Size(109, 19);
		this.cbxShowTooltips.TabIndex = 2;
		this.cbxShowTooltips.ToolTip = "Show or hide all tooltips";
		this.cbxShowTooltips.ToolTipController = this.ttcMain;
		this.cbxShowTooltips.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.cbxShowTooltips.ToolTipTitle = ResourceStrings.GetString(-959913058);
		// 
		// radioStartup
		// 
		this.radioStartup.Location = new System.Drawing.Point(6, 24);
		this.radioStartup.Name = "radioStartup";
		this.radioStartup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																											 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Show Screen"),
																											 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Skip Screen")});
		this.radioStartup.Size = new System.Drawing.Size(330, 49);
		this.radioStartup.TabIndex = 1;
		this.radioStartup.ToolTip = "Set to show the info screen on startup, otherwise it will be instant";
		this.radioStartup.ToolTipController = this.ttcMain;
		this.radioStartup.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.radioStartup.ToolTipTitle = ResourceStrings.GetString(-959913918);
		// 
		// gbTheme
		// 
		this.gbTheme.Controls.Add(this.cbxKeepModificationDates);
		this.gbTheme.Controls.Add(this.cboTheme);
		this.gbTheme.Controls.Add(this.LabelControl1);
		this.gbTheme.Location = new System.Drawing.Point(12, 193);
		this.gbTheme.Name = "gbTheme";
		this.gbTheme.Size = new System.Drawing.Size(341, 80);
		this.ttcMain.SetSuperTip(this.gbTheme, null);
		this.gbTheme.TabIndex = 3;
		this.gbTheme.Text = "Preferences";
		// 
		// cbxKeepModificationDates
		// 
		this.cbxKeepModificationDates.Location = new System.Drawing.Point(5, 49);
		this.cbxKeepModificationDates.Name = "cbxKeepModificationDates";
		this.cbxKeepModificationDates.Properties.Caption = "Keep Modification Dates";
		this.cbxKeepModificationDates.Size = new System.Drawing.Size(216, 19);
		this.cbxKeepModificationDates.TabIndex = 5;
		this.cbxKeepModificationDates.ToolTip = "Keep original date even after the contents was modified";
		this.cbxKeepModificationDates.ToolTipController = this.ttcMain;
		this.cbxKeepModificationDates.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.cbxKeepModificationDates.ToolTipTitle = ResourceStrings.GetString(-959913672);
		// 
		// cboTheme
		// 
		this.cboTheme.Location = new System.Drawing.Point(152, 23);
		this.cboTheme.Name = "cboTheme";
		this.cboTheme.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.cboTheme.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
		this.cboTheme.Size = new System.Drawing.Size(184, 20);
		this.cboTheme.TabIndex = 4;
		this.cboTheme.ToolTip = "Select the user interface look and feel";
		this.cboTheme.ToolTipController = this.ttcMain;
		this.cboTheme.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.cboTheme.ToolTipTitle = ResourceStrings.GetString(-959913642);
		this.cboTheme.SelectedIndexChanged += new System.EventHandler(this.cboTheme_SelectedIndexChanged);
		// 
		// LabelControl1
		// 
		this.LabelControl1.Location = new System.Drawing.Point(5, 26);
		this.LabelControl1.Name = "LabelControl1";
		this.LabelControl1.Size = new System.Drawing.Size(141, 13);
		this.LabelControl1.TabIndex = 0;
		this.LabelControl1.Text = "Select Skin";
		// 
		// groupControl2
		// 
		this.groupControl2.Controls.Add(this.cbxSaveBackup);
		this.groupControl2.Location = new System.Drawing.Point(12, 279);
		this.groupControl2.Name = "groupControl2";
		this.groupControl2.Size = new System.Drawing.Size(341, 47);
		this.ttcMain.SetSuperTip(this.groupControl2, null);
		this.groupControl2.TabIndex = 6;
		this.groupControl2.Text = ResourceStrings.GetString(-959913483);
		// 
		// cbxSaveBackup
		// 
		this.cbxSaveBackup.Location = new System.Drawing.Point(5, 23);
		this.cbxSaveBackup.Name = "cbxSaveBackup";
		this.cbxSaveBackup.Properties.Caption = "Always Save Backup Tags";
		this.cbxSaveBackup.Size = new System.Drawing.Size(255, 19);
		this.cbxSaveBackup.TabIndex = 7;
		this.cbxSaveBackup.ToolTip = "Always save a copy of the original tags into the JAR Enhancer folder";
		this.cbxSaveBackup.ToolTipController = this.ttcMain;
		this.cbxSaveBackup.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.cbxSaveBackup.ToolTipTitle = ResourceStrings.GetString(-959912359);
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackColor = System.Drawing.Color.White;
		this.pictureBox1.Image = (System.Drawing.Image)ImageResources.GetBitmap55();
		this.pictureBox1.Location = new System.Drawing.Point(16, 16);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(48, 48);
		this.ttcMain.SetSuperTip(this.pictureBox1, null);
		this.pictureBox1.TabIndex = 60;
		this.pictureBox1.TabStop = false;
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(197, 385);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 9;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.ToolTip = "Close window without saving";
		this.btnCancel.ToolTipController = this.ttcMain;
		this.btnCancel.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.btnCancel.ToolTipTitle = "Cancel";
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// btnTest
		// 
		this.btnTest.Location = new System.Drawing.Point(116, 385);
		this.btnTest.Name = "btnTest";
		this.btnTest.Size = new System.Drawing.Size(75, 23);
		this.btnTest.TabIndex = 8;
		this.btnTest.Text = "&Save";
		this.btnTest.ToolTip = "Save settings and close window";
		this.btnTest.ToolTipController = this.ttcMain;
		this.btnTest.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.btnTest.ToolTipTitle = ResourceStrings.GetString(-959912136);
		this.btnTest.Click += new System.EventHandler(this.frmAbout_Save);
		// 
		// gbUpdates
		// 
		this.gbUpdates.Controls.Add(this.cbxCheckForUpdates);
		this.gbUpdates.Location = new System.Drawing.Point(12, 332);
		this.gbUpdates.Name = "gbUpdates";
		this.gbUpdates.Size = new System.Drawing.Size(341, 47);
		this.ttcMain.SetSuperTip(this.gbUpdates, null);
		this.gbUpdates.TabIndex = 61;
		this.gbUpdates.Text = ResourceStrings.GetString(-959912088);
		// 
		// cbxCheckForUpdates
		// 
		this.cbxCheckForUpdates.Location = new System.Drawing.Point(5, 23);
		this.cbxCheckForUpdates.Name = "cbxCheckForUpdates";
		this.cbxCheckForUpdates.Properties.Caption = "Check for Updates";
		this.cbxCheckForUpdates.Size = new System.Drawing.Size(270, 19);
		this.cbxCheckForUpdates.TabIndex = 7;
		this.cbxCheckForUpdates.ToolTip = "When the program starts, it will check to see if there is a new version available" +
			"";
		this.cbxCheckForUpdates.ToolTipController = this.ttcMain;
		this.cbxCheckForUpdates.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.cbxCheckForUpdates.ToolTipTitle = ResourceStrings.GetString(-959912926);
		// 
		// SkinSettingsForm
		// 
		this.AcceptButton = this.btnTest;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(365, 420);
		this.Controls.Add(this.gbUpdates);
		this.Controls.Add(this.groupControl2);
		this.Controls.Add(this.gbTheme);
		this.Controls.Add(this.groupControl1);
		this.Controls.Add(this.btnTest);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnWebsite);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.lblVersion);
		this.Controls.Add(this.label2);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AboutBox";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.ttcMain.SetSuperTip(this, null);
		this.Text = "JAR Enhancer";
		this.Load += new System.EventHandler(this.frmAbout_Load);
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAbout_FormClosed);
		((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
		this.groupControl1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.cbxShowTooltips.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radioStartup.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gbTheme)).EndInit();
		this.gbTheme.ResumeLayout(false);
		this.gbTheme.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.cbxKeepModificationDates.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cboTheme.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
		this.groupControl2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.cbxSaveBackup.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gbUpdates)).EndInit();
		this.gbUpdates.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.cbxCheckForUpdates.Properties)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
