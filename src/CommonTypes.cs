using System;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Globalization;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using TAO = TagLib;

public static partial class CommonTypes
{
    // Characters accepted by IsAllowedChar
    public static string AllowedChars = ((char)0x0F940).ToString();

    // Strings removed by RemoveStripTokens
    public static string[] StripTokens = "{d10} {d11} {d0} {d12} {d13} {d14} {d15} {d16} {d17}".Split(' ');

    // System.Random
    public static Random RandomSource = null;

    public static int DefaultQuality = 75;

    /// <summary>
    /// Encrypts the given string
    /// </summary>
    /// <param name="input">String to encrypt</param>
    /// <returns>Returns an encrypted string</returns>
    public static string Encrypt(string input)
    {
        // A null input throws at the Length check. Any failure inside the try returns an empty
        // string instead of throwing.
        string output = string.Empty;

        // check for an empty value
        if (input.Length == 0)
        {
            // return an empty string
            return string.Empty;
        }

        // Characters outside ASCII become '?' before encryption and do not come back from Decrypt.
        try
        {
            // get the ASCII values of the input
            byte[] inputValues = System.Text.Encoding.ASCII.GetBytes(input);
            // get the ASCII values of the key
            byte[] keyValues = System.Text.Encoding.ASCII.GetBytes("ENCRYPTION_KEY_PLACEHOLDER");

            // SHA-256 yields 32 bytes, a 256-bit key. MD5 yields 16 bytes, matching Rijndael's
            // default 128-bit block for the IV. Both come only from the key text, so Decrypt can
            // rebuild them.
            SHA256Managed sha = new SHA256Managed();
            byte[] aesKey = sha.ComputeHash(keyValues);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] aesVector = md5.ComputeHash(keyValues);
            // create a new Rijndael cipher
            Rijndael rin = Rijndael.Create();
            // encrypt the input and encode it as Base64
            output = Convert.ToBase64String(rin.CreateEncryptor(aesKey, aesVector).TransformFinalBlock(inputValues, 0, inputValues.Length));
        }
        catch (Exception)
        {
        }

