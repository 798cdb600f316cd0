/*
 * Provides a one-line editor whose combo button opens a context menu of placeholder tokens;
 * picking a menu item splices that token into the text at the caret. A token is either a fixed
 * bracketed string such as "[Today]" or a string looked up with ResourceStrings.wk by a numeric
 * key. Changes to the editor's value reach matchField_EditValueChanged, which wraps the current
 * text in TextEventArgs and passes it through OnTextChanged to the handlers added with
 * AddValueChanged. Those handlers live in one private delegate field, which the add and remove
 * methods change while holding a lock on the control instance.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

/// <summary>
/// <para>string editor control used to provide easy user input of string shema
/// using variables.</para>
/// </summary>
public sealed partial class TextInsertControl : UserControl
{
    /// <summary>
    /// The combined list of subscribers. It is null until the first AddValueChanged and becomes
    /// null again once the last handler is removed, which is why OnTextChanged tests it before
    /// calling it.
    /// </summary>
    private TextChangedHandler valueChanged;

    public TextInsertControl()
    {
        // Builds matchField, the context menu and all of its items, and attaches every click
        // handler below. The fields used by these handlers exist only after this call returns.
        InitializeComponent();
    }

    /// <summary>
    /// Synchronized makes the method lock on this instance, so an add and a remove running at the
    /// same time cannot overwrite each other's change to the delegate field. Adding the same
    /// handler twice makes it run twice for each change.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddValueChanged(TextChangedHandler handler)
    {
        valueChanged += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveValueChanged(TextChangedHandler handler)
    {
        // Removing a handler that was never added leaves the list unchanged. If the same handler
        // was added twice, only its last copy is removed.
        valueChanged -= handler;
    }

    public void SetEditText(string text)
    {
        // This replaces the whole text. The resulting change of value goes to subscribers through
        // matchField_EditValueChanged, the same way as any other edit.
        matchField.Text = text;
    }

    /// <summary>
    /// Called once for each change, with the current text wrapped in TextEventArgs. Handlers run in
    /// the order they were added; with none added, nothing is called.
    /// </summary>
    protected void OnTextChanged(TextEventArgs e)
    {
        // The null test covers the case with no subscribers, where invoking the delegate would
        // throw NullReferenceException.
        if (valueChanged != null)
            valueChanged(this, e);
    }

    private void matchField_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        Point p;
        // MousePosition is in screen coordinates, which is what ContextMenuStrip.Show(Point)
        // expects, so the menu opens at the pointer wherever the control sits on its form.
        var point = MousePosition;
        p = new Point(point.X, MousePosition.Y);
        this.contextMenuStrip1.Show(p);
    }

    /// <summary>
    /// Every insert handler below follows the same three steps: splice a token into Text at the
    /// caret, clear the selection length, and move the caret to the end of the whole text.
    /// </summary>
    private void lowerCaseWordToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Insert uses SelectionStart and ignores SelectionLength, so any selected text is kept and
        // the token lands in front of it. Example: Text "abcd" with SelectionStart 2 becomes
        // "ab[lower: ???]cd".
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[lower: ???]");
        this.matchField.SelectionLength = 0;
        // The caret goes to Text.Length, not to the end of the inserted token. In the example
        // above it ends at 16, after "cd", not at 14 where the 12-character token ends.
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void titleCaseWordToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[title: ???]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void upperCaseWordToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[upper: ???]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void otherCaseWordToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The token comes from ResourceStrings.wk with a numeric key instead of a literal, as in
        // every handler below that passes a key. Changing the key changes which string is
        // inserted.
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910334));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void matchField_EditValueChanged(object sender, EventArgs e)
    {
        // Subscribers get the full current text, not only the inserted token. Typing, menu
        // inserts, Clear and SetEditText all reach subscribers this way.
        OnTextChanged(new TextEventArgs(matchField.Text));
    }

    private void clearToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Clear leaves the caret and the selection alone. If the text was not already empty,
        // subscribers then receive an empty string.
        this.matchField.Text = string.Empty;
    }

    private void todayToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The date handlers insert fixed bracketed names. Subscribers get the template with these
        // exact literals, so editing a literal changes what they receive.
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[Today]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void tommorowToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[Tommorow]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void lastWeekToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[LastWeek]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void lastYearToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[LastYear]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void numberDayToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The inserted names differ from the menu labels. Number Day inserts "[CurrentDay]", and
        // the Letter Day and Letter Month items insert "[CurrentDayWord]" and
        // "[CurrentMonthWord]".
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[CurrentDay]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void numberMonthToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[CurrentMonth]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void numberYearToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[CurrentYear]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void letterDayToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[CurrentDayWord]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void letterMonthToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[CurrentMonthWord]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void incrementalValue1ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Each of the five increment handlers passes its own ResourceStrings.wk key. The menu
        // labels set in InitializeComponent use a different set of keys, so each label and its
        // inserted token are looked up separately.
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910089));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void incrementalValue2ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910141));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void incrementalValue3ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910128));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void incrementalValue4ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910036));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void incrementalValue5ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910068));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void regEx1ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The seven RegEx handlers use the same lookup pattern, with one key per item.
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959909974));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void regEx2ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910015));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void regEx3ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959909914));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void regEx4ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959909901));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void regEx5ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959909937));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void regEx6ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959909926));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void regEx7ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910860));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void videoGenreToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // These handlers are attached to the items under the Video Tags menu, whose labels read
        // "Track ...". Their tokens come from ResourceStrings.wk, while the Audio Tags handlers
        // further down insert literal "[Track...]" names.
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910900));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void videoTitleToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910887));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void videoArtistToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910794));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void videoAlbumToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910844));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void videoYearToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910830));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void videoOther1ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910751));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void videoOther2ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910721));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void trackTitleToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Example: with empty text and the caret at 0, choosing Track Title gives "[TrackTitle]"
        // and leaves the caret at 12.
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[TrackTitle]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void trackArtistToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[TrackArtist]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void trackAlbumToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[TrackAlbum]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void trackGenreToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[TrackGenre]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void trackYearToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[TrackYear]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void trackCommentToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[TrackComment]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void trackOther1ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The four extra audio items, like the extra video items, take their tokens from
        // ResourceStrings.wk rather than from literals.
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910645));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void trackOther2ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910558));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void trackOther3ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910535));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void trackOther4ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910573));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void imageDateTakenToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The image tokens begin with "[TagImage", which sets them apart from the audio and date
        // names.
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[TagImageDateTaken]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void imageWidthToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[TagImageWidth]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void otherDate1ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // otherDate1 and otherDate2 belong to the Date submenu even though their handlers sit here
        // among the image handlers. Both look up their tokens with ResourceStrings.wk.
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910517));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void otherDate2ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, ResourceStrings.wk(-959910425));
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }

    private void requestUserInputToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // A new dialog is created for each click and disposed at the end whether the user confirms
        // or cancels.
        InsertDialog dialog = new InsertDialog();
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            // Only an OK result inserts anything. SelectedValue is concatenated unchanged, so a
            // value "Name" gives "[RequestUserInput:Name]", and a null value concatenates as
            // empty, giving "[RequestUserInput:]".
            this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[RequestUserInput:" + dialog.SelectedValue + "]");
            this.matchField.SelectionLength = 0;
            this.matchField.SelectionStart = this.matchField.Text.Length;
        }
        // The selected value has already been read by this point, so the dialog's window and
        // resources can be released.
        dialog.Dispose();
    }

    private void imageHeightToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // This handler is attached to the third item of the Image Tags submenu, after Date Taken
        // and Image Width, and follows the same insert-and-move-caret steps.
        this.matchField.Text = this.matchField.Text.Insert(matchField.SelectionStart, "[TagImageHeight]");
        this.matchField.SelectionLength = 0;
        this.matchField.SelectionStart = this.matchField.Text.Length;
    }
}
