/// <summary>
/// The selection of a path editor: its start, its length and how it was extended.
/// </summary>
public sealed class FileEventArgs : System.EventArgs
{
    private int selectionStart;
    private int selectionLength;
    private CommonTypes.SeparatorType mode;

    public FileEventArgs(int selectionStart, int selectionLength, CommonTypes.SeparatorType mode)
    {
        this.selectionStart = selectionStart;
        this.selectionLength = selectionLength;
        this.mode = mode;
    }

    public int GetSelectionStart() { return selectionStart; }
    public int GetSelectionLength() { return selectionLength; }
}
