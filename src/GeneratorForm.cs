/*
 * Shows a preview line built by the application context from the chosen options and template file,
 * and can save that preview to a file. Every option change and every new template path re-runs
 * UpdateSample, so the preview always matches the controls. The browse button hands the chosen
 * path to SaveSortedPaths and keeps it only on success. Load checks both boxes before the first
 * preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.IO;

/// <summary>
/// Grafisk brudeflade for visning af den lokale eksempelfil
/// </summary>
public sealed class GeneratorForm : System.Windows.Forms.Form
{
	//reference til hovedvinduet
	private AppContext appContext;

	/// <summary>
	/// The context supplies the preview text and the program name used as the caption of every
	/// message box.
	/// </summary>
	public GeneratorForm(AppContext hovedvindue)
	{
		this.InitializeComponent();
		this.appContext = hovedvindue;
	}

	private void cmdClear_Click(object sender, EventArgs e)
	{
		// Saving needs a template file; with an empty path an error is shown and no dialog opens.
		if (txtStartFile.Text.Length == 0)
		{
			XtraMessageBox.Show(ResourceStrings.wk(-959943770), this.appContext.GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		this.inputfilesavedialog.Filter = ResourceStrings.wk(-959943793);
		this.inputfilesavedialog.DefaultExt = ResourceStrings.wk(-959943697);
		this.inputfilesavedialog.FilterIndex = 1;
		this.inputfilesavedialog.FileName = string.Empty;
		if (inputfilesavedialog.ShowDialog() == DialogResult.OK)
		{
			try
			{
				// UTF8Encoding(false) writes no byte order mark, and the false append flag
				// overwrites an existing file; WriteLine adds a trailing newline after the
				// preview.
				Encoding encoding = new UTF8Encoding(false);
				using (StreamWriter writer = new StreamWriter(inputfilesavedialog.FileName, false, encoding))
				{
					writer.WriteLine(teSampleFile.Text);
				}
				XtraMessageBox.Show(ResourceStrings.wk(-959943691), this.appContext.GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				// Any failure opening or writing the file is caught, and its message is appended
				// to the shown text.
				XtraMessageBox.Show(ResourceStrings.wk(-959943728) + ex.Message, this.appContext.GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}

	//luk vinduet
	private void cmdOK_Click(object sender, EventArgs e)
	{
		// Matches the button's designer DialogResult, so callers always get Cancel here.
		this.DialogResult = DialogResult.Cancel;
		this.Close();
	}

	private void rgFileext_SelectedIndexChanged(object sender, EventArgs e)
	{
		UpdateSample();//opdater
	}

	private void ceCapitalizeFilename_CheckedChanged(object sender, EventArgs e)
	{
		this.UpdateSample();
	}

	private void GeneratorForm_Load(object sender, EventArgs e)
	{
		// Each assignment raises CheckedChanged and so refreshes the preview; the explicit call
		// still covers the case where nothing changed.
		ceCapitalizeFilename.Checked = true;
		ceIsDivideCalc.Checked = true;
		this.UpdateSample();
	}

	private void UpdateSample()
	{
		// Only radio index 1, the second item, passes true; index 0 or no selection (-1) passes
		// false.
		teSampleFile.Text = appContext.BuildSummary(rgFileext.SelectedIndex == 1, ceCapitalizeFilename.Checked, txtStartFile.Text, ceIsDivideCalc.Checked);
		//beregn tekst
	}


	private void txtStartFile_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		this.inputfilesavedialog.Filter = "" + Environment.NewLine + "Tekst filer (*.txt)|*.txt";//konstant streng
		this.inputfilesavedialog.DefaultExt = ".txt";//konstant .txt
		this.inputfilesavedialog.FilterIndex = 1;//Der skal kun være 1 element i dropdown boksen.
		this.inputfilesavedialog.FileName = string.Empty;
		if (inputfilesavedialog.ShowDialog() == DialogResult.OK)
		{
			// The path is shown only when SaveSortedPaths returns true; setting Text raises
			// EditValueChanged, which rebuilds the preview with the new file.
			if (appContext.SaveSortedPaths(inputfilesavedialog.FileName))
			{
				this.txtStartFile.Text = this.inputfilesavedialog.FileName;
			}
			else
				XtraMessageBox.Show(("Problem med fil. Prøv en anden fil."), this.appContext.GetConfig().GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Information); 
				//giv en besked om at programmet ikke kan læse filen
		}
	}

	private void txtStartFile_EditValueChanged(object sender, EventArgs e)
	{
		this.UpdateSample();
	}

	private void ceIsDivideCalc_CheckedChanged(object sender, EventArgs e)
	{
		this.UpdateSample();
	}







	//Her begynder selvgenereret kode som IKKE må redigeres.

	#region Windows Form Designer generated

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label3;
	private DevExpress.XtraEditors.GroupControl gcFields;
	private DevExpress.XtraEditors.CheckEdit ceCapitalizeFilename;
	private DevExpress.XtraEditors.RadioGroup rgFileext;
	private DevExpress.XtraEditors.LabelControl lbFormatInformation;
	private DevExpress.XtraEditors.GroupControl gcResult;
	private DevExpress.XtraEditors.TextEdit teSampleFile;
	private DevExpress.XtraEditors.SimpleButton cmdOK;
	private DevExpress.XtraEditors.SimpleButton cmdClear;
	private System.Windows.Forms.SaveFileDialog inputfilesavedialog;
	private DevExpress.XtraEditors.GroupControl gcTemplateFile;
	private DevExpress.XtraEditors.LabelControl labelControl8;
	private DevExpress.XtraEditors.ButtonEdit txtStartFile;
	private DevExpress.Utils.ToolTipController toolTipController1;
	private DevExpress.XtraEditors.CheckEdit ceIsDivideCalc;

	/// <summary>
	/// components owns the tooltip controller, so it is disposed with the form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// AcceptButton is cmdClear and CancelButton is cmdOK, so Enter starts the save flow and Escape
	/// closes the form.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneratorForm));
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.gcFields = new DevExpress.XtraEditors.GroupControl();
		this.lbFormatInformation = new DevExpress.XtraEditors.LabelControl();
		this.ceCapitalizeFilename = new DevExpress.XtraEditors.CheckEdit();
		this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
		this.gcResult = new DevExpress.XtraEditors.GroupControl();
		this.teSampleFile = new DevExpress.XtraEditors.TextEdit();
		this.gcTemplateFile = new DevExpress.XtraEditors.GroupControl();
		this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
		this.txtStartFile = new DevExpress.XtraEditors.ButtonEdit();
		this.rgFileext = new DevExpress.XtraEditors.RadioGroup();
		this.cmdOK = new DevExpress.XtraEditors.SimpleButton();
		this.cmdClear = new DevExpress.XtraEditors.SimpleButton();
		this.inputfilesavedialog = new System.Windows.Forms.SaveFileDialog();
		this.ceIsDivideCalc = new DevExpress.XtraEditors.CheckEdit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gcFields)).BeginInit();
		this.gcFields.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.ceCapitalizeFilename.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gcResult)).BeginInit();
		this.gcResult.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.teSampleFile.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gcTemplateFile)).BeginInit();
		this.gcTemplateFile.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.txtStartFile.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.rgFileext.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.ceIsDivideCalc.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.BackColor = System.Drawing.Color.White;
		this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label1.ForeColor = System.Drawing.Color.Blue;
		this.label1.Location = new System.Drawing.Point(72, 15);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(251, 23);
		this.toolTipController1.SetSuperTip(this.label1, null);
		this.label1.TabIndex = 51;
		this.label1.Text = "Skabelon";
		// 
		// label2
		// 
		this.label2.BackColor = System.Drawing.Color.White;
		this.label2.Location = new System.Drawing.Point(72, 38);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(275, 28);
		this.toolTipController1.SetSuperTip(this.label2, null);
		this.label2.TabIndex = 50;
		this.label2.Text = "Indtast en formatstreng der indeholder reglerne for omdøbning.";
		// 
		// label3
		// 
		this.label3.BackColor = System.Drawing.Color.White;
		this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.label3.Location = new System.Drawing.Point(-8, -1);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(367, 72);
		this.toolTipController1.SetSuperTip(this.label3, null);
		this.label3.TabIndex = 49;
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackColor = System.Drawing.Color.White;
		this.pictureBox1.Image = ((System.Drawing.Image)(ImageResources.GetBitmap62()));
		this.pictureBox1.Location = new System.Drawing.Point(16, 15);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(48, 48);
		this.toolTipController1.SetSuperTip(this.pictureBox1, null);
		this.pictureBox1.TabIndex = 52;
		this.pictureBox1.TabStop = false;
		// 
		// gcFields
		// 
		this.gcFields.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
		this.gcFields.Controls.Add(this.ceIsDivideCalc);
		this.gcFields.Controls.Add(this.lbFormatInformation);
		this.gcFields.Controls.Add(this.ceCapitalizeFilename);
		this.gcFields.Controls.Add(this.rgFileext);
		this.gcFields.Location = new System.Drawing.Point(12, 83);
		this.gcFields.Name = "gcFields";
		this.gcFields.Size = new System.Drawing.Size(331, 145);
		this.toolTipController1.SetSuperTip(this.gcFields, null);
		this.gcFields.TabIndex = 0;
		this.gcFields.Text = "Muligheder";
		// 
		// lbFormatInformation
		// 
		this.lbFormatInformation.Location = new System.Drawing.Point(7, 24);
		this.lbFormatInformation.Name = "lbFormatInformation";
		this.lbFormatInformation.Size = new System.Drawing.Size(223, 13);
		this.lbFormatInformation.TabIndex = 2;
		this.lbFormatInformation.Text = "Foretag en eller flere af nedenstående valg.";
		// 
		// ceCapitalizeFilename
		// 
		this.ceCapitalizeFilename.Location = new System.Drawing.Point(5, 96);
		this.ceCapitalizeFilename.Name = "ceCapitalizeFilename";
		this.ceCapitalizeFilename.Properties.Caption = "Filnavn med stort begyndelsesbogstav";
		this.ceCapitalizeFilename.Size = new System.Drawing.Size(224, 19);
		this.ceCapitalizeFilename.TabIndex = 2;
		this.ceCapitalizeFilename.ToolTip = "Filnavn med stort begyndelsesbogstav";
		this.ceCapitalizeFilename.ToolTipController = this.toolTipController1;
		this.ceCapitalizeFilename.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.ceCapitalizeFilename.ToolTipTitle = "Store begyndelsesbogstaver";
		this.ceCapitalizeFilename.CheckedChanged += new System.EventHandler(this.ceCapitalizeFilename_CheckedChanged);
		// 
		// toolTipController1
		// 
		this.toolTipController1.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
		this.toolTipController1.Rounded = true;
		this.toolTipController1.ShowBeak = true;
		// 
		// gcResult
		// 
		this.gcResult.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
		this.gcResult.Controls.Add(this.teSampleFile);
		this.gcResult.Location = new System.Drawing.Point(12, 333);
		this.gcResult.Name = "gcResult";
		this.gcResult.Size = new System.Drawing.Size(331, 50);
		this.toolTipController1.SetSuperTip(this.gcResult, null);
		this.gcResult.TabIndex = 6;
		this.gcResult.Text = "Resultat";
		// 
		// teSampleFile
		// 
		this.teSampleFile.Location = new System.Drawing.Point(5, 23);
		this.teSampleFile.Name = "teSampleFile";
		this.teSampleFile.Properties.ReadOnly = true;
		this.teSampleFile.Size = new System.Drawing.Size(321, 20);
		this.teSampleFile.TabIndex = 7;
		this.teSampleFile.ToolTip = "Filen vil blive navngivet som vist.";
		this.teSampleFile.ToolTipController = this.toolTipController1;
		this.teSampleFile.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.teSampleFile.ToolTipTitle = "Resultat";
		// 
		// gcTemplateFile
		// 
		this.gcTemplateFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
		this.gcTemplateFile.Controls.Add(this.labelControl8);
		this.gcTemplateFile.Controls.Add(this.txtStartFile);
		this.gcTemplateFile.Location = new System.Drawing.Point(12, 234);
		this.gcTemplateFile.Name = "gcTemplateFile";
		this.gcTemplateFile.Size = new System.Drawing.Size(331, 93);
		this.toolTipController1.SetSuperTip(this.gcTemplateFile, null);
		this.gcTemplateFile.TabIndex = 4;
		this.gcTemplateFile.Text = "Skabelonfil";
		// 
		// labelControl8
		// 
		this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControl8.Location = new System.Drawing.Point(7, 23);
		this.labelControl8.Name = "labelControl8";
		this.labelControl8.Size = new System.Drawing.Size(319, 39);
		this.labelControl8.TabIndex = 1;
		this.labelControl8.Text = "Hvis du vil bruge indholdet af en eksisterende fil som opsætning til omdøbningsas" +
			"sistenten skal du vælge en fil nedenfor.";
		// 
		// txtStartFile
		// 
		this.txtStartFile.Location = new System.Drawing.Point(7, 68);
		this.txtStartFile.Name = "txtStartFile";
		this.txtStartFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
		this.txtStartFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.txtStartFile.Size = new System.Drawing.Size(319, 20);
		this.txtStartFile.TabIndex = 5;
		this.txtStartFile.ToolTip = "Hvis du vil bruge en eksisterende fil til omdøbning en tidligere omdøbning som be" +
			"grundelse for at navngive filerne er dette et godt tiltag.";
		this.txtStartFile.ToolTipController = this.toolTipController1;
		this.txtStartFile.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.txtStartFile.ToolTipTitle = "Skabelonfil";
		this.txtStartFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtStartFile_ButtonClick);
		this.txtStartFile.EditValueChanged += new System.EventHandler(this.txtStartFile_EditValueChanged);
		// 
		// rgFileext
		// 
		this.rgFileext.Location = new System.Drawing.Point(7, 43);
		this.rgFileext.Name = "rgFileext";
		this.rgFileext.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ændr filernes typer"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Tilføj filernes type")});
		this.rgFileext.Size = new System.Drawing.Size(319, 47);
		this.rgFileext.TabIndex = 1;
		this.rgFileext.ToolTip = "Ændr endelsen af filnavnene(extension). Fx .dat til .txt\r\n- eller tilføj endelsen " +
			"til filer der ikke har en .\r\n\r\n**Sideeffekt: Har du peget programmet til en eks" +
			"isterende fil i forhold til skabelonen, kan du se det som en metode til at rette" +
			" ændringerne i de samme filer**";
		this.rgFileext.ToolTipController = this.toolTipController1;
		this.rgFileext.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.rgFileext.ToolTipTitle = "Fihowever,ltypenavn";
		this.rgFileext.SelectedIndexChanged += new System.EventHandler(this.rgFileext_SelectedIndexChanged);
		// 
		// cmdOK
		// 
		this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cmdOK.Location = new System.Drawing.Point(268, 389);
		this.cmdOK.Name = "cmdOK";
		this.cmdOK.Size = new System.Drawing.Size(75, 23);
		this.cmdOK.TabIndex = 9;
		this.cmdOK.Text = "OK";
		this.cmdOK.ToolTip = "Vis på alle filerne i den valgte mappe\r\n*(Der tages hensyn til filtren på filnavner" +
			"ne)*";
		this.cmdOK.ToolTipController = this.toolTipController1;
		this.cmdOK.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.cmdOK.ToolTipTitle = "OK";
		this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
		// 
		// cmdClear
		// 
		this.cmdClear.Location = new System.Drawing.Point(187, 389);
		this.cmdClear.Name = "cmdClear";
		this.cmdClear.Size = new System.Drawing.Size(75, 23);
		this.cmdClear.TabIndex = 8;
		this.cmdClear.Text = "Nulstil";
		this.cmdClear.ToolTip = "Sletter alle indstillinger og går tilbage til standarden.";
		this.cmdClear.ToolTipController = this.toolTipController1;
		this.cmdClear.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.cmdClear.ToolTipTitle = "Nulstil";
		this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
		// 
		// ceIsDivideCalc
		// 
		this.ceIsDivideCalc.Location = new System.Drawing.Point(5, 121);
		this.ceIsDivideCalc.Name = "ceIsDivideCalc";
		this.ceIsDivideCalc.Properties.Caption = "Arbejd kun med første del af en opdelt streng i beregning";
		this.ceIsDivideCalc.Size = new System.Drawing.Size(136, 19);
		this.ceIsDivideCalc.TabIndex = 3;
		this.ceIsDivideCalc.CheckedChanged += new System.EventHandler(this.ceIsDivideCalc_CheckedChanged);
		// 
		// GeneratorForm
		// 
		this.AcceptButton = this.cmdClear;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.cmdOK;
		this.ClientSize = new System.Drawing.Size(355, 424);
		this.Controls.Add(this.gcTemplateFile);
		this.Controls.Add(this.cmdClear);
		this.Controls.Add(this.cmdOK);
		this.Controls.Add(this.gcResult);
		this.Controls.Add(this.gcFields);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label3);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmSettings";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.toolTipController1.SetSuperTip(this, null);
		this.Text = "Skabelon";
		this.Load += new System.EventHandler(this.GeneratorForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gcFields)).EndInit();
		this.gcFields.ResumeLayout(false);
		this.gcFields.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.ceCapitalizeFilename.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gcResult)).EndInit();
		this.gcResult.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.teSampleFile.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gcTemplateFile)).EndInit();
		this.gcTemplateFile.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.txtStartFile.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rgFileext.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ceIsDivideCalc.Properties)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
