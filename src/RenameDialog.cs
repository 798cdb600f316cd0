/*
 * Fills the box with the old name. OK, or Enter through AcceptButton, stores the trimmed text in
 * NewName and closes with DialogResult OK. Cancel, or Escape through CancelButton, closes with
 * Cancel and leaves NewName empty.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Asks for a new name, starting from the current one.
/// </summary>
public sealed class RenameDialog : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label Label1;
	private DevExpress.XtraEditors.TextEdit txtName;
	private DevExpress.XtraEditors.SimpleButton btnOK;
	private DevExpress.XtraEditors.SimpleButton btnCancel;
	private System.ComponentModel.Container components = null;
	/// <summary>
	/// Read by the caller after the dialog returns OK.
	/// </summary>
	public string NewName = string.Empty;

	public RenameDialog(string oldName)
	{
		InitializeComponent();
		txtName.Text = oldName;
	}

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
		this.Label1 = new System.Windows.Forms.Label();
		this.txtName = new DevExpress.XtraEditors.TextEdit();
		this.btnOK = new DevExpress.XtraEditors.SimpleButton();
		this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
		this.SuspendLayout();
		// 
		// Label1
		// 
		this.Label1.Location = new System.Drawing.Point(8, 15);
		this.Label1.Name = "Label1";
		this.Label1.Size = new System.Drawing.Size(56, 16);
		this.Label1.TabIndex = 3;
		this.Label1.Text = "New name:";
		// 
		// txtName
		// 
		this.txtName.Location = new System.Drawing.Point(70, 12);
		this.txtName.Name = "txtName";
		this.txtName.Size = new System.Drawing.Size(214, 20);
		this.txtName.TabIndex = 0;
		// 
		// btnOK
		// 
		this.btnOK.Location = new System.Drawing.Point(128, 42);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 1;
		this.btnOK.Text = "OK";
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(209, 42);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 2;
		this.btnCancel.Text = "Cancel";
		// 
		// RenameDialog
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(296, 76);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.txtName);
		this.Controls.Add(this.Label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "RenameDialog";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Rename";
		this.ResumeLayout(false);

	}
	#endregion

	#region Events
	private void btnOK_Click(object sender, System.EventArgs e)
	{
		// An empty name keeps the dialog open.
		if (txtName.Text.Trim().Length == 0)
		{ return; }

		// Both the check and the stored name use the trimmed text, so "  song  " is returned as
		// "song".
		NewName = txtName.Text.Trim();
		DialogResult = DialogResult.OK;
		this.Close();
	}
	#endregion
}
