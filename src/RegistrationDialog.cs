/*
 * A dialog that takes an old and a new string, strips every double quote from each, and passes
 * both to AppContext.ActivateLicense. On success it reapplies the config path, shows a
 * confirmation and closes with OK; on failure it shows an error and stays open. Enter triggers OK
 * and Escape triggers Cancel, and the new-string box turns its input to upper case.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public sealed class RegistrationDialog : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label Label1;
	private System.Windows.Forms.Label Label2;
	private System.Windows.Forms.Label Label3;
	private System.ComponentModel.Container components = null;
	private System.Windows.Forms.PictureBox picUC;
	private System.Windows.Forms.Label lblT1;
	private System.Windows.Forms.Label lblT2;
	private System.Windows.Forms.Label lblT3;
	private DevExpress.XtraEditors.SimpleButton btnOK;
	private DevExpress.XtraEditors.SimpleButton btnCancel;
	private DevExpress.XtraEditors.SimpleButton btnReview;
	private DevExpress.XtraEditors.TextEdit txtOldStr;
	private DevExpress.XtraEditors.TextEdit txtNewStr;
	private DevExpress.Utils.ToolTipController toolTipController1;
	/// <summary>
	/// Context that supplies the program name for message boxes and performs the activation.
	/// </summary>
	private AppContext p_clsMain;

	public RegistrationDialog(AppContext objMain)
	{
		InitializeComponent();
		p_clsMain = objMain;
	}

	/// <summary>
	/// Disposes the components container, which owns the tooltip controller.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null)
			{ components.Dispose(); }
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationDialog));
		this.Label1 = new System.Windows.Forms.Label();
		this.Label2 = new System.Windows.Forms.Label();
		this.Label3 = new System.Windows.Forms.Label();
		this.lblT1 = new System.Windows.Forms.Label();
		this.lblT2 = new System.Windows.Forms.Label();
		this.lblT3 = new System.Windows.Forms.Label();
		this.picUC = new System.Windows.Forms.PictureBox();
		this.btnOK = new DevExpress.XtraEditors.SimpleButton();
		this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
		this.btnReview = new DevExpress.XtraEditors.SimpleButton();
		this.txtOldStr = new DevExpress.XtraEditors.TextEdit();
		this.txtNewStr = new DevExpress.XtraEditors.TextEdit();
		this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
		((System.ComponentModel.ISupportInitialize)(this.picUC)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txtOldStr.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txtNewStr.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// Label1
		// 
		this.Label1.Location = new System.Drawing.Point(8, 170);
		this.Label1.Name = "Label1";
		this.Label1.Size = new System.Drawing.Size(56, 16);
		this.toolTipController1.SetSuperTip(this.Label1, null);
		this.Label1.TabIndex = 34;
		this.Label1.Text = "Old String:";
		// 
		// Label2
		// 
		this.Label2.Location = new System.Drawing.Point(8, 194);
		this.Label2.Name = "Label2";
		this.Label2.Size = new System.Drawing.Size(56, 16);
		this.toolTipController1.SetSuperTip(this.Label2, null);
		this.Label2.TabIndex = 35;
		this.Label2.Text = "New String:";
		// 
		// Label3
		// 
		this.Label3.Location = new System.Drawing.Point(8, 80);
		this.Label3.Name = "Label3";
		this.Label3.Size = new System.Drawing.Size(276, 64);
		this.toolTipController1.SetSuperTip(this.Label3, null);
		this.Label3.TabIndex = 36;
		this.Label3.Text = resources.GetString("Label3.Text");
		// 
		// lblT1
		// 
		this.lblT1.BackColor = System.Drawing.Color.White;
		this.lblT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblT1.ForeColor = System.Drawing.Color.Blue;
		this.lblT1.Location = new System.Drawing.Point(72, 16);
		this.lblT1.Name = "lblT1";
		this.lblT1.Size = new System.Drawing.Size(200, 23);
		this.toolTipController1.SetSuperTip(this.lblT1, null);
		this.lblT1.TabIndex = 39;
		this.lblT1.Text = "File Renaming Tool";
		// 
		// lblT2
		// 
		this.lblT2.BackColor = System.Drawing.Color.White;
		this.lblT2.Location = new System.Drawing.Point(72, 39);
		this.lblT2.Name = "lblT2";
		this.lblT2.Size = new System.Drawing.Size(227, 28);
		this.toolTipController1.SetSuperTip(this.lblT2, null);
		this.lblT2.TabIndex = 38;
		this.lblT2.Text = "File Rename Pro is a powerful file renaming tool.";
		// 
		// lblT3
		// 
		this.lblT3.BackColor = System.Drawing.Color.White;
		this.lblT3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.lblT3.Location = new System.Drawing.Point(-8, 0);
		this.lblT3.Name = "lblT3";
		this.lblT3.Size = new System.Drawing.Size(307, 72);
		this.toolTipController1.SetSuperTip(this.lblT3, null);
		this.lblT3.TabIndex = 37;
		// 
		// picUC
		// 
		this.picUC.BackColor = System.Drawing.Color.White;
		this.picUC.Image = ImageResources.GetBitmap52();
		this.picUC.Location = new System.Drawing.Point(16, 16);
		this.picUC.Name = "picUC";
		this.picUC.Size = new System.Drawing.Size(48, 48);
		this.toolTipController1.SetSuperTip(this.picUC, null);
		this.picUC.TabIndex = 40;
		this.picUC.TabStop = false;
		// 
		// btnOK
		// 
		this.btnOK.Location = new System.Drawing.Point(209, 221);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 4;
		this.btnOK.Text = "OK";
		this.btnOK.ToolTip = "Save and close";
		this.btnOK.ToolTipController = this.toolTipController1;
		this.btnOK.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.btnOK.ToolTipTitle = "OK";
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(128, 221);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.ToolTip = "Cancel and close";
		this.btnCancel.ToolTipController = this.toolTipController1;
		this.btnCancel.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.btnCancel.ToolTipTitle = "Cancel";
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// btnReview
		// 
		this.btnReview.Location = new System.Drawing.Point(47, 221);
		this.btnReview.Name = "btnReview";
		this.btnReview.Size = new System.Drawing.Size(75, 23);
		this.btnReview.TabIndex = 2;
		this.btnReview.Text = "wwww.tt.com";
		this.btnReview.ToolTip = "Our website";
		this.btnReview.ToolTipController = this.toolTipController1;
		this.btnReview.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.btnReview.ToolTipTitle = "About";
		this.btnReview.Click += new System.EventHandler(this.btnReview_Click);
		// 
		// txtOldStr
		// 
		this.txtOldStr.Location = new System.Drawing.Point(70, 165);
		this.txtOldStr.Name = "txtOldStr";
		this.txtOldStr.Size = new System.Drawing.Size(214, 20);
		this.txtOldStr.TabIndex = 0;
		this.txtOldStr.ToolTip = "This is the filename of the CD title specification file.";
		this.txtOldStr.ToolTipController = this.toolTipController1;
		this.txtOldStr.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.txtOldStr.ToolTipTitle = "Title filename";
		// 
		// txtNewStr
		// 
		this.txtNewStr.Location = new System.Drawing.Point(70, 191);
		this.txtNewStr.Name = "txtNewStr";
		this.txtNewStr.Properties.CharacterCasing = CharacterCasing.Upper;
		this.txtNewStr.Size = new System.Drawing.Size(214, 20);
		this.txtNewStr.TabIndex = 1;
		this.txtNewStr.ToolTip = "This is the filename of the CD/LP track specification file.";
		this.txtNewStr.ToolTipController = this.toolTipController1;
		this.txtNewStr.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.txtNewStr.ToolTipTitle = "Track filename";
		// 
		// toolTipController1
		// 
		this.toolTipController1.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
		this.toolTipController1.Rounded = true;
		this.toolTipController1.ShowBeak = true;
		// 
		// RegistrationDialog
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(296, 256);
		this.Controls.Add(this.txtNewStr);
		this.Controls.Add(this.txtOldStr);
		this.Controls.Add(this.btnReview);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.picUC);
		this.Controls.Add(this.lblT1);
		this.Controls.Add(this.lblT2);
		this.Controls.Add(this.lblT3);
		this.Controls.Add(this.Label3);
		this.Controls.Add(this.Label2);
		this.Controls.Add(this.Label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmUC";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.toolTipController1.SetSuperTip(this, null);
		this.Text = "Update Config";
		this.Load += new System.EventHandler(this.frmUC_Load);
		((System.ComponentModel.ISupportInitialize)(this.picUC)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txtOldStr.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txtNewStr.Properties)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	#region Events
	private void btnOK_Click(object sender, System.EventArgs e)
	{
		string sOld = "";
		string sNew = "";
		string sTmp = "";

		// The check uses the untrimmed text, so a value of only spaces passes here and then
		// becomes empty after Trim.
		if (txtOldStr.Text.Length == 0 || txtNewStr.Text.Length == 0)
		{
			DevExpress.XtraEditors.XtraMessageBox.Show("Please fill out both the Old String and New String.", p_clsMain.GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			return;
		}

		sOld = txtOldStr.Text.Trim();
		sNew = txtNewStr.Text.Trim();
		
		sTmp = sOld;
		// Replace repeats until the text stops changing. For "ab" wrapped in quotes, the first
		// pass gives ab and the second finds nothing, so the loop breaks.
		while(true)
		{
			sOld = sTmp;
			sTmp = sOld.Replace("\"","");
			if (sTmp.CompareTo(sOld) == 0)
			{ break; }
		}
		sOld = sTmp;
		sTmp = sNew;
		while(true)
		{
			sNew = sTmp;
			sTmp = sNew.Replace("\"","");
			if (sTmp.CompareTo(sNew) == 0)
			{ break; }
		}
		sNew = sTmp;

		// The config is saved only after a successful ActivateLicense, so the registration it
		// stored is kept before the dialog closes with OK.
		if (p_clsMain.ActivateLicense(sOld, sNew) == true)
		{
			p_clsMain.ApplyConfigPath(p_clsMain.GetConfig().GetConfigFilename());
			DevExpress.XtraEditors.XtraMessageBox.Show("Config updated successfully.", p_clsMain.GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
			DialogResult = DialogResult.OK;
			this.Close();
		}
		else
		{
			DevExpress.XtraEditors.XtraMessageBox.Show("Could NOT update config!\r\nCheck Old String and try again.", p_clsMain.GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

	}

	private void btnCancel_Click(object sender, System.EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		this.Close();
	}

	/// <summary>
	/// Any error from starting the process is caught and ignored, so a click that fails shows no
	/// message.
	/// </summary>
	private void btnReview_Click(object sender, System.EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start("http://www.evlalor.com");
		}
		catch(Exception Exp) {}
	}

	/// <summary>
	/// Puts focus on the old-string box when the dialog opens.
	/// </summary>
	private void frmUC_Load(object sender, System.EventArgs e)
	{
		txtOldStr.Select();
	}
	#endregion
}
