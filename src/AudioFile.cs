/*
 * Holds the metadata of one audio file behind same-named getter and setter method pairs: its path
 * split into directory, base name and extension, plus file-system flags and dates, tag fields and
 * stream properties. DisplayName joins base name and extension, and FullPath puts the directory in
 * front of it. The directory setter keeps exactly one trailing backslash, so that concatenation
 * gives a well-formed path. SetFromFile and TrySetFromPath fill the path parts from a path string,
 * and the duration helpers derive seconds and text from the millisecond value.
 */
using System;
using System.IO;
public sealed class AudioFile
{
	/// <summary>
	/// Reassigns every value through its setter, so the base name and extension pass through
	/// RemoveStripTokens just as later assignments do. The three timestamps take the local time at
	/// construction.
	/// </summary>
	public AudioFile()
	{
		BaseName(string.Empty);
		Directory(string.Empty);
		Extension(string.Empty);
		Status(default(CommonTypes.ItemType));
		IsProtected(false);
		AlbumArtist(string.Empty);
		IsArchive(false);
		IsTemporary(false);
		IsReadOnly(false);
		Created(DateTime.Now);
		Modified(DateTime.Now);
		Accessed(DateTime.Now);
		Title(string.Empty);
		Album(string.Empty);
		TrackNumber(0);
		TrackCount(0);
		Genre(string.Empty);
		FileSize(0L);
		Attributes(FileAttributes.Normal);
		Comment(string.Empty);
		Year(0);
		DiscNumber(0);
		DiscCount(0);
		Bpm(0);
		Cover(null);
		Copyright(string.Empty);
		DurationMs(0);
		SampleRate(0);
		Bitrate(0);
		Channels(0);
		Rating(0);
		PlayCount(0);
		TagTypes(TagLib.TagTypes.None);
		Popularity(0);
		Priority(0);
		Lyrics(string.Empty);
		// Performers and composers start as a one-element array holding an empty string, not as an
		// empty array, so callers see a Length of 1 by default.
		string[] array = new string[1];
		array[0] = string.Empty;
		Performers(array);
		string[] array2 = new string[1];
		array2[0] = string.Empty;
		Composers(array2);
		Grouping(string.Empty);
		Conductor(string.Empty);
		SortIndex(-1);
	}
	/// <summary>
	/// MemberwiseClone copies fields shallowly. Strings are immutable, so sharing them does no
	/// harm, but the Performers and Composers arrays and the CoverArt object are shared between
	/// both copies. Changing an array element in one copy shows in the other.
	/// </summary>
	public AudioFile Clone()
	{
		return (AudioFile)MemberwiseClone();
	}
	/// <summary>
	/// Adds the dot only when an extension is set: base "song" with extension "mp3" gives
	/// "song.mp3", and with an empty extension the result is just "song".
	/// </summary>
	public string DisplayName()
	{
		if (Extension().Length != 0)
		{
			return BaseName() + "." + Extension();
		}
		return BaseName();
	}
	/// <summary>
	/// Relies on Directory() already ending in a backslash when non-empty: directory "C:\Music",
	/// base "song" and extension "mp3" give "C:\Music\song.mp3". With no directory the result is
	/// just the display name.
	/// </summary>
	public string FullPath()
	{
		return Directory() + DisplayName();
	}
	/// <summary>
	/// Sets only the base name and extension, and the directory keeps its prior value.
	/// Path.GetExtension returns only the last extension with its dot, and the Replace strips the
	/// dot: "a.tar.gz" gives base "a.tar" and extension "gz".
	/// </summary>
	public void SetFromFile(string text)
	{
		BaseName(Path.GetFileNameWithoutExtension(text));
		Extension(Path.GetExtension(text).Replace(".", string.Empty));
	}
	/// <summary>
	/// Works like SetFromFile but also sets the directory. Each of the three steps has its own try,
	/// so an exception in one is swallowed and the remaining steps still run.
	/// </summary>
	public void TrySetFromPath(string text)
	{
		try
		{
			BaseName(Path.GetFileNameWithoutExtension(text));
		}
		catch (Exception)
		{
		}
		try
		{
			Extension(Path.GetExtension(text).Replace(".", string.Empty));
		}
		catch (Exception)
		{
		}
		try
		{
			Directory(Path.GetDirectoryName(text));
		}
		catch (Exception)
		{
		}
	}
	/// <summary>
	/// Integer division truncates, so 1999 ms gives 1 second.
	/// </summary>
	public int DurationSeconds()
	{
		return DurationMs() / 1000;
	}
	/// <summary>
	/// Uses only the Minutes and Seconds components of the TimeSpan, so hours are dropped and
	/// seconds are not zero-padded. For example, 65000 ms gives "1:5", and 3725000 ms (1 h 2 min 5
	/// s) gives "2:5".
	/// </summary>
	public string DurationText()
	{
		TimeSpan value = new TimeSpan(0L);
		string result = string.Empty;
		value = value.Add(TimeSpan.FromMilliseconds((double)DurationMs()));
		result = string.Format("{0}:{1}", value.Minutes, value.Seconds);
		return result;
	}
	public string BaseName()
	{
		return this.baseName;
	}
	public void BaseName(string value)
	{
		this.baseName = CommonTypes.RemoveStripTokens(value);
	}
	public string Directory()
	{
		return this.directory;
	}
	/// <summary>
	/// Strips every trailing backslash and then appends exactly one, so "C:\Music\\" and "C:\Music"
	/// both become "C:\Music\". An empty value is stored as is, with no separator added.
	/// </summary>
	public void Directory(string value)
	{
		this.directory = value;
		if (this.directory.Length != 0)
		{
			while (this.directory.Length != 0 && this.directory[this.directory.Length - 1] == '\\')
			{
				this.directory = this.directory.Remove(this.directory.Length - 1);
			}
			this.directory += "\\";
		}
	}
	public string Extension()
	{
		return this.extension;
	}
	public void Extension(string value)
	{
		this.extension = CommonTypes.RemoveStripTokens(value);
	}
	public CommonTypes.ItemType Status()
	{
		return this.status;
	}
	public void Status(CommonTypes.ItemType value)
	{
		this.status = value;
	}
	public bool IsProtected()
	{
		return this.isProtected;
	}
	public void IsProtected(bool value)
	{
		this.isProtected = value;
	}
	public string AlbumArtist()
	{
		return this.albumArtist;
	}
	public void AlbumArtist(string value)
	{
		this.albumArtist = value;
	}
	public bool IsArchive()
	{
		return this.isArchive;
	}
	public void IsArchive(bool value)
	{
		this.isArchive = value;
	}
	public bool IsTemporary()
	{
		return this.isTemporary;
	}
	public void IsTemporary(bool value)
	{
		this.isTemporary = value;
	}
	public bool IsReadOnly()
	{
		return this.isReadOnly;
	}
	public void IsReadOnly(bool value)
	{
		this.isReadOnly = value;
	}
	public DateTime Created()
	{
		return this.created;
	}
	public void Created(DateTime value)
	{
		this.created = value;
	}
	public DateTime Modified()
	{
		return this.modified;
	}
	public void Modified(DateTime value)
	{
		this.modified = value;
	}
	public DateTime Accessed()
	{
		return this.accessed;
	}
	public void Accessed(DateTime value)
	{
		this.accessed = value;
	}
	public string Title()
	{
		return this.title;
	}
	public void Title(string value)
	{
		this.title = value;
	}
	public string Album()
	{
		return this.album;
	}
	public void Album(string value)
	{
		this.album = value;
	}
	public int TrackNumber()
	{
		return this.trackNumber;
	}
	public void TrackNumber(int value)
	{
		this.trackNumber = value;
	}
	public int TrackCount()
	{
		return this.trackCount;
	}
	public void TrackCount(int value)
	{
		this.trackCount = value;
	}
	public string Genre()
	{
		return this.genre;
	}
	public void Genre(string value)
	{
		this.genre = value;
	}
	public long FileSize()
	{
		return this.fileSize;
	}
	public void FileSize(long value)
	{
		this.fileSize = value;
	}
	public FileAttributes Attributes()
	{
		return this.attributes;
	}
	public void Attributes(FileAttributes value)
	{
		this.attributes = value;
	}
	public string Comment()
	{
		return this.comment;
	}
	public void Comment(string value)
	{
		this.comment = value;
	}
	public int Year()
	{
		return this.year;
	}
	public void Year(int value)
	{
		this.year = value;
	}
	public int DiscNumber()
	{
		return this.discNumber;
	}
	public void DiscNumber(int value)
	{
		this.discNumber = value;
	}
	public int DiscCount()
	{
		return this.discCount;
	}
	public void DiscCount(int value)
	{
		this.discCount = value;
	}
	public int Bpm()
	{
		return this.bpm;
	}
	public void Bpm(int value)
	{
		this.bpm = value;
	}
	public CoverArt Cover()
	{
		return this.cover;
	}
	public void Cover(CoverArt value)
	{
		this.cover = value;
	}
	public string Copyright()
	{
		return this.copyright;
	}
	public void Copyright(string value)
	{
		this.copyright = value;
	}
	public int DurationMs()
	{
		return this.durationMs;
	}
	public void DurationMs(int value)
	{
		this.durationMs = value;
	}
	public int SampleRate()
	{
		return this.sampleRate;
	}
	public void SampleRate(int value)
	{
		this.sampleRate = value;
	}
	public int Bitrate()
	{
		return this.bitrate;
	}
	public void Bitrate(int value)
	{
		this.bitrate = value;
	}
	public int Channels()
	{
		return this.channels;
	}
	public void Channels(int value)
	{
		this.channels = value;
	}
	public int Rating()
	{
		return this.rating;
	}
	public void Rating(int value)
	{
		this.rating = value;
	}
	public int PlayCount()
	{
		return this.playCount;
	}
	public void PlayCount(int value)
	{
		this.playCount = value;
	}
	public TagLib.TagTypes TagTypes()
	{
		return this.tagTypes;
	}
	public void TagTypes(TagLib.TagTypes value)
	{
		this.tagTypes = value;
	}
	public int Popularity()
	{
		return this.popularity;
	}
	public void Popularity(int value)
	{
		this.popularity = value;
	}
	public int Priority()
	{
		return this.priority;
	}
	public void Priority(int value)
	{
		this.priority = value;
	}
	public string Lyrics()
	{
		return this.lyrics;
	}
	public void Lyrics(string value)
	{
		this.lyrics = value;
	}
	public string[] Performers()
	{
		return this.performers;
	}
	public void Performers(string[] value)
	{
		this.performers = value;
	}
	public string[] Composers()
	{
		return this.composers;
	}
	public void Composers(string[] value)
	{
		this.composers = value;
	}
	public string Grouping()
	{
		return this.grouping;
	}
	public void Grouping(string value)
	{
		this.grouping = value;
	}
	public string Conductor()
	{
		return this.conductor;
	}
	public void Conductor(string value)
	{
		this.conductor = value;
	}
	public int SortIndex()
	{
		return this.sortIndex;
	}
	public void SortIndex(int value)
	{
		this.sortIndex = value;
	}
	private string baseName = string.Empty;
	private string directory = string.Empty;
	private string extension = string.Empty;
	private CommonTypes.ItemType status;
	private bool isProtected;
	private string albumArtist = string.Empty;
	private bool isArchive;
	private bool isTemporary;
	private bool isReadOnly;
	private DateTime created = DateTime.Now;
	private DateTime modified = DateTime.Now;
	private DateTime accessed = DateTime.Now;
	private string title = string.Empty;
	private string album = string.Empty;
	private int trackNumber;
	private int trackCount;
	private string genre = string.Empty;
	private long fileSize;
	private FileAttributes attributes = FileAttributes.Normal;
	private string comment = string.Empty;
	private int year;
	private int discNumber;
	private int discCount;
	private int bpm;
	private CoverArt cover;
	private string copyright = string.Empty;
	private int durationMs;
	private int sampleRate;
	private int bitrate;
	private int channels;
	private int rating;
	private int playCount;
	private TagLib.TagTypes tagTypes;
	private int popularity;
	private int priority;
	private string lyrics = string.Empty;
	private string[] performers = new string[]
	{
		string.Empty
	};
	private string[] composers = new string[]
	{
		string.Empty
	};
	private string grouping = string.Empty;
	private string conductor = string.Empty;
	private int sortIndex = -1;
}