        // return the encrypted text
        return output;
    }

    /// <summary>
    /// Decrypt strings from the Encrypt() method
    /// </summary>
    /// <param name="input">Given string to decrypt</param>
    /// <returns>Returns a decrypted string</returns>
    public static string Decrypt(string input)
    {
        string output = string.Empty;

        // check for an empty value
        if (input.Length == 0)
        {
            return string.Empty;
        }

        // Input that is not Base64, or was not produced with this key, throws inside and yields an
        // empty string.
        try
        {
            // decode the Base64 input
            byte[] inputValues = Convert.FromBase64String(input);
            // get the ASCII values of the key
            byte[] keyValues = System.Text.Encoding.ASCII.GetBytes("ENCRYPTION_KEY_PLACEHOLDER");

            // The key and IV must be derived exactly as in Encrypt.
            SHA256Managed sha = new SHA256Managed();
            byte[] aesKey = sha.ComputeHash(keyValues);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] aesVector = md5.ComputeHash(keyValues);
            // Create a new Rijndael cipher
            Rijndael rin = Rijndael.Create();
            // decrypt the input
            output = System.Text.Encoding.ASCII.GetString(rin.CreateDecryptor(aesKey, aesVector).TransformFinalBlock(inputValues, 0, inputValues.Length));
        }
        catch (Exception)
        {
        }

        // return the decrypted text
        return output;
    }

    /// <summary>
    /// Retrieves the last segment of a given path
    /// </summary>
    /// <param name="path">The path to use</param>
    /// <returns>Returns the name from a given string</returns>
    public static string GetLastPathSegment(string path)
    {
        string output = string.Empty;
        string weak = path;
        int reformation = 0;

        // Trailing backslashes are dropped first, so "C:\Music\Album\\" gives "Album".
        while (weak.Length > 0 && weak[weak.Length - 1] == '\\')
        {
            weak = weak.Remove(weak.Length - 1);
        }

        reformation = weak.LastIndexOf('\\');

        // Only backslashes separate segments, so a path without one, such as "song.mp3", gives an
        // empty string.
        if (reformation == -1 || weak.Length < (reformation + 1))
        {
            output = string.Empty;
        }
        else
        {
            output = weak.Substring(reformation + 1);
        }

        return output;
    }

    /// <summary>
    /// Spaces outside double quotes become '§'. Each quote toggles the quoted state and is kept,
    /// and an unclosed quote keeps every later space. Example: a "b c" d becomes a§"b c"§d.
    /// </summary>
    public static string ReplaceSpacesOutsideQuotes(string text)
    {
        StringBuilder sb = new StringBuilder(text.Length);
        bool IsMatchOpen = false;

        foreach (char c in text)
        {
            switch (c)
            {
                case '\"':
                    IsMatchOpen = !IsMatchOpen;
                    sb.Append(c);
                    break;

                case ' ':
                    if (IsMatchOpen)
                    {
                        sb.Append(c);
                    }
                    else
                    {
                        sb.Append('§');
                    }
                    break;

                default:
                    sb.Append(c);
                    break;
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Searches within AllowedChars for a character
    /// </summary>
    /// <param name="text">Value to look for within AllowedChars</param>
    /// <returns>Returns true if text is within AllowedChars</returns>
    public static bool IsAllowedChar(char text)
    {
        // AllowedChars holds a single character, so only that one character passes.
        return AllowedChars.IndexOf(text) > -1;
    }

    /// <summary>
    /// Searches an array for a given key, ignoring case
    /// </summary>
    /// <param name="key">Item to look for</param>
    /// <param name="match">Array to look through</param>
    /// <param name="find">Found value, if any</param>
    /// <returns>Returns true if found</returns>
    public static bool TryMatchIgnoreCase(string key, string[] match, ref string find)
    {
        // The first case-insensitive match wins, and find is left untouched when nothing matches.
        // ToLower uses the current culture.
        foreach (string value in match)
        {
            if (value.ToLower().CompareTo(key.ToLower()) == 0)
            {
                find = value;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Replaces each of the given values within a given input
    /// </summary>
    /// <param name="inputPart">Value to replace in</param>
    /// <param name="outputParts">Values to be replaced</param>
    /// <param name="replacement">Value to replace with</param>
    /// <returns>Returns the replaced string</returns>
    public static string ReplaceAll(string inputPart, string[] outputParts, string replacement)
    {
        string phrase = inputPart;
        
        // Replacements run in order on the running result, so a later entry can match text
        // produced by an earlier one. An empty entry makes string.Replace throw ArgumentException.
        foreach (string match in outputParts)
        {
            phrase = phrase.Replace(match, replacement);
        }

        return phrase;
    }

    /// <summary>
    /// Removes the StripTokens from a given string
    /// </summary>
    /// <param name="input">String to clean</param>
    /// <returns>Returns a cleaned string</returns>
    public static string RemoveStripTokens(string input)
    {
        string output = input;

        foreach (string replacement in StripTokens)
        {
            output = output.Replace(replacement, string.Empty);
        }

        return output;
    }

    /// <summary>
    /// Trims leading '0' from a given string
    /// </summary>
    /// <param name="input">String to trim</param>
    /// <returns>Returns a trimmed string</returns>
    public static string TrimLeadingZeros(string input)
    {
        string output = input;

        // "0070" becomes "70", and an all-zero string becomes empty.
        return output.TrimStart('0');
    }

    /// <summary>
    /// Pads a given input with leading zeros to fit a given size
    /// </summary>
    /// <param name="input">String to check</param>
    /// <param name="size">The new size</param>
    /// <returns>Returns a size correct string</returns>
    public static string PadLeftTo(string input, int size)
    {
        string output = input;

        // This only adds zeros: ("5", 2) gives "05", while ("123", 2) stays "123".
        while (output.Length < size)
        {
            output = "0" + output;
        }

        return output;
    }

    public static string TrimDelimiters(string line)
    {
        string v = string.Empty;

        v = line.Trim();

        if (v.IndexOf("/*") == 0)
        {
            v = v.Remove(0, 2);
        }

        if (v.EndsWith("*/"))
        {
            v = v.Remove(v.Length - 2, 2);
        }

        return v;
    }

    // Replaces the tokens of a pattern with the values of the given item
    private static string ReplaceTokens(string source, AudioFile item, SearchResult info, int lineNumber, AppContext context)
    {
        // The string being built
        string parts = source;
        // Value of the current match
        string nplacement = string.Empty;
        // Format of the current match
        string tar = string.Empty;

        Regex ope = null;
        Match re = null;

        SelectionDialog dialog = null;
        DateTime parsed;
        int minimum = 0;
        int maximum = 0;
        SearchService service = null;

        // Certain tokens show the prompt dialog while it has not been shown
        if (!context.PromptShown && !item.IsReadOnly())
        {
            // The dialog is shown only while PromptShown is false and the item has not been
            // loaded. LoadMediaInfo marks every item it finishes with IsReadOnly, even after
            // failures. The first two tokens listed are the ones later filled from TrackNumber and
            // TrackCount.
            if (source.Contains(ResourceStrings.GetString(-959910209))
                    || source.Contains(ResourceStrings.GetString(-959910517))
                    || source.Contains(ResourceStrings.GetString(-959910089))
                    || source.Contains(ResourceStrings.GetString(-959910128))
                    || source.Contains(ResourceStrings.GetString(-959910141))
                    || source.Contains(ResourceStrings.GetString(-959910036))
                    || source.Contains(ResourceStrings.GetString(-959910068))
                    || source.Contains(ResourceStrings.GetString(-959909974))
                    || source.Contains(ResourceStrings.GetString(-959910015))
                    || source.Contains(ResourceStrings.GetString(-959909914))
                    || source.Contains(ResourceStrings.GetString(-959909901))
                    || source.Contains(ResourceStrings.GetString(-959909937))
                    || source.Contains(ResourceStrings.GetString(-959909926))
                    || source.Contains(ResourceStrings.GetString(-959910860))
                    || source.Contains(ResourceStrings.GetString(-959910887))
                    || source.Contains(ResourceStrings.GetString(-959910794))
                    || source.Contains(ResourceStrings.GetString(-959910844))
                    || source.Contains(ResourceStrings.GetString(-959910751))
                    || source.Contains(ResourceStrings.GetString(-959910721))
                    || source.Contains(ResourceStrings.GetString(-959910900))
                    || source.Contains(ResourceStrings.GetString(-959910830))
                    || source.Contains(ResourceStrings.GetString(-959937779)))
            {
                // The dialog is modal, so expansion waits until it closes, and it is disposed
                // straight after.
                dialog = new SelectionDialog(context, 7, false, null, false, null, string.Empty, string.Empty, string.Empty);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        // The direct tokens replaced with the current values
        parts = parts.Replace(ResourceStrings.GetString(-959910397), item.BaseName());
        parts = parts.Replace(ResourceStrings.GetString(-959910382), item.DisplayName());
        parts = parts.Replace(ResourceStrings.GetString(-959910284), item.Extension());
        parts = parts.Replace(ResourceStrings.GetString(-959910334), item.Directory());
        parts = parts.Replace(ResourceStrings.GetString(-959910259), item.FileSize().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959910209), item.TrackNumber().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959910517), item.TrackCount().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959910425), item.Genre());
        parts = parts.Replace(ResourceStrings.GetString(-959910237), item.Album());
        parts = parts.Replace(ResourceStrings.GetString(-959910315), item.Title());
        // The line number
        parts = parts.Replace(ResourceStrings.GetString(-959910107), (lineNumber + 1).ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959910190), MediaKindName(item.Status()));
        parts = parts.Replace(ResourceStrings.GetString(-959910201), item.Accessed().ToString(ResourceStrings.GetString(-959937775)));

        // Create the matching regular expression rule
        ope = new Regex(ResourceStrings.GetString(-959937668));
        // Find the first match
        re = ope.Match(parts);
        // Loop while there are matches
        while (re.Success)
        {
            // Get the format of the match
            nplacement = re.Groups[1].Value;
            if (nplacement.Length != 0)
            {
                nplacement = TrimDelimiters(nplacement);
            }
            else
            {
                // Default format
                nplacement = ResourceStrings.GetString(-959937775);
            }
            // An invalid custom format makes ToString throw FormatException. The value then falls
            // back to the default format instead of leaving the token in place.
            try
            {
                DateTime df = item.Accessed();

                nplacement = df.ToString(nplacement);
            }
            catch (System.Exception)
            {
                DateTime ha = item.Accessed();

                nplacement = ha.ToString(ResourceStrings.GetString(-959937775));
            }
            // Replace the match with the formatted value
            parts = parts.Remove(re.Index, re.Length);
            // The search restarts from the beginning of the changed string, so the inserted value
            // must never match the same pattern, or the loop never ends. This holds for every
            // replace loop in this file.
            parts = parts.Insert(re.Index, nplacement);
            // Set for the next cycle
            re = ope.Match(parts);
        }

        parts = parts.Replace(ResourceStrings.GetString(-959910256), item.Created().ToString(ResourceStrings.GetString(-959937775)));
        ope = new Regex(ResourceStrings.GetString(-959937631));
        re = ope.Match(parts);

        while (re.Success)
        {
            // Get the format of the match
            nplacement = re.Groups[1].Value;

            if (nplacement.Length != 0)
            {
                nplacement = TrimDelimiters(nplacement);
            }
            else
            {
                // Default format
                nplacement = ResourceStrings.GetString(-959937775);
            }

            try
            {
                DateTime df = item.Created();

                nplacement = df.ToString(nplacement);
            }
            catch (System.Exception)
            {
                DateTime ha = item.Created();

                nplacement = ha.ToString(ResourceStrings.GetString(-959937775));
            }

            // Replace the match with the formatted value
            parts = parts.Remove(re.Index, re.Length);
            parts = parts.Insert(re.Index, nplacement);
            // Set for the next cycle
            re = ope.Match(parts);
        }

        parts = parts.Replace(ResourceStrings.GetString(-959910164), item.Modified().ToString(ResourceStrings.GetString(-959937775)));
        ope = new Regex(ResourceStrings.GetString(-959937641));
        re = ope.Match(parts);

        while (re.Success)
        {
            // Get the format of the match
            nplacement = re.Groups[1].Value;

            if (nplacement.Length != 0)
            {
                nplacement = TrimDelimiters(nplacement);
            }
            else
            {
                // Default format
                nplacement = ResourceStrings.GetString(-959937775);
            }

            try
            {
                DateTime df = item.Modified();

                nplacement = df.ToString(nplacement);
            }
            catch (System.Exception)
            {
                DateTime ha = item.Modified();

                nplacement = ha.ToString(ResourceStrings.GetString(-959937775));
            }

            // Replace the match with the formatted value
            parts = parts.Remove(re.Index, re.Length);
            parts = parts.Insert(re.Index, nplacement);
            // Set for the next cycle
            re = ope.Match(parts);
        }

        // The current-time tokens use their own default format, which differs from the one used
        // for file dates.
        parts = parts.Replace(ResourceStrings.GetString(-959910485), System.DateTime.Now.ToString(ResourceStrings.GetString(-959937540)));
        ope = new Regex(ResourceStrings.GetString(-959937577));
        re = ope.Match(parts);

        while (re.Success)
        {
            // Get the format of the match
            nplacement = re.Groups[1].Value;
            if (nplacement.Length != 0)
            {
                nplacement = TrimDelimiters(nplacement);
            }
            else
            {
                // Default format
                nplacement = ResourceStrings.GetString(-959937540);
            }
            try
            {
                // Each token reads the clock separately, so two current-time tokens in one pattern
                // can differ if the clock ticks in between.
                DateTime df = System.DateTime.Now;

                nplacement = df.ToString(nplacement);
            }
            catch (System.Exception)
            {
                DateTime ha = System.DateTime.Now;

                nplacement = ha.ToString(ResourceStrings.GetString(-959937540));
            }
            // Replace the match with the formatted value
            parts = parts.Remove(re.Index, re.Length);
            parts = parts.Insert(re.Index, nplacement);
            // Set for the next cycle
            re = ope.Match(parts);
        }

        parts = parts.Replace(ResourceStrings.GetString(-959910469), System.DateTime.Now.ToString(ResourceStrings.GetString(-959938511)));
        ope = new Regex(ResourceStrings.GetString(-959938549));
        re = ope.Match(parts);

        while (re.Success)
        {
            // Get the format of the match
            nplacement = re.Groups[1].Value;
            if (nplacement.Length != 0)
            {
                nplacement = TrimDelimiters(nplacement);
            }
            else
            {
                // Default format
                nplacement = ResourceStrings.GetString(-959938511);
            }
            try
            {
                DateTime df = System.DateTime.Now;

                nplacement = df.ToString(nplacement);
            }
            catch (System.Exception)
            {
                nplacement = System.DateTime.Now.ToString(ResourceStrings.GetString(-959938511));
            }
            // Replace the match with the formatted value
            parts = parts.Remove(re.Index, re.Length);
            parts = parts.Insert(re.Index, nplacement);
            // Set for the next cycle
            re = ope.Match(parts);
        }

        parts = parts.Replace(ResourceStrings.GetString(-959938443), string.Empty);
        ope = new Regex(ResourceStrings.GetString(-959938440));
        re = ope.Match(parts);

        while (re.Success)
        {
            // Get the name of the image value
            nplacement = re.Groups[1].Value;

            if (nplacement.Length != 0)
            {
                nplacement = TrimDelimiters(nplacement);
            }
            else
            {
                // Empty [default]
                nplacement = string.Empty;
            }

            // Continue only for a jpeg image with image data and a value name
            if (item.Genre().CompareTo(ResourceStrings.GetString(-959938395)) == 0 && nplacement != null && nplacement.Length != 0 && item.Cover() != null)
            {
                // The tag value is cast to string. A non-string value throws InvalidCastException
                // and a null makes Replace throw; both end as an empty value.
                try
                {
                    // Find the value as a string
                    nplacement = (string)item.Cover().GetTag(nplacement);

                    nplacement = nplacement.Replace(ResourceStrings.GetString(-959938390), string.Empty);
                }
                catch (System.Exception)
                {
                    // Empty string [default]
                    nplacement = string.Empty;
                }
            }
            else
            {
                // Empty [default]
                nplacement = string.Empty;
            }

            // Do not allow the value null
            if (nplacement == null) nplacement = string.Empty;

            // Replace the match with the value
            parts = parts.Remove(re.Index, re.Length);
            parts = parts.Insert(re.Index, nplacement);
            // Set for the next cycle
            re = ope.Match(parts);
        }

        parts = parts.Replace(ResourceStrings.GetString(-959938443), string.Empty);
        ope = new Regex(ResourceStrings.GetString(-959938382));
        re = ope.Match(parts);

        while (re.Success)
        {
            // Get the name of the image value
            nplacement = re.Groups[1].Value;

            if (nplacement.Length != 0)
            {
                nplacement = TrimDelimiters(nplacement);
            }
            else
            {
                // Empty [default]
                nplacement = string.Empty;
            }

            // Get the date format
            tar = re.Groups[2].Value;

            if (tar.Length != 0)
            {
                tar = TrimDelimiters(tar);
            }
            else
            {
                // Default format
                tar = ResourceStrings.GetString(-959937775);
            }

            // Continue only for a jpeg image with image data and a value name
            if (item.Genre().CompareTo(ResourceStrings.GetString(-959938395)) == 0 && nplacement != null && nplacement.Length != 0 && item.Cover() != null)
            {
                try
                {
                    // Find the value as a string
                    nplacement = (string)item.Cover().GetTag(nplacement);

                    nplacement = nplacement.Replace(ResourceStrings.GetString(-959938390), string.Empty);
                }
                catch (System.Exception)
                {
                    // Empty string [default]
                    nplacement = string.Empty;
                }
            }
            else
            {
                // Empty [default]
                nplacement = string.Empty;
            }

            // Do not allow the value null
            if (nplacement == null) nplacement = string.Empty;

            // Format the value as a date
            if (nplacement != null && nplacement.Length != 0 && tar != null && tar.Length != 0)
            {
                try
                {
                    // The tag text must match the fixed parse format exactly in the invariant
                    // culture. Anything else yields an empty value, not the raw tag.
                    parsed = DateTime.ParseExact(nplacement, ResourceStrings.GetString(-959938321), CultureInfo.InvariantCulture);
                    nplacement = parsed.ToString(tar);
                }
                catch (System.Exception)
                {
                    nplacement = string.Empty;
                }
            }

            // Replace the match with the value
            parts = parts.Remove(re.Index, re.Length);
            parts = parts.Insert(re.Index, nplacement);
            // Set for the next cycle
            re = ope.Match(parts);
        }

        // One generator is shared across calls and created once, so repeated expansions draw from
        // one sequence instead of reseeding.
        if (RandomSource == null)
        {
            RandomSource = new Random();
        }

        parts = parts.Replace(ResourceStrings.GetString(-959907959), RandomSource.Next().ToString());
        ope = new Regex(ResourceStrings.GetString(-959938363));
        re = ope.Match(parts);

        while (re.Success)
        {
            minimum = 0;
            maximum = 0;

            // Try getting the lower bound
            try
            {
                minimum = int.Parse(re.Groups[1].Value);
            }
            catch (System.Exception)
            {
                minimum = 0;
            }

            // Try getting the upper bound
            try
            {
                maximum = int.Parse(re.Groups[2].Value);
            }
            catch (System.Exception)
            {
                maximum = 0;
            }

            // A missing or zero upper bound means no limit. Next excludes the upper bound, so
            // bounds 1 and 7 give 1 to 6. A lower bound above the upper makes Next throw
            // ArgumentOutOfRangeException, which is not caught here.
            if (maximum == 0)
            {
                maximum = int.MaxValue;
            }

            // Get a random number in the interval
            int number = RandomSource.Next(minimum, maximum);
            nplacement = number.ToString();

            // Replace the match with the number
            parts = parts.Remove(re.Index, re.Length);
            parts = parts.Insert(re.Index, nplacement);
            // Set for the next cycle
            re = ope.Match(parts);
        }

        // Media tag tokens
        parts = parts.Replace(ResourceStrings.GetString(-959910089), item.Comment());
        // Zero numeric values give empty text, not "0".
        parts = parts.Replace(ResourceStrings.GetString(-959910128), item.DiscNumber() == 0 ? string.Empty : item.DiscNumber().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959910141), item.Year() == 0 ? string.Empty : item.Year().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959910036), item.Bpm() == 0 ? string.Empty : item.Bpm().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959910068), item.DiscCount() == 0 ? string.Empty : item.DiscCount().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959909974), item.Copyright());
        parts = parts.Replace(ResourceStrings.GetString(-959910015), item.DurationText().Replace(ResourceStrings.GetString(-959938300), ResourceStrings.GetString(-959935080)));
        parts = parts.Replace(ResourceStrings.GetString(-959909914), item.SampleRate() == 0 ? string.Empty : item.SampleRate().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959909901), item.Bitrate() == 0 ? string.Empty : item.Bitrate().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959909937), item.Channels() == 0 ? string.Empty : item.Channels().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959909926), item.Rating() == 0 ? string.Empty : item.Rating().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959910860), item.PlayCount() == 0 ? string.Empty : item.PlayCount().ToString());
        // GetUpperBound(0) >= 0 means the array is not empty, and only its first element is used.
        // The same holds for Performers below.
        parts = parts.Replace(ResourceStrings.GetString(-959910887), item.Composers().GetUpperBound(0) >= 0 ? item.Composers()[0] : string.Empty);
        parts = parts.Replace(ResourceStrings.GetString(-959910794), item.Grouping());
        parts = parts.Replace(ResourceStrings.GetString(-959910844), item.Conductor());
        parts = parts.Replace(ResourceStrings.GetString(-959910751), item.Performers().GetUpperBound(0) >= 0 ? item.Performers()[0] : string.Empty);
        parts = parts.Replace(ResourceStrings.GetString(-959910721), item.Lyrics());
        // The value is padded to two digits: 7 becomes "07", 123 stays "123".
        parts = parts.Replace(ResourceStrings.GetString(-959910900), item.Popularity() == 0 ? string.Empty : PadLeftTo(item.Popularity().ToString(), 2));
        parts = parts.Replace(ResourceStrings.GetString(-959910830), item.Priority() == 0 ? string.Empty : item.Priority().ToString());

        // Lookup result tokens
        service = new SearchService();
        parts = parts.Replace(ResourceStrings.GetString(-959910773), info != null ? info.GetAuthor() : string.Empty);
        parts = parts.Replace(ResourceStrings.GetString(-959910683), info != null ? info.GetPublisher() : string.Empty);
        parts = parts.Replace(ResourceStrings.GetString(-959910607), info == null || info.GetPages() == 0 ? string.Empty : info.GetPages().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959910645), info == null || info.GetYear() == 0 ? string.Empty : info.GetYear().ToString());
        parts = parts.Replace(ResourceStrings.GetString(-959910558), info != null ? service.DescribeFormat(info.GetFormat()) : string.Empty);
        parts = parts.Replace(ResourceStrings.GetString(-959910535), info != null ? service.DescribeAvailability(info.GetAvailability()) : string.Empty);
        parts = parts.Replace(ResourceStrings.GetString(-959910619), info == null || info.GetRank() == 0 ? string.Empty : info.GetRank().ToString());
        // Editions are indexed by lineNumber, so the Nth item gets the Nth edition. A lineNumber
        // of -1 or one past the list gives empty text.
        parts = parts.Replace(ResourceStrings.GetString(-959910672), info != null && lineNumber != -1 && lineNumber < info.GetEditions().Count ? ((Edition)info.GetEditions()[lineNumber]).GetName() : string.Empty);
        parts = parts.Replace(ResourceStrings.GetString(-959910573), info != null && lineNumber != -1 && lineNumber < info.GetEditions().Count ? ((Edition)info.GetEditions()[lineNumber]).GetDate().Replace(ResourceStrings.GetString(-959938300), ResourceStrings.GetString(-959935080)) : string.Empty);
        // The edition number is padded to two digits, so 3 becomes "03".
        parts = parts.Replace(ResourceStrings.GetString(-959910709), info != null && lineNumber != -1 && lineNumber < info.GetEditions().Count ? PadLeftTo(((Edition)info.GetEditions()[lineNumber]).GetNumber().ToString(), 2) : string.Empty);
        service = null;

        // Return the parts that have been built
        return parts;
    }

    /// <summary>
    /// Replaces the slice and split tokens of a pattern, then all other tokens
    /// </summary>
    /// <param name="source">Pattern to process</param>
    /// <param name="item">Item whose values are used</param>
    /// <param name="info">Lookup result whose values are used</param>
    /// <param name="lineNumber">Position of the item in the list</param>
    /// <param name="context">Application context</param>
    /// <returns>Returns the pattern with its tokens replaced</returns>
    public static string ExpandSliceTokens(string source, AudioFile item, SearchResult info, int lineNumber, AppContext context)
    {
        // The string being built
        string parts = source;
        // Value of the current match
        string nplacement = string.Empty;
        // Text of the current split match
        string ps = string.Empty;
        // Parts of the split text
        string[] op = null;
        // First position of the slice
        int ty = 0;
        // Index of the split part
        int rt = 0;
        // Last position of the slice
        int der = 0;
        // Start and length of the slice
        int cr = 0;
        int se = 0;
        int dr = 0;

        // Regular expression for the slice tokens
        System.Text.RegularExpressions.Regex pt = null;
        // Match value for each regular expression
        System.Text.RegularExpressions.Match rk = null;

        // Slices are expanded before splits, and both before the remaining tokens. The text inside
        // each slice is expanded first, so its positions count characters of the final values.
        pt = new System.Text.RegularExpressions.Regex(ResourceStrings.GetString(-959938292));
        rk = pt.Match(parts);

        // While there are matches, continue operation...
        while (rk.Success)
        {
            // Try getting the first integer
            try
            {
                ty = int.Parse(rk.Groups[1].Value);
            }
            catch (System.Exception)
            {
                // Empty [default]
                ty = 0;
            }

            // Make certain that the first integer is not zero
            if (ty == 0)
            {
                // Positions are 1-based, and 0 or unparsable text means position 1. Negative
                // positions count from the end, so -1 is the last character.
                ty = 1;
            }

            // Try getting the last integer
            try
            {
                der = int.Parse(rk.Groups[2].Value);
            }
            catch (System.Exception)
            {
                // Empty [default]
                der = 0;
            }

            // Make certain that the last integer is not zero
            if (der == 0)
            {
                der = 1;
            }

            // Get the text to slice
            nplacement = rk.Groups[3].Value;

            if (nplacement.Length != 0)
            {
                nplacement = TrimDelimiters(nplacement);
            }
            else
            {
                // Empty [default]
                nplacement = string.Empty;
            }

            // Replace the tokens within the text
            nplacement = ReplaceTokens(nplacement, item, info, lineNumber, context);

            // Positive positions count from the start
            if (ty > 0)
            {
                cr = ty - 1;
            }
            else
            {
                // Negative positions count from the end
                cr = nplacement.Length - System.Math.Abs(ty);
                if (cr < 0) cr = 0;
            }

            if (der > 0)
            {
                se = der - 1;
            }
            else
            {
                se = nplacement.Length - System.Math.Abs(der);
                if (se < 0) se = 0;
            }

            // Make certain that the last position is not before the first position
            if (se < cr)
            {
                // Reversed positions are swapped, so 5..2 slices the same as 2..5.
                dr = cr;
                cr = se;
                se = dr;
            }

            // Turn the last position into a length
            se++;
            // The end index becomes a length. Example: "Abcdef" with 2 and -2 gives start 1 and
            // end 4, so length 4 and "bcde".
            se -= cr;

            // Keep the slice within the text
            if (cr + se > nplacement.Length)
            {
                // A start past the end leaves a negative length. Substring then throws and the
                // slice becomes empty.
                se = nplacement.Length - cr;
            }

            try
            {
                // Make certain that we are not having an empty string value and that the length is not zero
                if (nplacement.Length != 0 && se != 0)
                {
                    nplacement = nplacement.Substring(cr, se);
                }
            }
            catch (System.Exception)
            {
                // Empty [default]
                nplacement = string.Empty;
            }

            // Replace the match with the slice
            parts = parts.Remove(rk.Index, rk.Length);
            parts = parts.Insert(rk.Index, nplacement);
            // Set for the next cycle
            rk = pt.Match(parts);
        }

        // Regular expression for the split tokens
        pt = new System.Text.RegularExpressions.Regex(ResourceStrings.GetString(-959938210));
        rk = pt.Match(parts);

        while (rk.Success)
        {
            // Get the separator
            nplacement = rk.Groups[1].Value;

            if (nplacement.Length != 0)
            {
                nplacement = TrimDelimiters(nplacement);
            }
            else
            {
                // Make the value default empty
                nplacement = string.Empty;
            }

            // Try getting the index of the part
            try
            {
                rt = int.Parse(rk.Groups[2].Value);
            }
            catch (System.Exception)
            {
                // Empty [default]
                rt = 0;
            }

            // The index is 1-based. A zero, negative or unparsable index, an empty separator or
            // empty text skips the split. The raw text then stays in place and is expanded by the
            // final pass.
            if (rt < 0) rt = 0;

            // Get the text to split
            ps = rk.Groups[3].Value;

            if (ps.Length != 0)
            {
                ps = TrimDelimiters(ps);
            }
            else
            {
                // Empty [default]
                ps = string.Empty;
            }

            try
            {
                // Make certain that there is a text, a separator and an index
                if (ps.Length != 0 && nplacement.Length != 0 && rt != 0)
                {
                    // Replace the tokens within the text
                    ps = ReplaceTokens(ps, item, info, lineNumber, context);

                    // Split the text by the separator
                    op = ps.Split(new string[] { nplacement }, System.StringSplitOptions.None);

                    // Make sure the part exists
                    if (op != null && op.GetUpperBound(0) >= rt - 1)
                    {
                        // Example: separator "-", index 2 and text "a-b-c" give "b"; index 4 gives
                        // empty text.
                        ps = op[rt - 1];
                    }
                    else
                    {
                        // Empty [default]
                        ps = string.Empty;
                    }
                }
            }
            catch (System.Exception)
            {
                // Empty [default]
                ps = string.Empty;
            }

            // Replace the match with the part
            parts = parts.Remove(rk.Index, rk.Length);
            parts = parts.Insert(rk.Index, ps);
            // Set for the next cycle
            rk = pt.Match(parts);
        }

        // Replace the remaining tokens
        parts = ReplaceTokens(parts, item, info, lineNumber, context);

        return parts;
    }

    /// <summary>
    /// Loads the image and media details of an item
    /// </summary>
    /// <param name="context">Application context</param>
    /// <param name="item">Item to fill</param>
    public static void LoadMediaInfo(AppContext context, AudioFile item)
    {
        System.Drawing.Bitmap bmp = null;
        TAO.File tagFile = null;

        // This is set even when item is null, before any file access.
        context.RetryPending = true;

        if (item == null) return;

        string file = item.FullPath();

        FileInfo efi = new FileInfo(file);

        if (item.Status() != ItemType.Folder)
        {
            // TrackNumber receives the number of files and TrackCount the number of
            // subdirectories. For a file these are counted in its containing directory, and for a
            // folder in the folder itself. These calls are outside any try, so an unreadable
            // directory throws out of this method.
            item.TrackNumber(Directory.GetFiles(item.Directory()).GetUpperBound(0) + 1);
            item.TrackCount(Directory.GetDirectories(item.Directory()).GetUpperBound(0) + 1);
        }
        else
        {
            item.TrackNumber(Directory.GetFiles(file).GetUpperBound(0) + 1);
            item.TrackCount(Directory.GetDirectories(file).GetUpperBound(0) + 1);
        }

        // A file that cannot be opened as a bitmap throws here and keeps its status. That lets the
        // TagLib step below examine it.
        try
        {
            // Create a bitmap with the path of the given file
            bmp = new System.Drawing.Bitmap(file);

            // From here the image values reuse tag members. DiscNumber holds the height and Year
            // the width. DiscCount and Bpm hold the horizontal and vertical resolution, truncated
            // to int. Genre holds the format name.
            item.Status(ItemType.Image);

            // Store the height of the image
            item.DiscNumber(bmp.Height);

            // Store the width of the image
            item.Year(bmp.Width);

            // Store the horizontal resolution
            item.DiscCount((int)bmp.HorizontalResolution);
            // Store the vertical resolution
            item.Bpm((int)bmp.VerticalResolution);

            if (bmp.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.MemoryBmp.Guid ||
                bmp.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Bmp.Guid)
            {
                item.Genre(ResourceStrings.GetString(-959938146));
            }
            else if (bmp.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Emf.Guid)
            {
                item.Genre(ResourceStrings.GetString(-959938076));
            }
            else if (bmp.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Exif.Guid)
            {
                item.Genre(ResourceStrings.GetString(-959938070));
            }
            else if (bmp.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Gif.Guid)
            {
                item.Genre(ResourceStrings.GetString(-959938049));
            }
            else if (bmp.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Icon.Guid)
            {
                item.Genre(ResourceStrings.GetString(-959938107));
            }
            else if (bmp.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Jpeg.Guid)
            {
                item.Genre(ResourceStrings.GetString(-959938395));
            }
            else if (bmp.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Png.Guid)
            {
                item.Genre(ResourceStrings.GetString(-959938102));
            }
            else if (bmp.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Tiff.Guid)
            {
                item.Genre(ResourceStrings.GetString(-959938096));
            }
            else if (bmp.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Wmf.Guid)
            {
                item.Genre(ResourceStrings.GetString(-959936987));
            }
            else
            {
                item.Genre(ResourceStrings.GetString(-959936981));
            }

            // Check first if the image is a jpeg image
            if (item.Genre().CompareTo(ResourceStrings.GetString(-959938395)) == 0)
            {
                // Read the image data
                item.Cover(new CoverArt(ref bmp, ResourceStrings.GetString(-959936963)));
            }
            else
            {
                item.Cover(null);
            }

            // Dispose the object
            bmp.Dispose();
            bmp = null;
        }
        catch (System.Exception)
        {
            if (bmp != null)
            {
                // Dispose the object
                bmp.Dispose();
                bmp = null;
            }
        }

        // Check if this may be a media file
        if (item.Status() == ItemType.File)
        {
            // Only items still of type File reach here, so folders and anything opened as a bitmap
            // are skipped. Any TagLib failure is swallowed, and fields set before the failure are
            // kept.
            try
            {
                tagFile = TAO.File.Create(file);

                // Check if the kind is a video file
                if ((tagFile.Properties.MediaTypes & TAO.MediaTypes.Video) == TAO.MediaTypes.Video)
                {
                    item.Status(ItemType.Video);
                }

                // Check if the kind is an audio file
                if ((tagFile.Properties.MediaTypes & TAO.MediaTypes.Audio) == TAO.MediaTypes.Audio &&
                    (tagFile.Properties.MediaTypes & TAO.MediaTypes.Video) != TAO.MediaTypes.Video)
                {
                    // A file with both audio and video streams stays Video, because audio is set
                    // only when the video flag is absent.
                    item.Status(ItemType.Audio);
                }

                if (item.Status() == ItemType.Video || item.Status() == ItemType.Audio)
                {
                    item.Copyright(tagFile.Properties.Description);
                    // Durations above int.MaxValue milliseconds, about 24.8 days, do not fit this
                    // cast.
                    item.DurationMs((int)tagFile.Properties.Duration.TotalMilliseconds);
                    // The AudioFile members are reused for other data here. SampleRate receives
                    // the video width, Bitrate the video height, Channels the audio bitrate,
                    // Rating the channel count and PlayCount the audio sample rate. The matching
                    // tokens in ReplaceTokens therefore emit these values.
                    item.SampleRate(tagFile.Properties.VideoWidth);
                    item.Bitrate(tagFile.Properties.VideoHeight);
                    item.Channels(tagFile.Properties.AudioBitrate);
                    item.Rating(tagFile.Properties.AudioChannels);
                    item.PlayCount(tagFile.Properties.AudioSampleRate);

                    // && binds tighter than ||, so audio always reaches the tag read, and video
                    // does only when GetModifyVideoMusicTags() is on.
                    if (item.Status() == ItemType.Audio || context.GetConfig().GetModifyVideoMusicTags() && item.Status() == ItemType.Video)
                    {
                        if (tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959937019)) == 0 ||
                            tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959937004)) == 0 ||
                            tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959936925)) == 0 ||
                            tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959936910)) == 0 ||
                            tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959936959)) == 0 ||
                            tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959936944)) == 0 ||
                            tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959936850)) == 0 ||
                            tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959936835)) == 0 ||
                            tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959936884)) == 0 ||
                            tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959936869)) == 0)
                        {
                            // IsArchive is set only for this one pairing of lower-cased extension
                            // and MIME type.
                            if (item.Extension().ToLower().CompareTo(ResourceStrings.GetString(-959936790)) == 0 && tagFile.MimeType.CompareTo(ResourceStrings.GetString(-959937019)) == 0)
                            {
                                item.IsArchive(true);
                            }

                            // Set the tag type
                            item.TagTypes(tagFile.TagTypesOnDisk);

                            // Set the album artists
                            item.Composers(tagFile.Tag.AlbumArtists != null && tagFile.Tag.AlbumArtists.GetUpperBound(0) != -1 ? tagFile.Tag.AlbumArtists : new string[] { string.Empty });

                            // Fall back to the artists
                            if (item.Composers()[0].Length == 0)
                            {
                                // This is used only when the first album artist is empty, and it
                                // turns a missing or empty array into one empty string just as the
                                // line above does. The later tag values also go to reused members:
                                // album to Grouping, title to Conductor, genres to Performers,
                                // comment to Lyrics, track to Popularity and year to Priority.
                                item.Composers(tagFile.Tag.Artists != null && tagFile.Tag.Artists.GetUpperBound(0) != -1 ? tagFile.Tag.Artists : new string[] { string.Empty });
                            }

                            // Set the album name
                            item.Grouping(tagFile.Tag.Album == null ? string.Empty : tagFile.Tag.Album);

                            // Set the title
                            item.Conductor(tagFile.Tag.Title == null ? string.Empty : tagFile.Tag.Title);

                            // Set the genre
                            item.Performers(tagFile.Tag.Genres != null && tagFile.Tag.Genres.GetUpperBound(0) != -1 ? tagFile.Tag.Genres : new string[] { string.Empty });

                            // Set the comment
                            item.Lyrics(tagFile.Tag.Comment == null ? string.Empty : tagFile.Tag.Comment);

                            // Set the track
                            item.Popularity((int)tagFile.Tag.Track);

                            // Set the year
                            item.Priority((int)tagFile.Tag.Year);

                            // Set the flag that the meta information was read
                            item.IsTemporary(true);
                        }
                    }
                }

                // Release the tag file
                tagFile = null;
            }
            catch (System.Exception)
            {
            }
        }

        // Set the flag that the loading has been done
        item.IsReadOnly(true);
    }

    /// <summary>
    /// Concatenates an array of characters into a string
    /// </summary>
    /// <param name="c">Array of characters</param>
    /// <returns>Returns a concatenated string</returns>
    public static string FromCharArray(char[] c)
    {
        // A null array throws at c.Length.
        StringBuilder sb = new StringBuilder(c.Length);
        sb.Append(c);
        return sb.ToString();
    }

    /// <summary>
    /// A zero-based index maps to column letters: 0 gives "A", 25 gives "Z", 26 gives "AA" and 27
    /// gives "AB". A negative value uses its magnitude with the prefix, so -1 gives the prefix plus
    /// "B". int.MinValue makes Math.Abs throw OverflowException.
    /// </summary>
    public static string ToColumnLetters(int i)
    {
        string columnString = "";
        int dividend = i;
        int modulo;
        bool isNegative = (i < 0);

        if (isNegative)
        {
            dividend = System.Math.Abs(dividend);
        }

        dividend++;

        while (dividend > 0)
        {
            modulo = (dividend - 1) % 26;
            columnString = Convert.ToChar(65 + modulo).ToString() + columnString;
            dividend = ((dividend - modulo) / 26);
        }

        if (isNegative)
        {
            columnString = ResourceStrings.GetString(-959935080) + columnString;
        }

        return columnString;
    }

    /// <summary>
    /// This returns true when neither neighbour of the range is a letter or digit, and the ends of
    /// the text count as boundaries. start + length must not exceed the length. Example: in "a
    /// cat," start 2 and length 3 give true; in "cats" start 0 and length 3 give false.
    /// </summary>
    public static bool IsWholeWordAt(string str, int start, int length)
    {
        if (start != 0)
            if (Char.IsLetterOrDigit(str[start - 1]))
                return false;
        if (start + length == str.Length)
            return true;
        return !(Char.IsLetterOrDigit(str[start + length]));
    }

    public static string ToByteHex(string text)
    {
        StringBuilder sb = new StringBuilder();

        for (int i = 0; i < text.Length; i++)
        {
            // The byte cast keeps only the low 8 bits, so characters above U+00FF lose their high
            // byte.
            sb.AppendFormat(ResourceStrings.GetString(-959936784), (byte)text[i]);
        }

        return sb.ToString();
    }

    public static string ToRegexPattern(string text)
    {
        // The replacements run on the escaped text, so their search strings must be in escaped
        // form.
        return ResourceStrings.GetString(-959936830) + Regex.Escape(text).Replace(ResourceStrings.GetString(-959936822), ResourceStrings.GetString(-959936815)).Replace(ResourceStrings.GetString(-959936808), ResourceStrings.GetString(-959907158)) + ResourceStrings.GetString(-959936721);
    }

    public static string MediaKindName(ItemType kind)
    {
        string result = string.Empty;

        switch (kind)
        {
            case ItemType.Folder:
                result = ResourceStrings.GetString(-959936708);
                break;

            case ItemType.Image:
                result = ResourceStrings.GetString(-959936753);
                break;

            case ItemType.Audio:
                result = ResourceStrings.GetString(-959936738);
                break;

            case ItemType.Video:
                result = ResourceStrings.GetString(-959936659);
                break;

            // ItemType.File and any other value get the default name.
            default:
                result = ResourceStrings.GetString(-959936713);
                break;
        }

        return result;
    }
}

