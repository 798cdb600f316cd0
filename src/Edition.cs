/// <summary>
/// One edition of a catalogue result: its number in the result's list, its name and date, and the
/// code and title of the result it belongs to.
/// </summary>
public sealed class Edition
{
    private string code = string.Empty;
    private string title = string.Empty;
    private int number;
    private string name = string.Empty;
    private string date = string.Empty;
    private int year;

    public void SetCode(string value) { code = value; }
    public void SetTitle(string value) { title = value; }
    public int GetNumber() { return number; }
    public void SetNumber(int value) { number = value; }
    public string GetName() { return name; }
    public void SetName(string value) { name = value; }
    public string GetDate() { return date; }
    public void SetDate(string value) { date = value; }
    public void SetYear(int value) { year = value; }
}
