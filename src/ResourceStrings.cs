// Stand-in for the program's hidden string table, which these sources don't hold. It decodes
// nothing: each id comes back written out as text, the same text for the same id everywhere.
public static class ResourceStrings
{
    public static string Get(int id) { return id.ToString(); }
    public static string Get(string section, string key) { return key; }
    public static string GetString(int id) { return id.ToString(); }
    public static string wk(int id) { return id.ToString(); }
}