// The enums shared by the actions, the file list and the editors. Values that are stored as
// numbers (INI settings, serialized lines) keep their order.
public static partial class CommonTypes
{
    // What an action's Apply reports for one entry.
    public enum ApplyResult { Unchanged, Changed, Failed }

    // The kind of each action type.
    public enum EntryKind { None, NewName, AddText, Attributes, Extension, Numbering, RemoveCharacters, Truncate, Substring, ReplaceCharacters, RemoveTag, TAG_UPDATE, InsertText, TAG_CAPITALIZE, Folder, RegexReplace, Replace, WordSplit, Filter, TagMapping, InsertLine, FileLine, Trim, DeleteRange }

    // The kind of a file list entry.
    public enum ItemType { File, Folder, Image, Audio, Video }

    // The sort modes of the file list.
    public enum SortMode { Name, Type, NewName, ListedName, ListedNewName }

    // The side a position counts from, or the side that is kept.
    public enum TrimSide { Left, Right }

    // Which ends of the name whitespace is trimmed from.
    public enum TrimMode { Start, End, Both }

    // The part of an entry that an action works on.
    public enum TextFormat { FileName, FileExtension, FullName, ARTIST, ALBUM, TITLE }

    // The capitalization modes.
    public enum bf { FIRST_WORD, WORD, SENTENCE, ALL_CAPS, NO_CAPS, FULL_SWITCH, RANDOM, ROMAN_NUMERALS_SINGLE, CHARS_AFTER }

    // How the counter of a numbering is written.
    public enum NumberingStyle { Numeric, Alphabetic }

    // How the counter of a numbering is padded.
    public enum PaddingMode { None, Fixed, Auto }

    // How a new value joins the current one.
    public enum GroupMode { Append, Replace, Pattern, Text }

    // How a folder filter matches the path.
    public enum MatchMode { PathSubDir, SubDir, FullPath }

    // How a selection in a path editor is extended.
    public enum SeparatorType { ToBegin, ToEnd, ToAll, ToBeginIn, ToEndIn, ToAllIn }
}
