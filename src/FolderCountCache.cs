/*
 * Caches a two-int entry for each folder path, or for one shared key when byFolder is false. Slot
 * 0 holds a position and slot 1 a file count. GetFileCount fills a missing entry on first request
 * with position -1 and a counted or supplied total. AddEntry and UpdateEntry store a position and
 * count given by the caller, using the same key rule.
 */
using System.Collections;
using System.IO;

public sealed class FolderCountCache
{
    /// <summary>
    /// Maps each key to an int[2]. Callers get the stored array itself, so writing to it changes
    /// the cached entry.
    /// </summary>
    public System.Collections.Hashtable Entries = new System.Collections.Hashtable();

    //Thread safeness fails here: get & set are not treadsafe
    public int[] GetFileCount(string path, bool byFolder, AudioFile file, int total)
    {
        string key = path;
        if (!byFolder)
        {
            key = ResourceStrings.wk(-959951651);
        }
        if (!this.Entries.ContainsKey(key))
        {
            // Stays -1 when listing the directory throws.
            int count = -1;
            string filePath = file.FullPath();
            if (byFolder)
            {
                try
                {
                    if (file.Status() != CommonTypes.ItemType.Folder)
                    {
                        // GetUpperBound(0)+1 is the array length: three files give bound 2 and
                        // count 3, and an empty folder gives bound -1 and count 0. An item that is
                        // not a folder counts the files in its containing directory.
                        count = Directory.GetFiles(file.Directory()).GetUpperBound(0) + 1;
                    }
                    else
                    {
                        count = Directory.GetFiles(filePath).GetUpperBound(0) + 1;
                    }
                }
                catch
                {
                }
            }
            else
            {
                count = total;
            }
            System.Collections.Hashtable table = this.Entries;
            string entryKey = key; 
            int[] entry = new int[] {-1, count};
            table.Add(entryKey, (object) entry);
        }
        return (int[])this.Entries[key];
    }

    public void AddEntry(string path, bool byFolder, int count, int position)
    {
        string key = path;
        if (!byFolder)
        {
            key = ResourceStrings.wk(-959951651);
        }
        var entry = new int[2];
        entry[0] = position;
        entry[1] = count;
        // Add throws if the key already exists, whereas UpdateEntry's indexer replaces the entry.
        this.Entries.Add(key, entry);
    }

    public void UpdateEntry(string path, bool byFolder, int count, int position)
    {
        string key = path;
        if (!byFolder)
        {
            key = ResourceStrings.wk(-959951651);
        }
        var entry = new int[2];
        entry[0] = position;
        entry[1] = count;
        this.Entries[key] = entry;
    }
}
