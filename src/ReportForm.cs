/*
 * The caller fills Entries and then shows the form. On Load, the title is set to the program name
 * from the configuration, and each row becomes one list item: its first string goes in the File
 * column and its second in Message. OK is both the accept and the cancel button, so Enter and
 * Escape both close with OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Lists the entries that had messages: each row is a path and its message.
/// </summary>
public sealed class ReportForm : System.Windows.Forms.Form
{
	private DoubleBufferedListView lvReport;
	private System.Windows.Forms.ColumnHeader pathHeader;
	private System.Windows.Forms.ColumnHeader messageHeader;
	private DevExpress.XtraEditors.SimpleButton btnOK;
	private System.ComponentModel.Container components = null;
	private AppContext p_clsMain;
	/// <summary>
	/// Rows of two strings, the path and the message; set before the form is shown.
	/// </summary>
	public ArrayList Entries;

	public ReportForm(AppContext objMain)
	{
		InitializeComponent();
		p_clsMain = objMain;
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
		this.lvReport = new DoubleBufferedListView();
		this.pathHeader = new System.Windows.Forms.ColumnHeader();
		this.messageHeader = new System.Windows.Forms.ColumnHeader();
		this.btnOK = new DevExpress.XtraEditors.SimpleButton();
		this.SuspendLayout();
		// 
		// lvReport
		// 
		this.lvReport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
		this.pathHeader,
		this.messageHeader});
		this.lvReport.FullRowSelect = true;
		this.lvReport.Location = new System.Drawing.Point(12, 12);
		this.lvReport.Name = "lvReport";
		this.lvReport.Size = new System.Drawing.Size(472, 220);
		this.lvReport.TabIndex = 0;
		this.lvReport.View = System.Windows.Forms.View.Details;
		// 
		// pathHeader
		// 
		this.pathHeader.Text = "File";
		this.pathHeader.Width = 250;
		// 
		// messageHeader
		// 
		this.messageHeader.Text = "Message";
		this.messageHeader.Width = 200;
		// 
		// btnOK
		// 
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(409, 241);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 1;
		this.btnOK.Text = "OK";
		// 
		// ReportForm
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnOK;
		this.ClientSize = new System.Drawing.Size(496, 276);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.lvReport);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ReportForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Load += new System.EventHandler(this.ReportForm_Load);
		this.ResumeLayout(false);

	}
	#endregion

	#region Events
	private void ReportForm_Load(object sender, System.EventArgs e)
	{
		this.Text = p_clsMain.GetConfig().GetProgramName();
		// Entries must be set before Load. A null list throws, and an element that is not a string
		// array fails the cast in the foreach.
		foreach (string[] row in Entries)
		{
			lvReport.Items.Add(new ListViewItem(row));
		}
	}
	#endregion
}
