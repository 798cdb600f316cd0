using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Runs a long job on a background worker and shows its progress until it ends or is cancelled:
/// mode 0 writes the renames, mode 6 looks up the catalogue for the tag actions and mode 7 reads
/// the media info of the listed files.
/// </summary>
public sealed class SelectionDialog : System.Windows.Forms.Form
{
	private System.Windows.Forms.ProgressBar progressBar;
	private DevExpress.XtraEditors.SimpleButton btnCancel;
	private System.ComponentModel.BackgroundWorker worker;
	private System.ComponentModel.Container components = null;
	private AppContext p_clsMain;
	private int p_iMode;
	private bool p_bRunActions;
	private ArrayList p_alTargetFiles;
	private bool p_bRedo;
	private string p_sTitle;
	private string p_sAlbum;
	private ArrayList p_alFound;
	/// <summary>
	/// The lookup result the user picked (mode 6); empty when nothing was found or picked.
	/// </summary>
	public ArrayList Results = new ArrayList();

	/// <summary>
	/// runActions, targetFiles and redo are handed to ApplyRenames (mode 0); title and album are
	/// the search terms of the lookup (mode 6).
	/// </summary>
	public SelectionDialog(AppContext objMain, int mode, bool runActions, ArrayList targetFiles, bool redo, object state, string path, string title, string album)
	{
		InitializeComponent();
		p_clsMain = objMain;
		p_iMode = mode;
		p_bRunActions = runActions;
		p_alTargetFiles = targetFiles;
		p_bRedo = redo;
		p_sTitle = title;
		p_sAlbum = album;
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
		this.progressBar = new System.Windows.Forms.ProgressBar();
		this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
		this.worker = new System.ComponentModel.BackgroundWorker();
		this.SuspendLayout();
		// 
		// progressBar
		// 
		this.progressBar.Location = new System.Drawing.Point(12, 12);
		this.progressBar.Name = "progressBar";
		this.progressBar.Size = new System.Drawing.Size(272, 23);
		this.progressBar.TabIndex = 0;
		// 
		// btnCancel
		// 
		this.btnCancel.Location = new System.Drawing.Point(209, 45);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 1;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// worker
		// 
		this.worker.WorkerReportsProgress = true;
		this.worker.WorkerSupportsCancellation = true;
		this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
		this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
		this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
		// 
		// SelectionDialog
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(296, 80);
		this.ControlBox = false;
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.progressBar);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "SelectionDialog";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Please wait";
		this.Load += new System.EventHandler(this.SelectionDialog_Load);
		this.ResumeLayout(false);

	}
	#endregion

	#region Events
	private void SelectionDialog_Load(object sender, System.EventArgs e)
	{
		worker.RunWorkerAsync();
	}

	private void btnCancel_Click(object sender, System.EventArgs e)
	{
		// The job stops at its next check; the dialog closes when the worker has finished.
		worker.CancelAsync();
	}

	private void worker_DoWork(object sender, DoWorkEventArgs e)
	{
		int index = 0;

		switch (p_iMode)
		{
			case 0:
				p_clsMain.ApplyRenames(p_bRunActions, p_alTargetFiles, p_bRedo, worker);
				break;
			case 6:
				p_alFound = new SearchService().SearchRecords(p_sTitle, p_sAlbum, worker);
				break;
			case 7:
				// The info goes into the listed entries, which the actions' next pass clones.
				foreach (AudioFile item in p_clsMain.GetFiles())
				{
					if (worker.CancellationPending)
					{ break; }
					worker.ReportProgress((int)((double)index / (double)p_clsMain.GetFiles().Count * 100d));
					CommonTypes.LoadMediaInfo(p_clsMain, item);
					index++;
				}
				break;
		}
	}

	private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		progressBar.Value = e.ProgressPercentage;
	}

	private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (p_iMode == 7)
		{ p_clsMain.PromptShown = true; }

		// The pick list expects at least one result.
		if (p_iMode == 6 && p_alFound != null && p_alFound.Count > 0)
		{
			ProfileSelectionForm pick = new ProfileSelectionForm(p_clsMain, p_alFound);
			if (pick.ShowDialog() == DialogResult.OK)
			{ Results.Add(pick.SelectedProfile); }
			pick.Dispose();
		}
		this.Close();
	}
	#endregion
}
