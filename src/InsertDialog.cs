/*
 * Modal picker listing a TagNameTable's values in ascending order. OK or a double-click stores the
 * selected item in SelectedValue and closes with DialogResult.OK; Cancel closes with
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

public sealed class InsertDialog : Form
{
	private System.ComponentModel.IContainer components;

	private GroupControl wordsGroup;

	private SimpleButton okButton;

	private PictureBox headerPicture;

	private Label titleLabel;

	private Label descriptionLabel;

	private Label headerLabel;

	private ListBoxControl wordsList;

	private SimpleButton cancelButton;

	/// <summary>
	/// Starts empty and is set only by the OK handler; callers read it after the dialog closes.
	/// </summary>
	public string SelectedValue = string.Empty;

	public InsertDialog()
	{
		this.InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertDialog));
		this.wordsGroup = new GroupControl();
		this.wordsList = new ListBoxControl();
		this.okButton = new SimpleButton();
		this.titleLabel = new Label();
		this.descriptionLabel = new Label();
		this.headerLabel = new Label();
		this.headerPicture = new PictureBox();
		this.cancelButton = new SimpleButton();
		((System.ComponentModel.ISupportInitialize)this.wordsGroup).BeginInit();
		this.wordsGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.wordsList).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.headerPicture).BeginInit();
		base.SuspendLayout();
		this.wordsGroup.Controls.Add(this.wordsList);
		this.wordsGroup.Location = new Point(12, 83);
		this.wordsGroup.Name = "cbQts";
		this.wordsGroup.Size = new Size(316, 204);
		this.wordsGroup.TabIndex = 59;
		this.wordsGroup.Text = "Quoted Words";
		this.wordsList.Location = new Point(5, 23);
		this.wordsList.Name = "tbQts";
		this.wordsList.Size = new Size(306, 176);
		this.wordsList.SortOrder = SortOrder.Ascending;
		this.wordsList.TabIndex = 0;
		this.wordsList.DoubleClick += new EventHandler(this.wordsList_DoubleClick);
		this.okButton.DialogResult = DialogResult.Cancel;
		this.okButton.Location = new Point(172, 293);
		this.okButton.Name = "oblblmhext";
		this.okButton.Size = new Size(75, 23);
		this.okButton.TabIndex = 60;
		this.okButton.Text = "OK";
		this.okButton.ToolTip = "Ok";
		this.okButton.ToolTipIconType = ToolTipIconType.Hand;
		this.okButton.ToolTipTitle = "Quoted Words";
		this.okButton.Click += new EventHandler(this.okButton_Click);
		this.titleLabel.BackColor = Color.White;
		this.titleLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.titleLabel.ForeColor = Color.Blue;
		this.titleLabel.Location = new Point(72, 15);
		this.titleLabel.Name = "wVutMydXLX";
		this.titleLabel.Size = new Size(214, 23);
		this.titleLabel.TabIndex = 63;
		this.titleLabel.Text = "Quoted Words";
		this.descriptionLabel.BackColor = Color.White;
		this.descriptionLabel.Location = new Point(72, 38);
		this.descriptionLabel.Name = "IhqIjXMEhe";
		this.descriptionLabel.Size = new Size(265, 28);
		this.descriptionLabel.TabIndex = 62;
		this.descriptionLabel.Text = "Select the exact words or phrases you would like to edit. Words should be separated by a comma and surrounded by quotes.";
		this.headerLabel.BackColor = Color.White;
		this.headerLabel.BorderStyle = BorderStyle.FixedSingle;
		this.headerLabel.FlatStyle = FlatStyle.Flat;
		this.headerLabel.Location = new Point(-8, -1);
		this.headerLabel.Name = "lKRiKTLiUv";
		this.headerLabel.Size = new Size(360, 72);
		this.headerLabel.TabIndex = 61;
		this.headerPicture.BackColor = Color.White;
		this.headerPicture.Image = ImageResources.GetBitmap33();
		this.headerPicture.Location = new Point(16, 15);
		this.headerPicture.Name = "WgjFnCzocR";
		this.headerPicture.Size = new Size(48, 48);
		this.headerPicture.TabIndex = 64;
		this.headerPicture.TabStop = false;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(253, 293);
		this.cancelButton.Name = "IhtFWkeTnD";
		this.cancelButton.Size = new Size(75, 23);
		this.cancelButton.TabIndex = 65;
		this.cancelButton.Text = "Cancel";
		this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
		base.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new Size(340, 328);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.wordsGroup);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.headerPicture);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.descriptionLabel);
		base.Controls.Add(this.headerLabel);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Icon = (Icon)resources.GetObject("$this.Icon");
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "KKAwWOJqro";
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "Quoted Words";
		base.Load += new EventHandler(this.InsertDialog_Load);
		((System.ComponentModel.ISupportInitialize)this.wordsGroup).EndInit();
		this.wordsGroup.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.wordsList).EndInit();
		((System.ComponentModel.ISupportInitialize)this.headerPicture).EndInit();
		base.ResumeLayout(false);
	}

	private void InsertDialog_Load(object sender, EventArgs e)
	{
		// Clearing first keeps a repeated Load from duplicating entries.
		this.wordsList.Items.Clear();
		TagNameTable table = new TagNameTable();
		foreach (string value in table.Values)
		{
			this.wordsList.Items.Add(value);
		}
	}

	private void cancelButton_Click(object sender, EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
		base.Close();
	}

	private void okButton_Click(object sender, EventArgs e)
	{
		this.SelectedValue = (string)this.wordsList.SelectedValue;
		this.DialogResult = DialogResult.OK;
		base.Close();
	}

	private void wordsList_DoubleClick(object sender, EventArgs e)
	{
		// A double-click reuses the OK handler, so both paths store the selection and close the
		// same way.
		this.okButton.PerformClick();
	}
}
