/*
 * A user control with a read-only text box that can be filled in two ways: from a pending string
 * when the control loads, or by dropping a file or a list item onto the box. When the mouse is
 * released over the box, the control widens the selection according to the current mode. It then
 * stores the resulting start and length and raises a change event carrying the start, the length
 * and the mode. Set the mode and the pending text before Load runs, because Load copies the text
 * into the box and picks the caption from the mode.
 */
#region Using Directives

using System;
using SeparatorType = CommonTypes.SeparatorType;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;


#endregion

public sealed class PathDropEditor : UserControl {
	private Container components;

	private System.Windows.Forms.Label placeholderLbl;
	private System.Windows.Forms.Label previewLbl;
	private DevExpress.XtraEditors.TextEdit preview;

    /// <summary>
    /// These hold the values reported in the event; in the ToAll modes they are a start plus one
    /// and an end offset, not the box's own selection.
    /// </summary>
    private int selectionStart = 0;
    private int selectionLength = 0;
    private SeparatorType separatorType = SeparatorType.ToBegin;
    /// <summary>
    /// Returned by GetPendingText and copied into the box on Load.
    /// </summary>
    private string separator = "";

    /// <summary>
    /// Multicast delegate that AddChangeHandler and RemoveChangeHandler build up.
    /// </summary>
    private FileEventHandler _OnClick;
    public OptionsBase Navigator;
    public AppContext ItemSource;


    public PathDropEditor() {
		InitializeComponent();
    }

