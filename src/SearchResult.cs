/*
 * Holds one catalogue search hit as plain fields behind get/set pairs, plus a parser that turns a
 * space-separated kind-and-availability text into the two enum values. The constructor sends every
 * default through the setters, so a new instance has empty strings, const0 for format and
 * availability, zero for the numbers and no editions list. SearchService fills an instance field
 * by field while reading an XML record, and attaches an editions list only when a title was found.
 */
using System;
using System.Collections;

public sealed class SearchResult {
    private string code;
    private string title;
    private string author;
    private string publisher;
    private MediaFormat format;
    private Availability availability;
    private int year;
    private int pages;
    private string summary;
    private int rating;
    private int rank;
    /// <summary>
    /// Null until SetEditions is called; SearchService assigns a list before adding Edition objects
    /// through GetEditions.
    /// </summary>
    private ArrayList editions;

    /// <summary>
    /// Callers that append editions must first call SetEditions with a list, since GetEditions
    /// returns null on a new instance.
    /// </summary>
    public SearchResult() {
        SetCode(string.Empty);
        SetTitle(string.Empty);
        SetAuthor(string.Empty);
        SetPublisher(string.Empty);
        SetFormat(MediaFormat.const0);
        SetAvailability(Availability.const0);
        SetYear(0);
        SetPages(0);
        SetSummary(string.Empty);
        SetRating(0);
        SetRank(0);
        SetEditions(null);
    }

    /// <summary>
    /// Reads at most the first two space-separated words: the first selects the MediaFormat, the
    /// second the Availability, and any later words are ignored. When a word is present but matches
    /// none of the expected values, that part is set to const0 rather than keeping its old value.
    /// Example: for "a b c", "a" decides format, "b" decides availability and "c" is dropped.
    /// </summary>
    public void ParseKindAndAvailability(string text) {
        // Split on a single space keeps empty entries, so a leading or doubled space shifts which
        // word lands in each position.
        string[] parts = text.Split(' ');

        if (parts.GetUpperBound(0) != -1) {
            string kind = parts[0].ToLower();
            // The word is lowercased before these comparisons; the chain follows the order of
            // MediaFormat's members, and const0 is both the first match and the fallback.
            if (kind == ResourceStrings.wk(-959947901)) { SetFormat(MediaFormat.const0); }
            else if (kind == ResourceStrings.wk(-959947881)) { SetFormat(MediaFormat.const1); }
            else if (kind == ResourceStrings.wk(-959947878)) { SetFormat(MediaFormat.const2); }
            else if (kind == ResourceStrings.wk(-959947807)) { SetFormat(MediaFormat.const3); }
            else if (kind == ResourceStrings.wk(-959947777)) { SetFormat(MediaFormat.const4); }
            else if (kind == ResourceStrings.wk(-959947826)) { SetFormat(MediaFormat.const5); }
            else if (kind == ResourceStrings.wk(-959947811)) { SetFormat(MediaFormat.const6); }
            else if (kind == ResourceStrings.wk(-959948755)) { SetFormat(MediaFormat.const7); }
            else if (kind == ResourceStrings.wk(-959948739)) { SetFormat(MediaFormat.const8); }
            else if (kind == ResourceStrings.wk(-959948798)) { SetFormat(MediaFormat.const9); }
            else if (kind == ResourceStrings.wk(-959935240)) { SetFormat(MediaFormat.const10); }
            else { SetFormat(MediaFormat.const0); }
        }
        // Availability is set only when a second word exists; with a single word it keeps its
        // earlier value, which is const0 on a new instance.
        if (parts.GetUpperBound(0) >= 1) {
            string state = parts[1].ToLower();
            if (state == ResourceStrings.wk(-959948778)) { SetAvailability(Availability.const0); }
            else if (state == ResourceStrings.wk(-959948697)) { SetAvailability(Availability.const1); }
            else if (state == ResourceStrings.wk(-959948681)) { SetAvailability(Availability.const2); }
            else { SetAvailability(Availability.const0); }
        }
    }

    public string GetCode() {
        return code;
    }

    public void SetCode(string value) {
        code = value;
    }

    public string GetTitle() {
        return title;
    }

    public void SetTitle(string value) {
        title = value;
    }

    public string GetAuthor() {
        return author;
    }

    public void SetAuthor(string value) {
        author = value;
    }

    public string GetPublisher() {
        return publisher;
    }

    public void SetPublisher(string value) {
        publisher = value;
    }

    public MediaFormat GetFormat() {
        return format;
    }

    public void SetFormat(MediaFormat value) {
        format = value;
    }

    public Availability GetAvailability() {
        return availability;
    }

    public void SetAvailability(Availability value) {
        availability = value;
    }

    public int GetYear() {
        return year;
    }

    public void SetYear(int value) {
        year = value;
    }

    public int GetPages() {
        return pages;
    }

    public void SetPages(int value) {
        pages = value;
    }

    public string GetSummary() {
        return summary;
    }

    public void SetSummary(string value) {
        summary = value;
    }

    public int GetRating() {
        return rating;
    }

    public void SetRating(int value) {
        rating = value;
    }

    public int GetRank() {
        return rank;
    }

    public void SetRank(int value) {
        rank = value;
    }

    /// <summary>
    /// Returns the stored list itself rather than a copy, so the Add calls SearchService makes on
    /// it land in this result.
    /// </summary>
    public ArrayList GetEditions() {
        return editions;
    }

    public void SetEditions(ArrayList value) {
        editions = value;
    }
}

// The catalogue's media formats and availability states, in the order SearchResult parses them.
public enum MediaFormat { const0, const1, const2, const3, const4, const5, const6, const7, const8, const9, const10 }

public enum Availability { const0, const1, const2 }
