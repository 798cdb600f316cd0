/*
 * A ListView that only turns on double buffering when constructed.
 */
using System.Windows.Forms;

public sealed class DoubleBufferedListView: ListView
{
    public DoubleBufferedListView()
    {
        DoubleBuffered = true;
    }
}
