/*
 * Shows four tri-state check items that mirror four file-attribute filter modes held by a
 * FileAttributeOptions object, and writes user changes back to it. The constructor reads each mode
 * and sets the matching item's state while the never flag keeps the check handler idle. After
 * that, each user check goes through checkedListBoxControl1_ItemCheck, which stores the new mode
 * and calls Refresh only when the mode really changed. Refresh saves settings, has the AppContext
 * rebuild its file list, then resizes and redraws the shared virtual ListView. Each mode is an int
 * where 0 means indeterminate, 1 unchecked and 2 checked.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

public sealed class TriStateFilterPanel : UserControl {

    private FileAttributeOptions fileList;
    private ListView fileListView;

    private AppContext virtualFilesListManager;
    /// <summary>
    /// Guards the ItemCheck handler, which ignores check changes while this is true. It starts
    /// true, so a panel built with the parameterless constructor, whose fileList stays null, never
    /// reacts to checks.
    /// </summary>
    private bool never = true;

    private IContainer components;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.GroupControl groupControl1;

    public TriStateFilterPanel() {
        InitializeComponent();
    }

    /// <summary>
    /// The three references come from the caller; the panel reads and sets modes through fileList,
    /// and on a change it drives virtualFilesListManager and fileListView.
    /// </summary>
    public TriStateFilterPanel(FileAttributeOptions _fileList, AppContext _virtualFilesListManager, ListView _fileListView)
        : this() {

        fileList = _fileList;
        virtualFilesListManager = _virtualFilesListManager;
        fileListView = _fileListView;

        // Any ItemCheck raised by setting CheckState below is ignored while never is true, so
        // loading the current modes does not save settings or rebuild the list.
        never = true;

        //update check states
        switch (fileList.GetReadOnlyMode()) {
            // A mode value outside 0 to 2 falls to default and shows as Indeterminate, the same as
            // 0. Item index 0 holds read-only, 1 hidden, 2 archive and 3 system, matching the
            // handler's e.Index cases.
            default:
            case 0:
                checkedListBoxControl1.Items[0].CheckState = CheckState.Indeterminate;
                break;
            case 1:
                checkedListBoxControl1.Items[0].CheckState = CheckState.Unchecked;
                break;
            case 2:
                checkedListBoxControl1.Items[0].CheckState = CheckState.Checked;
                break;
        }

        switch (fileList.GetHiddenMode()) {
            default:
            case 0:
                checkedListBoxControl1.Items[1].CheckState = CheckState.Indeterminate;
                break;
            case 1:
                checkedListBoxControl1.Items[1].CheckState = CheckState.Unchecked;
                break;
            case 2:
                checkedListBoxControl1.Items[1].CheckState = CheckState.Checked;
                break;
        }

        switch (fileList.GetArchiveMode()) {
            default:
            case 0:
                checkedListBoxControl1.Items[2].CheckState = CheckState.Indeterminate;
                break;
            case 1:
                checkedListBoxControl1.Items[2].CheckState = CheckState.Unchecked;
                break;
            case 2:
                checkedListBoxControl1.Items[2].CheckState = CheckState.Checked;
                break;
        }

        switch (fileList.GetSystemMode()) {
            default:
            case 0:
                checkedListBoxControl1.Items[3].CheckState = CheckState.Indeterminate;
                break;
            case 1:
                checkedListBoxControl1.Items[3].CheckState = CheckState.Unchecked;
                break;
            case 2:
                checkedListBoxControl1.Items[3].CheckState = CheckState.Checked;
                break;
        }

        never = false;
    }

    /// <summary>
    /// RunActions runs before GetFiles is read, so VirtualListSize takes the count after the rebuild. A virtual
    /// ListView has to get the new size before it repaints, or it asks for rows that no longer
    /// exist. The changed modes are saved to the settings file first.
    /// </summary>
    private void Refresh() {
        fileList.SaveSettings();
        virtualFilesListManager.RunActions();

        fileListView.VirtualListSize = virtualFilesListManager.GetFiles().Count;
        fileListView.Refresh();
    }

    private void checkedListBoxControl1_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e) {

        // The old modes are read before any setter runs, so the list is rebuilt only on a real
        // change. An e.Index outside 0 to 3 is treated as item 0.
        if (!never) {
            //get old states
            int oldReadOnly = fileList.GetReadOnlyMode();
            int oldHidden = fileList.GetHiddenMode();
            int oldArchive = fileList.GetArchiveMode();
            int oldSystem = fileList.GetSystemMode();

            //set new states
            switch (e.Index) {
                default:
                case 0:
                    // Unchecked maps to 1, Checked to 2, and any other state, such as
                    // Indeterminate, to 0, which is the inverse of the constructor's mapping.
                    switch (e.State) {
                        case CheckState.Unchecked:
                            fileList.SetReadOnlyMode(1);
                            break;
                        case CheckState.Checked:
                            fileList.SetReadOnlyMode(2);
                            break;
                        default:
                            fileList.SetReadOnlyMode(0);
                            break;
                    }

                    //refresh files list view
                    if (oldReadOnly != fileList.GetReadOnlyMode()) {
                        Refresh();
                    } else {
                        return;
                    }
                    break;
                case 1:
                    // Example: item 1 goes from Indeterminate to Checked, so SetHiddenMode(2)
                    // runs; the old hidden mode 0 differs from 2, so Refresh runs. Had it already
                    // been 2, the handler returns without saving or rebuilding.
                    switch (e.State) {
                        case CheckState.Unchecked:
                            fileList.SetHiddenMode(1);
                            break;
                        case CheckState.Checked:
                            fileList.SetHiddenMode(2);
                            break;
                        default:
                            fileList.SetHiddenMode(0);
                            break;
                    }
                    if (oldHidden != fileList.GetHiddenMode()) {
                        Refresh();
                    } else {
                        return;
                    }
                    break;
                case 2:
                    switch (e.State) {
                        case CheckState.Unchecked:
                            fileList.SetArchiveMode(1);
                            break;
                        case CheckState.Checked:
                            fileList.SetArchiveMode(2);
                            break;
                        default:
                            fileList.SetArchiveMode(0);
                            break;
                    }
                    if (oldArchive != fileList.GetArchiveMode()) {
                        Refresh();
                    } else {
                        return;
                    }
                    break;
                case 3:
                    switch (e.State) {
                        case CheckState.Unchecked:
                            fileList.SetSystemMode(1);
                            break;
                        case CheckState.Checked:
                            fileList.SetSystemMode(2);
                            break;
                        default:
                            fileList.SetSystemMode(0);
                            break;
                    }
                    if (oldSystem != fileList.GetSystemMode()) {
                        Refresh();
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Puts keyboard focus on the check list once the panel loads.
    /// </summary>
    private void TriStateFilterPanel_Load(object sender, EventArgs e) {
        checkedListBoxControl1.Focus();
        checkedListBoxControl1.Select();
    }

    /// <summary>
    /// Disposes the designer's component container, if there is one, before the base control
    /// disposes itself and its child controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the designer layout. AllowGrayed lets the items take the indeterminate state that
    /// mode 0 needs. The four items are added in the fixed order the index switches depend on, so
    /// reordering them would tie each item to a different attribute. The ItemCheck handler is also
    /// wired here.
    /// </summary>
    private void InitializeComponent() {
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        ((ISupportInitialize)(this.checkedListBoxControl1)).BeginInit();
        ((ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        this.SuspendLayout();
        // 
        // labelControl1
        // 
        this.labelControl1.Location = new Point(5, 23);
        this.labelControl1.Name = ResourceStrings.wk(-959926032);
        this.labelControl1.Size = new Size(156, 13);
        this.labelControl1.TabIndex = 0;
        this.labelControl1.Text = ResourceStrings.wk(-959926068);
        // 
        // checkedListBoxControl1
        // 
        this.checkedListBoxControl1.AllowGrayed = true;
        this.checkedListBoxControl1.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(ResourceStrings.wk(-959925965)),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(ResourceStrings.wk(-959926013)),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(ResourceStrings.wk(-959925994)),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(ResourceStrings.wk(-959925992))});
        this.checkedListBoxControl1.Location = new Point(5, 42);
        this.checkedListBoxControl1.Name = ResourceStrings.wk(-959925909);
        this.checkedListBoxControl1.Size = new Size(220, 69);
        this.checkedListBoxControl1.TabIndex = 1;
        this.checkedListBoxControl1.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControl1_ItemCheck);
        // 
        // labelControl2
        // 
        this.labelControl2.Location = new Point(5, 117);
        this.labelControl2.Name = ResourceStrings.wk(-959906870);
        this.labelControl2.Size = new Size(199, 13);
        this.labelControl2.TabIndex = 2;
        this.labelControl2.Text = ResourceStrings.wk(-959925949);
        // 
        // groupControl1
        // 
        this.groupControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.groupControl1.Controls.Add(this.labelControl1);
        this.groupControl1.Controls.Add(this.labelControl2);
        this.groupControl1.Controls.Add(this.checkedListBoxControl1);
        this.groupControl1.Location = new Point(3, 3);
        this.groupControl1.Name = ResourceStrings.wk(-959916014);
        this.groupControl1.Size = new Size(232, 140);
        this.groupControl1.TabIndex = 0;
        this.groupControl1.Text = ResourceStrings.wk(-959933359);
        // 
        // TriStateFilterPanel
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.groupControl1);
        this.Name = ResourceStrings.wk(-959925836);
        this.Size = new Size(238, 150);
        this.Load += new EventHandler(this.TriStateFilterPanel_Load);
        ((ISupportInitialize)(this.checkedListBoxControl1)).EndInit();
        ((ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        this.groupControl1.PerformLayout();
        this.ResumeLayout(false);
    }
}
