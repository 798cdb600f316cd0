using System;
using System.Windows.Forms;

/// <summary>
/// Editor of DeleteRangeAction: the first and last character deleted, each counted from the left
/// or from the right.
/// </summary>
public sealed class RangeEditor : EditorControl
{
    public RangeEditor(DeleteRangeAction action, AppContext context, ListView listView)
        : base(action, context, listView, new string[] { "From:", "To:" }, "From the right", new Func<int>[] { action.StartIndex, action.EndIndex }, new Action<int>[] { action.StartIndex, action.EndIndex }, new Func<CommonTypes.TrimSide>[] { action.StartMode, action.EndMode }, new Action<CommonTypes.TrimSide>[] { action.StartMode, action.EndMode })
    {
    }
}
