/// <summary>
/// The details of one catalogue record as SearchService.FetchDetails reads them.
/// </summary>
public sealed class BookDetails
{
    private string code = string.Empty;
    private string title = string.Empty;
    private string author = string.Empty;
    private string format = string.Empty;
    private string availability = string.Empty;
    private string summary = string.Empty;
    private int rating;

    public string GetCode() { return code; }
    public void SetCode(string value) { code = value; }
    public string GetTitle() { return title; }
    public void SetTitle(string value) { title = value; }
    public string GetAuthor() { return author; }
    public void SetAuthor(string value) { author = value; }
    public string GetFormat() { return format; }
    public void SetFormat(string value) { format = value; }
    public string GetAvailability() { return availability; }
    public void SetAvailability(string value) { availability = value; }
    public string GetSummary() { return summary; }
    public void SetSummary(string value) { summary = value; }
    public int GetRating() { return rating; }
    public void SetRating(int value) { rating = value; }
}

