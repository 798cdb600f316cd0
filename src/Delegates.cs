/// <summary>
/// Event handler signatures delivering file or text event data to subscribers.
/// </summary>
public delegate void FileEventHandler(object sender, FileEventArgs e);

public delegate void TextChangedHandler(object sender, TextEventArgs e);