	protected override void Dispose(bool disposing) {
		if (disposing) { if (components != null) { components.Dispose(); } }
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.placeholderLbl = new System.Windows.Forms.Label();
		this.previewLbl = new System.Windows.Forms.Label();
		this.preview = new DevExpress.XtraEditors.TextEdit();
		((System.ComponentModel.ISupportInitialize)(this.preview.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// placeholderLbl
		// 
		this.placeholderLbl.AutoSize = true;
		this.placeholderLbl.Location = new System.Drawing.Point(0, 0);
		this.placeholderLbl.Name = "placeholderLbl";
		this.placeholderLbl.Size = new System.Drawing.Size(41, 13);
		this.placeholderLbl.TabIndex = 0;
		this.placeholderLbl.Text = "Cliquez";
		// 
		// previewLbl
		// 
		this.previewLbl.AutoSize = true;
		this.previewLbl.Location = new System.Drawing.Point(0, 39);
		this.previewLbl.Name = "previewLbl";
		this.previewLbl.Size = new System.Drawing.Size(371, 13);
		this.previewLbl.TabIndex = 2;
		this.previewLbl.Text = "Aper√ßu : Fichier1 - Fichier2";
		// 
		// preview
		// 
        this.preview.AllowDrop = true;
		this.preview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.preview.EditValue = "";
		this.preview.Location = new System.Drawing.Point(3, 16);
		this.preview.Name = "preview";
		this.preview.Properties.ReadOnly = true;
		this.preview.Size = new System.Drawing.Size(401, 20);
		this.preview.TabIndex = 3;
        this.preview.DragEnter += new DragEventHandler(this.dragEnter);
        this.preview.DragDrop += new DragEventHandler(this.dragDrop);
        this.preview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.selectionChanged);
		// 
		// MyUserControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.preview);
		this.Controls.Add(this.previewLbl);
		this.Controls.Add(this.placeholderLbl);
		this.Name = "MyUserControl";
		this.Size = new System.Drawing.Size(407, 62);
        this.Load += new System.EventHandler(this.RenamingSeparatorPanel_Load);
        ((System.ComponentModel.ISupportInitialize)(this.preview.Properties)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
    }



    /// <summary>
    /// Synchronized locks on the instance, so concurrent adds and removes cannot overwrite each
    /// other's delegate.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddChangeHandler(FileEventHandler handler) { _OnClick += handler; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveChangeHandler(FileEventHandler handler) { _OnClick -= handler; }
    protected void OnSelectionChanged(FileEventArgs e) { _OnClick(this, e); }

    /// <summary>
    /// Runs on MouseUp and rewrites the box selection before storing it. For example, with text
    /// "Fichier1", start 3 and length 2, ToBegin gives start 0 and length 5, while ToEnd gives
    /// start 3 and length 5.
    /// </summary>
    private void selectionChanged(object sender, MouseEventArgs e) {
        int tmp;
        // A mode outside these six leaves the stored values as they were, and the event still
        // fires.
        switch (separatorType) {
            case SeparatorType.ToBegin:
                tmp = preview.SelectionStart + preview.SelectionLength;
                preview.SelectionStart = 0;
                preview.SelectionLength = tmp;
                SetSelectionStart(preview.SelectionStart);
                SetSelectionLength(preview.SelectionLength);
                break;

            case SeparatorType.ToEnd:
                preview.SelectionLength = preview.Text.Length - preview.SelectionStart;
                SetSelectionStart(preview.SelectionStart);
                SetSelectionLength(preview.SelectionLength);
                break;

            // Here the box selection is left alone. For start 3 and length 2, the stored start is
            // 4 and the stored length is 5, which is the end position.
            case SeparatorType.ToAll:
                SetSelectionStart(preview.SelectionStart + 1);
                SetSelectionLength(preview.SelectionStart + preview.SelectionLength);
                // The start plus one is never 0 for a non-negative start, so in practice only a
                // caret at 0 with nothing selected is raised from 0 to 1 here.
                if (GetSelectionStart() == 0) SetSelectionStart(1);
                if (GetSelectionLength() == 0) SetSelectionLength(1);
                break;

            // Each "In" mode repeats the logic of its plain counterpart; they differ only in the
            // caption chosen on Load.
            case SeparatorType.ToBeginIn:
                tmp = preview.SelectionStart + preview.SelectionLength;
                preview.SelectionStart = 0;
                preview.SelectionLength = tmp;
                SetSelectionStart(preview.SelectionStart);
                SetSelectionLength(preview.SelectionLength);
                break;

            case SeparatorType.ToEndIn:
                preview.SelectionLength = preview.Text.Length - preview.SelectionStart;
                SetSelectionStart(preview.SelectionStart);
                SetSelectionLength(preview.SelectionLength);
                break;

            case SeparatorType.ToAllIn:
                SetSelectionStart(preview.SelectionStart + 1);
                SetSelectionLength(preview.SelectionStart + preview.SelectionLength);
                if (GetSelectionStart() == 0) SetSelectionStart(1);
                if (GetSelectionLength() == 0) SetSelectionLength(1);
                break;
        }

        OnSelectionChanged(new FileEventArgs(GetSelectionStart(), GetSelectionLength(), GetMode()));
    }

    public int GetSelectionStart() {
        return selectionStart;
    }
    public void SetSelectionStart(int value) {
        selectionStart = value;
    }
    public int GetSelectionLength() {
        return selectionLength;
    }
    public void SetSelectionLength(int value) {
        selectionLength = value;
    }
    public SeparatorType GetMode() {
        return separatorType;
    }
    public void SetMode(SeparatorType value) {
        separatorType = value;
    }
    public string GetPendingText() {
        return separator;
    }
    public void SetPendingText(string value) {
        separator = value;
    }
    /// <summary>
    /// Only data under the dock-panel format name or a file drop is accepted, and it is shown as a
    /// move.
    /// </summary>
    private void dragEnter(object sender, DragEventArgs e) {
        if (e.Data.GetDataPresent("DevExpress.XtraBars.Docking.DockPanel", false) || e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Move;
        else e.Effect = DragDropEffects.None;
    }

    private void dragDrop(object sender, DragEventArgs e) {
        //element dropped is an item of the file list
        if (e.Data.GetDataPresent("DevExpress.XtraBars.Docking.DockPanel", false)) {
            try {
                ListViewItem item = (ListViewItem)e.Data.GetData("DevExpress.XtraBars.Docking.DockPanel", false);
                if (item != null) {
                    // The item's position in the list is mapped through the sorted indexes to a
                    // position in the file list. Any exception from the casts or the lookup is
                    // discarded, and the text is then left unchanged.
                    AudioFile file = (AudioFile)ItemSource.GetFiles()[(int)ItemSource.GetSortedIndexes()[item.Index]];
                    preview.Text = file.BaseName();
                }
            } catch (Exception error) {
                
            }
        }

        //element dropped is a file or a folder
        if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
            // This check runs after the list-item one, so if both formats are present, the file
            // name is what remains in the box.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (files != null) {
                try {
                    // Only the first path is used, without its extension; for example,
                    // "music\song.mp3" becomes "song".
                    if (files.GetUpperBound(0) >= 0) {
                        preview.Text = System.IO.Path.GetFileNameWithoutExtension(files[0]);
                    }
                } catch (Exception error) {

                }
            }
        }
    }

    /// <summary>
    /// The three plain modes share one caption resource key and the three "In" modes share another.
    /// </summary>
    private void RenamingSeparatorPanel_Load(object sender, EventArgs e) {
        preview.Text = GetPendingText();
        switch (GetMode()) {
            case SeparatorType.ToBegin: { previewLbl.Text = ResourceStrings.Get("FRRenaming", "RSPNoSeparator"); break; }
            case SeparatorType.ToEnd: { previewLbl.Text = ResourceStrings.Get("FRRenaming", "RSPNoSeparator"); break; }
            case SeparatorType.ToAll: { previewLbl.Text = ResourceStrings.Get("FRRenaming", "RSPNoSeparator"); break; }
            case SeparatorType.ToBeginIn: { previewLbl.Text = ResourceStrings.Get("FRRenaming", "RSPSeparator"); break; }
            case SeparatorType.ToEndIn: { previewLbl.Text = ResourceStrings.Get("FRRenaming", "RSPSeparator"); break; }
            case SeparatorType.ToAllIn: { previewLbl.Text = ResourceStrings.Get("FRRenaming", "RSPSeparator"); break; }
        }
    }
}
