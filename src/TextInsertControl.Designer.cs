using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;

/// <summary>
/// Represents the strings controls. 
/// </summary>
public sealed partial class TextInsertControl
{
    #region Fields
    private System.ComponentModel.IContainer components;
    private ButtonEdit matchField;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem wordCaseToolStripMenuItem;
    private ToolStripMenuItem currentDateToolStripMenuItem;
    private ToolStripMenuItem incrementalValueToolStripMenuItem;
    private ToolStripMenuItem regExToolStripMenuItem;
    private ToolStripMenuItem regEx1ToolStripMenuItem;
    private ToolStripMenuItem regEx2ToolStripMenuItem;
    private ToolStripMenuItem regEx3ToolStripMenuItem;
    private ToolStripMenuItem regEx4ToolStripMenuItem;
    private ToolStripMenuItem regEx5ToolStripMenuItem;
    private ToolStripMenuItem regEx6ToolStripMenuItem;
    private ToolStripMenuItem regEx7ToolStripMenuItem;
    private ToolStripMenuItem incrementalValue1ToolStripMenuItem;
    private ToolStripMenuItem incrementalValue2ToolStripMenuItem;
    private ToolStripMenuItem incrementalValue3ToolStripMenuItem;
    private ToolStripMenuItem incrementalValue4ToolStripMenuItem;
    private ToolStripMenuItem incrementalValue5ToolStripMenuItem;
    private ToolStripMenuItem videoTagsToolStripMenuItem;
    private ToolStripMenuItem todayToolStripMenuItem;
    private ToolStripMenuItem tommorowToolStripMenuItem;
    private ToolStripMenuItem lastWeekToolStripMenuItem;
    private ToolStripMenuItem lastYearToolStripMenuItem;
    private ToolStripMenuItem numberDayToolStripMenuItem;
    private ToolStripMenuItem numberMonthToolStripMenuItem;
    private ToolStripMenuItem numberYearToolStripMenuItem;
    private ToolStripMenuItem letterDayToolStripMenuItem;
    private ToolStripMenuItem letterMonthToolStripMenuItem;
    private ToolStripMenuItem lowerCaseWordToolStripMenuItem;
    private ToolStripMenuItem titleCaseWordToolStripMenuItem;
    private ToolStripMenuItem upperCaseWordToolStripMenuItem;
    private ToolStripMenuItem otherCaseWordToolStripMenuItem;
    private ToolStripMenuItem videoGenreToolStripMenuItem;
    private ToolStripMenuItem videoTitleToolStripMenuItem;
    private ToolStripMenuItem videoArtistToolStripMenuItem;
    private ToolStripMenuItem videoAlbumToolStripMenuItem;
    private ToolStripMenuItem videoYearToolStripMenuItem;
    private ToolStripMenuItem videoOther1ToolStripMenuItem;
    private ToolStripMenuItem videoOther2ToolStripMenuItem;
    private ToolStripMenuItem clearToolStripMenuItem;
    private ToolStripMenuItem audioTagsToolStripMenuItem;
    private ToolStripMenuItem trackTitleToolStripMenuItem;
    private ToolStripMenuItem trackArtistToolStripMenuItem;
    private ToolStripMenuItem trackAlbumToolStripMenuItem;
    private ToolStripMenuItem trackGenreToolStripMenuItem;
    private ToolStripMenuItem trackYearToolStripMenuItem;
    private ToolStripMenuItem trackCommentToolStripMenuItem;
    private ToolStripMenuItem trackOther1ToolStripMenuItem;
    private ToolStripMenuItem trackOther2ToolStripMenuItem;
    private ToolStripMenuItem trackOther3ToolStripMenuItem;
    private ToolStripMenuItem trackOther4ToolStripMenuItem;
    private ToolStripMenuItem imageTagsToolStripMenuItem;
    private ToolStripMenuItem imageDateTakenToolStripMenuItem;
    private ToolStripMenuItem imageWidthToolStripMenuItem;
    private ToolStripMenuItem otherDate1ToolStripMenuItem;
    private ToolStripMenuItem otherDate2ToolStripMenuItem;
    private ToolStripMenuItem requestUserInputToolStripMenuItem;
    private ToolStripMenuItem imageHeightToolStripMenuItem;
    #endregion
    /// <summary>
    /// Dispose opbject and free resources.
    /// </summary>
    /// <param name="disposing">Dispose managed resources.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.matchField = new ButtonEdit();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.wordCaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.lowerCaseWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.titleCaseWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.upperCaseWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.otherCaseWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.currentDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.todayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.tommorowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.lastWeekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.otherDate1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.lastYearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.numberDayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.numberMonthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.numberYearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.letterDayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.letterMonthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.otherDate2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.incrementalValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.incrementalValue1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.incrementalValue2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.incrementalValue3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.incrementalValue4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.incrementalValue5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.regExToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.regEx1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.regEx2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.regEx3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.regEx4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.regEx5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.regEx6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.regEx7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageDateTakenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.videoTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.videoGenreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.videoTitleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.videoArtistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.videoAlbumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.videoYearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.videoOther1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.videoOther2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.audioTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trackTitleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trackArtistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trackAlbumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trackGenreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trackYearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trackCommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trackOther1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trackOther2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trackOther3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trackOther4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.requestUserInputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageHeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        ((System.ComponentModel.ISupportInitialize)(this.matchField.Properties)).BeginInit();
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // matchField
        // 
        this.matchField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.matchField.Location = new System.Drawing.Point(1, 1);
        this.matchField.Name = "matchField";
        this.matchField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.matchField.Size = new System.Drawing.Size(144, 20);
        this.matchField.TabIndex = 0;
        this.matchField.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.matchField_ButtonClick);
        this.matchField.EditValueChanged += new System.EventHandler(this.matchField_EditValueChanged);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.wordCaseToolStripMenuItem,
        this.currentDateToolStripMenuItem,
        this.incrementalValueToolStripMenuItem,
        this.regExToolStripMenuItem,
        this.imageTagsToolStripMenuItem,
        this.videoTagsToolStripMenuItem,
        this.audioTagsToolStripMenuItem,
        this.requestUserInputToolStripMenuItem,
        this.clearToolStripMenuItem});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(222, 224);
        // 
        // wordCaseToolStripMenuItem
        // 
        this.wordCaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.lowerCaseWordToolStripMenuItem,
        this.titleCaseWordToolStripMenuItem,
        this.upperCaseWordToolStripMenuItem,
        this.otherCaseWordToolStripMenuItem});
        this.wordCaseToolStripMenuItem.Name = "wordCaseToolStripMenuItem";
        this.wordCaseToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.wordCaseToolStripMenuItem.Text = "Word Case";
        // 
        // lowerCaseWordToolStripMenuItem
        // 
        this.lowerCaseWordToolStripMenuItem.Name = "lowerCaseWordToolStripMenuItem";
        this.lowerCaseWordToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.lowerCaseWordToolStripMenuItem.Text = "lower case word";
        this.lowerCaseWordToolStripMenuItem.Click += new System.EventHandler(this.lowerCaseWordToolStripMenuItem_Click);
        // 
        // titleCaseWordToolStripMenuItem
        // 
        this.titleCaseWordToolStripMenuItem.Name = "titleCaseWordToolStripMenuItem";
        this.titleCaseWordToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.titleCaseWordToolStripMenuItem.Text = "Title Case Word";
        this.titleCaseWordToolStripMenuItem.Click += new System.EventHandler(this.titleCaseWordToolStripMenuItem_Click);
        // 
        // upperCaseWordToolStripMenuItem
        // 
        this.upperCaseWordToolStripMenuItem.Name = "upperCaseWordToolStripMenuItem";
        this.upperCaseWordToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.upperCaseWordToolStripMenuItem.Text = "UPPER CASE WORD";
        this.upperCaseWordToolStripMenuItem.Click += new System.EventHandler(this.upperCaseWordToolStripMenuItem_Click);
        // 
        // otherCaseWordToolStripMenuItem
        // 
        this.otherCaseWordToolStripMenuItem.Name = "otherCaseWordToolStripMenuItem";
        this.otherCaseWordToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.otherCaseWordToolStripMenuItem.Text = ResourceStrings.wk(-959917118);
        this.otherCaseWordToolStripMenuItem.Click += new System.EventHandler(this.otherCaseWordToolStripMenuItem_Click);
        // 
        // currentDateToolStripMenuItem
        // 
        this.currentDateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.todayToolStripMenuItem,
        this.tommorowToolStripMenuItem,
        this.lastWeekToolStripMenuItem,
        this.otherDate1ToolStripMenuItem,
        this.lastYearToolStripMenuItem,
        this.numberDayToolStripMenuItem,
        this.numberMonthToolStripMenuItem,
        this.numberYearToolStripMenuItem,
        this.letterDayToolStripMenuItem,
        this.letterMonthToolStripMenuItem,
        this.otherDate2ToolStripMenuItem});
        this.currentDateToolStripMenuItem.Name = "currentDateToolStripMenuItem";
        this.currentDateToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.currentDateToolStripMenuItem.Text = "Date";
        // 
        // todayToolStripMenuItem
        // 
        this.todayToolStripMenuItem.Name = "todayToolStripMenuItem";
        this.todayToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.todayToolStripMenuItem.Text = "Today";
        this.todayToolStripMenuItem.Click += new System.EventHandler(this.todayToolStripMenuItem_Click);
        // 
        // tommorowToolStripMenuItem
        // 
        this.tommorowToolStripMenuItem.Name = "tommorowToolStripMenuItem";
        this.tommorowToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.tommorowToolStripMenuItem.Text = "Tommorow";
        this.tommorowToolStripMenuItem.Click += new System.EventHandler(this.tommorowToolStripMenuItem_Click);
        // 
        // lastWeekToolStripMenuItem
        // 
        this.lastWeekToolStripMenuItem.Name = "lastWeekToolStripMenuItem";
        this.lastWeekToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.lastWeekToolStripMenuItem.Text = "Last Week";
        this.lastWeekToolStripMenuItem.Click += new System.EventHandler(this.lastWeekToolStripMenuItem_Click);
        // 
        // otherDate1ToolStripMenuItem
        // 
        this.otherDate1ToolStripMenuItem.Name = "otherDate1ToolStripMenuItem";
        this.otherDate1ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.otherDate1ToolStripMenuItem.Text = ResourceStrings.wk(-959917869);
        this.otherDate1ToolStripMenuItem.Click += new System.EventHandler(this.otherDate1ToolStripMenuItem_Click);
        // 
        // lastYearToolStripMenuItem
        // 
        this.lastYearToolStripMenuItem.Name = "lastYearToolStripMenuItem";
        this.lastYearToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.lastYearToolStripMenuItem.Text = "Last Year";
        this.lastYearToolStripMenuItem.Click += new System.EventHandler(this.lastYearToolStripMenuItem_Click);
        // 
        // numberDayToolStripMenuItem
        // 
        this.numberDayToolStripMenuItem.Name = "numberDayToolStripMenuItem";
        this.numberDayToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.numberDayToolStripMenuItem.Text = "Number Day (Ex: 20)";
        this.numberDayToolStripMenuItem.Click += new System.EventHandler(this.numberDayToolStripMenuItem_Click);
        // 
        // numberMonthToolStripMenuItem
        // 
        this.numberMonthToolStripMenuItem.Name = "numberMonthToolStripMenuItem";
        this.numberMonthToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.numberMonthToolStripMenuItem.Text = "Number Month (Ex: 11)";
        this.numberMonthToolStripMenuItem.Click += new System.EventHandler(this.numberMonthToolStripMenuItem_Click);
        // 
        // numberYearToolStripMenuItem
        // 
        this.numberYearToolStripMenuItem.Name = "numberYearToolStripMenuItem";
        this.numberYearToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.numberYearToolStripMenuItem.Text = "Number Year (Ex: 2011)";
        this.numberYearToolStripMenuItem.Click += new System.EventHandler(this.numberYearToolStripMenuItem_Click);
        // 
        // letterDayToolStripMenuItem
        // 
        this.letterDayToolStripMenuItem.Name = "letterDayToolStripMenuItem";
        this.letterDayToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.letterDayToolStripMenuItem.Text = "Letter Day (Ex: Thursday)";
        this.letterDayToolStripMenuItem.Click += new System.EventHandler(this.letterDayToolStripMenuItem_Click);
        // 
        // letterMonthToolStripMenuItem
        // 
        this.letterMonthToolStripMenuItem.Name = "letterMonthToolStripMenuItem";
        this.letterMonthToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.letterMonthToolStripMenuItem.Text = "Letter Month (Ex: May)";
        this.letterMonthToolStripMenuItem.Click += new System.EventHandler(this.letterMonthToolStripMenuItem_Click);
        // 
        // otherDate2ToolStripMenuItem
        // 
        this.otherDate2ToolStripMenuItem.Name = "otherDate2ToolStripMenuItem";
        this.otherDate2ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.otherDate2ToolStripMenuItem.Text = ResourceStrings.wk(-959916463);
        this.otherDate2ToolStripMenuItem.Click += new System.EventHandler(this.otherDate2ToolStripMenuItem_Click);
        // 
        // incrementalValueToolStripMenuItem
        // 
        this.incrementalValueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.incrementalValue1ToolStripMenuItem,
        this.incrementalValue2ToolStripMenuItem,
        this.incrementalValue3ToolStripMenuItem,
        this.incrementalValue4ToolStripMenuItem,
        this.incrementalValue5ToolStripMenuItem});
        this.incrementalValueToolStripMenuItem.Name = "incrementalValueToolStripMenuItem";
        this.incrementalValueToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.incrementalValueToolStripMenuItem.Text = "Increment Value";
        // 
        // incrementalValue1ToolStripMenuItem
        // 
        this.incrementalValue1ToolStripMenuItem.Name = "incrementalValue1ToolStripMenuItem";
        this.incrementalValue1ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
        this.incrementalValue1ToolStripMenuItem.Text = ResourceStrings.wk(-959916303);
        this.incrementalValue1ToolStripMenuItem.Click += new System.EventHandler(this.incrementalValue1ToolStripMenuItem_Click);
        // 
        // incrementalValue2ToolStripMenuItem
        // 
        this.incrementalValue2ToolStripMenuItem.Name = "incrementalValue2ToolStripMenuItem";
        this.incrementalValue2ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
        this.incrementalValue2ToolStripMenuItem.Text = ResourceStrings.wk(-959916255);
        this.incrementalValue2ToolStripMenuItem.Click += new System.EventHandler(this.incrementalValue2ToolStripMenuItem_Click);
        // 
        // incrementalValue3ToolStripMenuItem
        // 
        this.incrementalValue3ToolStripMenuItem.Name = "incrementalValue3ToolStripMenuItem";
        this.incrementalValue3ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
        this.incrementalValue3ToolStripMenuItem.Text = ResourceStrings.wk(-959916265);
        this.incrementalValue3ToolStripMenuItem.Click += new System.EventHandler(this.incrementalValue3ToolStripMenuItem_Click);
        // 
        // incrementalValue4ToolStripMenuItem
        // 
        this.incrementalValue4ToolStripMenuItem.Name = "incrementalValue4ToolStripMenuItem";
        this.incrementalValue4ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
        this.incrementalValue4ToolStripMenuItem.Text = ResourceStrings.wk(-959916224);
        this.incrementalValue4ToolStripMenuItem.Click += new System.EventHandler(this.incrementalValue4ToolStripMenuItem_Click);
        // 
        // incrementalValue5ToolStripMenuItem
        // 
        this.incrementalValue5ToolStripMenuItem.Name = "incrementalValue5ToolStripMenuItem";
        this.incrementalValue5ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
        this.incrementalValue5ToolStripMenuItem.Text = ResourceStrings.wk(-959916150);
        this.incrementalValue5ToolStripMenuItem.Click += new System.EventHandler(this.incrementalValue5ToolStripMenuItem_Click);
        // 
        // regExToolStripMenuItem
        // 
        this.regExToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.regEx1ToolStripMenuItem,
        this.regEx2ToolStripMenuItem,
        this.regEx3ToolStripMenuItem,
        this.regEx4ToolStripMenuItem,
        this.regEx5ToolStripMenuItem,
        this.regEx6ToolStripMenuItem,
        this.regEx7ToolStripMenuItem});
        this.regExToolStripMenuItem.Name = "regExToolStripMenuItem";
        this.regExToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.regExToolStripMenuItem.Text = "RegEx";
        // 
        // regEx1ToolStripMenuItem
        // 
        this.regEx1ToolStripMenuItem.Name = "regEx1ToolStripMenuItem";
        this.regEx1ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.regEx1ToolStripMenuItem.Text = ResourceStrings.wk(-959917054);
        this.regEx1ToolStripMenuItem.Click += new System.EventHandler(this.regEx1ToolStripMenuItem_Click);
        // 
        // regEx2ToolStripMenuItem
        // 
        this.regEx2ToolStripMenuItem.Name = "regEx2ToolStripMenuItem";
        this.regEx2ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.regEx2ToolStripMenuItem.Text = ResourceStrings.wk(-959916977);
        this.regEx2ToolStripMenuItem.Click += new System.EventHandler(this.regEx2ToolStripMenuItem_Click);
        // 
        // regEx3ToolStripMenuItem
        // 
        this.regEx3ToolStripMenuItem.Name = "regEx3ToolStripMenuItem";
        this.regEx3ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.regEx3ToolStripMenuItem.Text = ResourceStrings.wk(-959916926);
        this.regEx3ToolStripMenuItem.Click += new System.EventHandler(this.regEx3ToolStripMenuItem_Click);
        // 
        // regEx4ToolStripMenuItem
        // 
        this.regEx4ToolStripMenuItem.Name = "regEx4ToolStripMenuItem";
        this.regEx4ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.regEx4ToolStripMenuItem.Text = ResourceStrings.wk(-959916803);
        this.regEx4ToolStripMenuItem.Click += new System.EventHandler(this.regEx4ToolStripMenuItem_Click);
        // 
        // regEx5ToolStripMenuItem
        // 
        this.regEx5ToolStripMenuItem.Name = "regEx5ToolStripMenuItem";
        this.regEx5ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.regEx5ToolStripMenuItem.Text = ResourceStrings.wk(-959916746);
        this.regEx5ToolStripMenuItem.Click += new System.EventHandler(this.regEx5ToolStripMenuItem_Click);
        // 
        // regEx6ToolStripMenuItem
        // 
        this.regEx6ToolStripMenuItem.Name = "regEx6ToolStripMenuItem";
        this.regEx6ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.regEx6ToolStripMenuItem.Text = ResourceStrings.wk(-959916691);
        this.regEx6ToolStripMenuItem.Click += new System.EventHandler(this.regEx6ToolStripMenuItem_Click);
        // 
        // regEx7ToolStripMenuItem
        // 
        this.regEx7ToolStripMenuItem.Name = "regEx7ToolStripMenuItem";
        this.regEx7ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.regEx7ToolStripMenuItem.Text = ResourceStrings.wk(-959916639);
        this.regEx7ToolStripMenuItem.Click += new System.EventHandler(this.regEx7ToolStripMenuItem_Click);
        // 
        // imageTagsToolStripMenuItem
        // 
        this.imageTagsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.imageDateTakenToolStripMenuItem,
        this.imageWidthToolStripMenuItem,
        this.imageHeightToolStripMenuItem});
        this.imageTagsToolStripMenuItem.Name = "imageTagsToolStripMenuItem";
        this.imageTagsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.imageTagsToolStripMenuItem.Text = "Image Tags";
        // 
        // imageDateTakenToolStripMenuItem
        // 
        this.imageDateTakenToolStripMenuItem.Name = "imageDateTakenToolStripMenuItem";
        this.imageDateTakenToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
        this.imageDateTakenToolStripMenuItem.Text = "Date Taken";
        this.imageDateTakenToolStripMenuItem.Click += new System.EventHandler(this.imageDateTakenToolStripMenuItem_Click);
        // 
        // imageWidthToolStripMenuItem
        // 
        this.imageWidthToolStripMenuItem.Name = "imageWidthToolStripMenuItem";
        this.imageWidthToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
        this.imageWidthToolStripMenuItem.Text = "Image Width";
        this.imageWidthToolStripMenuItem.Click += new System.EventHandler(this.imageWidthToolStripMenuItem_Click);
        // 
        // videoTagsToolStripMenuItem
        // 
        this.videoTagsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.videoGenreToolStripMenuItem,
        this.videoTitleToolStripMenuItem,
        this.videoArtistToolStripMenuItem,
        this.videoAlbumToolStripMenuItem,
        this.videoYearToolStripMenuItem,
        this.videoOther1ToolStripMenuItem,
        this.videoOther2ToolStripMenuItem});
        this.videoTagsToolStripMenuItem.Name = "videoTagsToolStripMenuItem";
        this.videoTagsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.videoTagsToolStripMenuItem.Text = "Video Tags";
        // 
        // videoGenreToolStripMenuItem
        // 
        this.videoGenreToolStripMenuItem.Name = "videoGenreToolStripMenuItem";
        this.videoGenreToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
        this.videoGenreToolStripMenuItem.Text = "Track Genre";
        this.videoGenreToolStripMenuItem.Click += new System.EventHandler(this.videoGenreToolStripMenuItem_Click);
        // 
        // videoTitleToolStripMenuItem
        // 
        this.videoTitleToolStripMenuItem.Name = "videoTitleToolStripMenuItem";
        this.videoTitleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
        this.videoTitleToolStripMenuItem.Text = "Track Title";
        this.videoTitleToolStripMenuItem.Click += new System.EventHandler(this.videoTitleToolStripMenuItem_Click);
        // 
        // videoArtistToolStripMenuItem
        // 
        this.videoArtistToolStripMenuItem.Name = "videoArtistToolStripMenuItem";
        this.videoArtistToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
        this.videoArtistToolStripMenuItem.Text = "Track Artist";
        this.videoArtistToolStripMenuItem.Click += new System.EventHandler(this.videoArtistToolStripMenuItem_Click);
        // 
        // videoAlbumToolStripMenuItem
        // 
        this.videoAlbumToolStripMenuItem.Name = "videoAlbumToolStripMenuItem";
        this.videoAlbumToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
        this.videoAlbumToolStripMenuItem.Text = "Track Album";
        this.videoAlbumToolStripMenuItem.Click += new System.EventHandler(this.videoAlbumToolStripMenuItem_Click);
        // 
        // videoYearToolStripMenuItem
        // 
        this.videoYearToolStripMenuItem.Name = "videoYearToolStripMenuItem";
        this.videoYearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
        this.videoYearToolStripMenuItem.Text = "Track Year";
        this.videoYearToolStripMenuItem.Click += new System.EventHandler(this.videoYearToolStripMenuItem_Click);
        // 
        // videoOther1ToolStripMenuItem
        // 
        this.videoOther1ToolStripMenuItem.Name = "videoOther1ToolStripMenuItem";
        this.videoOther1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
        this.videoOther1ToolStripMenuItem.Text = ResourceStrings.wk(-959911141);
        this.videoOther1ToolStripMenuItem.Click += new System.EventHandler(this.videoOther1ToolStripMenuItem_Click);
        // 
        // videoOther2ToolStripMenuItem
        // 
        this.videoOther2ToolStripMenuItem.Name = "videoOther2ToolStripMenuItem";
        this.videoOther2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
        this.videoOther2ToolStripMenuItem.Text = ResourceStrings.wk(-959911089);
        this.videoOther2ToolStripMenuItem.Click += new System.EventHandler(this.videoOther2ToolStripMenuItem_Click);
        // 
        // audioTagsToolStripMenuItem
        // 
        this.audioTagsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.trackTitleToolStripMenuItem,
        this.trackArtistToolStripMenuItem,
        this.trackAlbumToolStripMenuItem,
        this.trackGenreToolStripMenuItem,
        this.trackYearToolStripMenuItem,
        this.trackCommentToolStripMenuItem,
        this.trackOther1ToolStripMenuItem,
        this.trackOther2ToolStripMenuItem,
        this.trackOther3ToolStripMenuItem,
        this.trackOther4ToolStripMenuItem});
        this.audioTagsToolStripMenuItem.Name = "audioTagsToolStripMenuItem";
        this.audioTagsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.audioTagsToolStripMenuItem.Text = ResourceStrings.wk(-959911037);
        // 
        // trackTitleToolStripMenuItem
        // 
        this.trackTitleToolStripMenuItem.Name = "trackTitleToolStripMenuItem";
        this.trackTitleToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.trackTitleToolStripMenuItem.Text = "Track Title";
        this.trackTitleToolStripMenuItem.Click += new System.EventHandler(this.trackTitleToolStripMenuItem_Click);
        // 
        // trackArtistToolStripMenuItem
        // 
        this.trackArtistToolStripMenuItem.Name = "trackArtistToolStripMenuItem";
        this.trackArtistToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.trackArtistToolStripMenuItem.Text = "Track Artist";
        this.trackArtistToolStripMenuItem.Click += new System.EventHandler(this.trackArtistToolStripMenuItem_Click);
        // 
        // trackAlbumToolStripMenuItem
        // 
        this.trackAlbumToolStripMenuItem.Name = "trackAlbumToolStripMenuItem";
        this.trackAlbumToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.trackAlbumToolStripMenuItem.Text = "Track Album";
        this.trackAlbumToolStripMenuItem.Click += new System.EventHandler(this.trackAlbumToolStripMenuItem_Click);
        // 
        // trackGenreToolStripMenuItem
        // 
        this.trackGenreToolStripMenuItem.Name = "trackGenreToolStripMenuItem";
        this.trackGenreToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.trackGenreToolStripMenuItem.Text = "Track Genre";
        this.trackGenreToolStripMenuItem.Click += new System.EventHandler(this.trackGenreToolStripMenuItem_Click);
        // 
        // trackYearToolStripMenuItem
        // 
        this.trackYearToolStripMenuItem.Name = "trackYearToolStripMenuItem";
        this.trackYearToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.trackYearToolStripMenuItem.Text = "Track Year";
        this.trackYearToolStripMenuItem.Click += new System.EventHandler(this.trackYearToolStripMenuItem_Click);
        // 
        // trackCommentToolStripMenuItem
        // 
        this.trackCommentToolStripMenuItem.Name = "trackCommentToolStripMenuItem";
        this.trackCommentToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.trackCommentToolStripMenuItem.Text = "Track Comment";
        this.trackCommentToolStripMenuItem.Click += new System.EventHandler(this.trackCommentToolStripMenuItem_Click);
        // 
        // trackOther1ToolStripMenuItem
        // 
        this.trackOther1ToolStripMenuItem.Name = "trackOther1ToolStripMenuItem";
        this.trackOther1ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.trackOther1ToolStripMenuItem.Text = ResourceStrings.wk(-959911782);
        this.trackOther1ToolStripMenuItem.Click += new System.EventHandler(this.trackOther1ToolStripMenuItem_Click);
        // 
        // trackOther2ToolStripMenuItem
        // 
        this.trackOther2ToolStripMenuItem.Name = "trackOther2ToolStripMenuItem";
        this.trackOther2ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.trackOther2ToolStripMenuItem.Text = ResourceStrings.wk(-959911726);
        this.trackOther2ToolStripMenuItem.Click += new System.EventHandler(this.trackOther2ToolStripMenuItem_Click);
        // 
        // trackOther3ToolStripMenuItem
        // 
        this.trackOther3ToolStripMenuItem.Name = "trackOther3ToolStripMenuItem";
        this.trackOther3ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.trackOther3ToolStripMenuItem.Text = ResourceStrings.wk(-959911666);
        this.trackOther3ToolStripMenuItem.Click += new System.EventHandler(this.trackOther3ToolStripMenuItem_Click);
        // 
        // trackOther4ToolStripMenuItem
        // 
        this.trackOther4ToolStripMenuItem.Name = "trackOther4ToolStripMenuItem";
        this.trackOther4ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.trackOther4ToolStripMenuItem.Text = ResourceStrings.wk(-959911609);
        this.trackOther4ToolStripMenuItem.Click += new System.EventHandler(this.trackOther4ToolStripMenuItem_Click);
        // 
        // requestUserInputToolStripMenuItem
        // 
        this.requestUserInputToolStripMenuItem.Name = "requestUserInputToolStripMenuItem";
        this.requestUserInputToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.requestUserInputToolStripMenuItem.Text = "Request User Input";
        this.requestUserInputToolStripMenuItem.Click += new System.EventHandler(this.requestUserInputToolStripMenuItem_Click);
        // 
        // clearToolStripMenuItem
        // 
        this.clearToolStripMenuItem.Image = (System.Drawing.Image)ImageResources.GetBitmap46();
        this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
        this.clearToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
        this.clearToolStripMenuItem.Text = ResourceStrings.wk(-959911436);
        this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
        // 
        // imageHeightToolStripMenuItem
        // 
        this.imageHeightToolStripMenuItem.Name = "imageHeightToolStripMenuItem";
        this.imageHeightToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
        this.imageHeightToolStripMenuItem.Text = "Image Height";
        this.imageHeightToolStripMenuItem.Click += new System.EventHandler(this.imageHeightToolStripMenuItem_Click);
        // 
        // TextInsertControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.matchField);
        this.Name = "TextInsertControl";
        this.Size = new System.Drawing.Size(148, 24);
        ((System.ComponentModel.ISupportInitialize)(this.matchField.Properties)).EndInit();
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
}
