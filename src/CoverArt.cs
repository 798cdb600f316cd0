using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;

/// <summary>
/// The metadata values of an image, read once so they outlive the bitmap. Each value is kept under
/// its name from TagNameTable, or under its id written through the given format when the table
/// has no name for it; text values (type 2) as strings, all others as their raw bytes.
/// </summary>
public sealed class CoverArt
{
    private Hashtable tags = new Hashtable();

    public CoverArt(ref Bitmap image, string unknownNameFormat)
    {
        TagNameTable names = new TagNameTable();

        foreach (PropertyItem item in image.PropertyItems)
        {
            object value = item.Value;
            if (item.Type == 2 && item.Value != null)
            {
                value = System.Text.Encoding.ASCII.GetString(item.Value);
            }
            if (names.ContainsKey(item.Id))
            {
                tags[names[item.Id]] = value;
            }
            else
            {
                tags[string.Format(unknownNameFormat, item.Id)] = value;
            }
        }
    }

    /// <summary>
    /// Returns the value kept under the name, or null when the image has none.
    /// </summary>
    public object GetTag(string name)
    {
        return tags[name];
    }
}
