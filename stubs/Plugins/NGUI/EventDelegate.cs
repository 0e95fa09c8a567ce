// Stand-in for NGUI's EventDelegate: a callback kept in a widget's event list and run when the widget fires the event.
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback _callback;

    public EventDelegate(Callback call)
    {
        _callback = call;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        var del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    public static void Execute(List<EventDelegate> list)
    {
        foreach (var del in list.ToArray())
            del._callback();
    }
}
