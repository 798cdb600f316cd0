/*
 * Gives file types and folders positions in image lists, loading each icon through IconLoader only
 * the first time its key is seen and remembering that position in a hashtable. In single-list mode
 * one icon of the chosen kind goes into one list. In paired mode a large and a small icon are
 * added together, so one index addresses both lists. Files are keyed by upper-cased extension,
 * except names ending in aac, mp3, mp4 or m4a, which are keyed by the whole name, and all folders
 * share one key.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

#region public sealed class IconCache
public sealed class IconCache
{// IconCache
    #region Members
    IconLoader.IconKind _size;
    bool _double;
    /// <summary>
    /// Maps an upper-cased key to the position its icon was given in the lists.
    /// </summary>
    Hashtable _icons = new Hashtable();
    /// <summary>
    /// Position 0 is the list new indexes are counted from; position 1 exists only in paired mode.
    /// </summary>
    ArrayList _lists = new ArrayList();
    #endregion

    #region Constructors
    public IconCache(ImageList additionalIcons, IconLoader.IconKind size)
    {// IconCache
        _lists.Add(additionalIcons);
        _size = size;
    }// IconCache
    /// <summary>
    /// Paired mode leaves _size unset, because each list always gets a fixed kind.
    /// </summary>
    public IconCache(ImageList additionalIcons, ImageList standardIcons)
    {// IconCache
        _lists.Add(additionalIcons);
        _lists.Add(standardIcons);
        _double = true;
    }// IconCache
    #endregion

    #region Private Methods
    void _add(string type, int index)
    {// _add
        _icons.Add(type, index);
    }// _add
    #endregion

    #region Public Methods
    public int GetFileIndex(string fileName)
    {// GetFileIndex
        // Validation.
        if(File.Exists(fileName) == false)
            throw new FileNotFoundException(@"The file system entry does not exist.");

        // Declarations
        string type = string.Empty;
        string[] components;
        int index;

        // Make the type.
        if((fileName.EndsWith("aac")) || (fileName.EndsWith("mp3")) || (fileName.EndsWith("mp4")) || (fileName.EndsWith("m4a")))
            type = fileName;
        else
        {
            // Taking the last dot-separated part makes "a.tar.gz" key as "gz"; a name with no dot
            // keys as the whole name.
            components = fileName.Split('.');
            type = (String)components.GetValue(components.GetUpperBound(0));
        }

        // Has this type been added?
        if(_icons.ContainsKey(type.ToUpper()))
            return (int)_icons[type.ToUpper()];
        else
        {
            // Assign.
            index = ((ImageList)_lists[0]).Images.Count;
            // The index is read from list 0 before adding, and adding one image to each list keeps
            // both counts equal, so the index is valid in the second list too.
            if(_double)
            {
                ((ImageList)_lists[0]).Images.Add(IconLoader.LoadFileIcon(fileName, IconLoader.IconKind.Large, false));
                ((ImageList)_lists[1]).Images.Add(IconLoader.LoadFileIcon(fileName, IconLoader.IconKind.Small, false));
            }
            else
                ((ImageList)_lists[0]).Images.Add(IconLoader.LoadFileIcon(fileName, _size, false));
            // Upper-casing lets "a.TXT" and "b.txt" share one icon.
            _add(type.ToUpper(), index);

            // Return the index.
            return index;
        }
    }// GetFileIndex
    public int GetFolderIndex(string directory)
    {// GetFolderIndex
        // Validation.
        if(Directory.Exists(directory) == false)
            throw new FileNotFoundException(@"The directory does not exist.");

        // Has this type been added?
        if(_icons.ContainsKey(@"\"))
            return (int)_icons[@"\"];
        else
        {
            // Assign.
            int index = ((ImageList)_lists[0]).Images.Count;
            if(_double)
            {
                ((ImageList)_lists[0]).Images.Add(IconLoader.LoadShellIcon(IconLoader.IconKind.Large, IconLoader.IconSize.Open));
                ((ImageList)_lists[1]).Images.Add(IconLoader.LoadShellIcon(IconLoader.IconKind.Small, IconLoader.IconSize.Open));
            }
            else
                ((ImageList)_lists[0]).Images.Add(IconLoader.LoadShellIcon(_size, IconLoader.IconSize.Open));
            _add(@"\", index);

            // Return the index.
            return index;
        }
    }// GetFolderIndex
    /// <summary>
    /// The lists and the hashtable are cleared together, because stored indexes are list positions
    /// and would point at missing images otherwise.
    /// </summary>
    public void Reset()
    {// Reset
        // Clear the lists.
        foreach(ImageList list in _lists)
            list.Images.Clear();

        // Clear the dictionary.
        _icons.Clear();
    }// Reset
    #endregion
}// IconCache
#endregion
