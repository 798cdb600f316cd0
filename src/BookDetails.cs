/// <summary>
/// The details of one catalogue record as SearchService.FetchDetails reads them.
/// </summary>
public sealed class BookDetails
{
    /// <summary>
    /// The text details start as empty strings and the rating as zero, so a detail that is never
    /// set stays empty rather than null. Each setter stores its value as given, null included.
    /// </summary>
    private string code = string.Empty;
    private string title = string.Empty;
    private string author = string.Empty;
    private string format = string.Empty;
    private string availability = string.Empty;
    private string summary = string.Empty;
    private int rating;

    public void SetCode(string value) { code = value; }
    public void SetTitle(string value) { title = value; }
    public void SetAuthor(string value) { author = value; }
    public void SetFormat(string value) { format = value; }
    public void SetAvailability(string value) { availability = value; }
    public void SetSummary(string value) { summary = value; }
    public void SetRating(int value) { rating = value; }
}

