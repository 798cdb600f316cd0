/*
 * Lets the user choose between pattern mode and text mode for a FolderSettings object and edit the
 * value for each mode. The three-argument constructor loads the stored pattern, text and mode into
 * the controls. Each handler writes a changed value back and calls RefreshList, which saves the
 * settings, reruns the context's actions and resizes the virtual list to the new file count. The
 * constructor and the radio handlers enable the editor of the checked mode and disable the other.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

public sealed class FolderSourcePanel : UserControl
{
    private System.ComponentModel.IContainer components;
    private GroupControl sourceGroup;
    private System.Windows.Forms.RadioButton textRadio;
    private System.Windows.Forms.RadioButton patternRadio;
    private LabelControl hintLabel;
    private TextInsertControl textInsert;
    private TokenInsertEdit patternEdit;
    private LabelControl patternHintLabel;
    /// <summary>
    /// Set only by the three-argument constructor; RefreshList uses all three.
    /// </summary>
    private FolderSettings settings;
    private ListView listView;
    private AppContext context;

    public FolderSourcePanel()
    {
        InitializeComponent();
    }
    /// <summary>
    /// Chains to this() so InitializeComponent creates the editors before their values are set.
    /// </summary>
    public FolderSourcePanel(FolderSettings settings, AppContext context, ListView listView) : this()
    {
        this.settings = settings;
        this.context = context;
        this.listView = listView;
        this.patternEdit.SetText(this.settings.bpr());
        this.textInsert.SetEditText(this.settings.ex());
        switch (this.settings.ew())
        {
            case CommonTypes.GroupMode.Pattern:
                this.patternRadio.Checked = true;
                this.patternEdit.Enabled = true;
                this.textInsert.Enabled = false;
                return;
            case CommonTypes.GroupMode.Text:
            // Text mode and any mode not listed select the text radio.
            default:
                this.textRadio.Checked = true;
                this.patternEdit.Enabled = false;
                this.textInsert.Enabled = true;
                return;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds and places the child controls, then wires both text handlers, both radio handlers and
    /// Load.
    /// </summary>
    private void InitializeComponent()
    {
        this.sourceGroup = new GroupControl();
        this.patternHintLabel = new LabelControl();
        this.patternEdit = new TokenInsertEdit();
        this.textInsert = new TextInsertControl();
        this.textRadio = new System.Windows.Forms.RadioButton();
        this.patternRadio = new System.Windows.Forms.RadioButton();
        this.hintLabel = new LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.sourceGroup)).BeginInit();
        this.sourceGroup.SuspendLayout();
        this.SuspendLayout();
        this.sourceGroup.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        this.sourceGroup.Controls.Add(this.patternHintLabel);
        this.sourceGroup.Controls.Add(this.patternEdit);
        this.sourceGroup.Controls.Add(this.textInsert);
        this.sourceGroup.Controls.Add(this.textRadio);
        this.sourceGroup.Controls.Add(this.patternRadio);
        this.sourceGroup.Location = new System.Drawing.Point(3, 3);
        this.sourceGroup.Name = ResourceStrings.wk(-959924276);
        this.sourceGroup.Size = new System.Drawing.Size(367, 143);
        this.sourceGroup.TabIndex = 0;
        this.sourceGroup.Text = ResourceStrings.wk(-959954187);
        this.patternHintLabel.Location = new System.Drawing.Point(5, 125);
        this.patternHintLabel.Name = ResourceStrings.wk(-959954142);
        this.patternHintLabel.Size = new System.Drawing.Size(232, 13);
        this.patternHintLabel.TabIndex = 5;
        this.patternHintLabel.Text = ResourceStrings.wk(-959912883);
        this.patternEdit.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        this.patternEdit.Location = new System.Drawing.Point(4, 45);
        this.patternEdit.Name = ResourceStrings.wk(-959925247);
        this.patternEdit.Size = new System.Drawing.Size(361, 24);
        this.patternEdit.TabIndex = 2;
        this.patternEdit.AddTextChangedHandler(new TextChangedHandler(PatternEdit_TextChanged));
        this.textInsert.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        this.textInsert.Location = new System.Drawing.Point(4, 95);
        this.textInsert.Name = ResourceStrings.wk(-959925221);
        this.textInsert.Size = new System.Drawing.Size(361, 24);
        this.textInsert.TabIndex = 4;
        this.textInsert.AddValueChanged(new TextChangedHandler(TextInsert_TextChanged));
        this.textRadio.AutoSize = true;
        this.textRadio.Location = new System.Drawing.Point(5, 72);
        this.textRadio.Name = ResourceStrings.wk(-959925129);
        this.textRadio.Size = new System.Drawing.Size(322, 17);
        this.textRadio.TabIndex = 3;
        this.textRadio.TabStop = true;
        this.textRadio.Text = ResourceStrings.wk(-959954115);
        this.textRadio.UseVisualStyleBackColor = true;
        this.textRadio.CheckedChanged += new System.EventHandler(this.TextRadio_CheckedChanged);
        this.patternRadio.AutoSize = true;
        this.patternRadio.Location = new System.Drawing.Point(5, 23);
        this.patternRadio.Name = ResourceStrings.wk(-959925114);
        this.patternRadio.Size = new System.Drawing.Size(154, 17);
        this.patternRadio.TabIndex = 1;
        this.patternRadio.TabStop = true;
        this.patternRadio.Text = ResourceStrings.wk(-959925103);
        this.patternRadio.UseVisualStyleBackColor = true;
        this.patternRadio.CheckedChanged += new System.EventHandler(this.PatternRadio_CheckedChanged);
        this.hintLabel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        this.hintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.hintLabel.Location = new System.Drawing.Point(3, 152);
        this.hintLabel.Name = ResourceStrings.wk(-959954105);
        this.hintLabel.Size = new System.Drawing.Size(367, 26);
        this.hintLabel.TabIndex = 1;
        this.hintLabel.Text = ResourceStrings.wk(-959954103);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.hintLabel);
        this.Controls.Add(this.sourceGroup);
        this.Name = ResourceStrings.wk(-959953925);
        this.Size = new System.Drawing.Size(373, 181);
        base.Load += new System.EventHandler(this.FolderSourcePanel_Load);
        ((System.ComponentModel.ISupportInitialize)(this.sourceGroup)).EndInit();
        this.sourceGroup.ResumeLayout(false);
        this.sourceGroup.PerformLayout();
        this.ResumeLayout(false);
    }
    /// <summary>
    /// Saves the changed settings, then reruns the actions before VirtualListSize is read, so the
    /// virtual list size matches the new count.
    /// </summary>
    private void RefreshList()
    {
        this.settings.SaveSettings();
        this.context.RunActions();
        this.listView.VirtualListSize = this.context.GetFiles().Count;
        this.listView.Refresh();
    }
    private void PatternRadio_CheckedChanged(object sender, System.EventArgs e)
    {
        // The mode is derived from the states of both radios. RefreshList runs only when that mode
        // differs from the stored one, so an event that leaves the mode unchanged causes no
        // reload.
        CommonTypes.GroupMode previous = this.settings.ew();
        if (this.patternRadio.Checked)
        {
            this.settings.ew(CommonTypes.GroupMode.Pattern);
        }
        if (this.textRadio.Checked)
        {
            this.settings.ew(CommonTypes.GroupMode.Text);
        }
        if (previous != this.settings.ew())
        {
            this.RefreshList();
        }
        if (this.patternRadio.Checked)
        {
            this.patternEdit.Enabled = true;
            this.textInsert.Enabled = false;
        }
    }
    /// <summary>
    /// Works like PatternRadio_CheckedChanged, except that it enables the text editor when the text
    /// radio is checked.
    /// </summary>
    private void TextRadio_CheckedChanged(object sender, System.EventArgs e)
    {
        CommonTypes.GroupMode previous = this.settings.ew();
        if (this.patternRadio.Checked)
        {
            this.settings.ew(CommonTypes.GroupMode.Pattern);
        }
        if (this.textRadio.Checked)
        {
            this.settings.ew(CommonTypes.GroupMode.Text);
        }
        if (previous != this.settings.ew())
        {
            this.RefreshList();
        }
        if (this.textRadio.Checked)
        {
            this.patternEdit.Enabled = false;
            this.textInsert.Enabled = true;
        }
    }
    private void TextInsert_TextChanged(object sender, TextEventArgs e)
    {
        // Identical text skips the save and reload.
        if (this.settings.ex().CompareTo(e.GetText()) != 0)
        {
            this.settings.ex(e.GetText());
            this.RefreshList();
        }
    }
    private void PatternEdit_TextChanged(object sender, TextEventArgs e)
    {
        // Compares against the stored pattern, and equal text skips the reload.
        if (this.settings.bpr().CompareTo(e.GetText()) != 0)
        {
            this.settings.ew(e.GetText());
            this.RefreshList();
        }
    }
    private void FolderSourcePanel_Load(object sender, System.EventArgs e)
    {
        // Puts the initial focus on the pattern radio once the control loads.
        this.patternRadio.Focus();
        this.patternRadio.Select();
    }
}
