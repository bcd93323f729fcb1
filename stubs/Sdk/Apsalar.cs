// Stand-in for the Apsalar analytics SDK (a remote analytics service): each event and its arguments are recorded
// in memory, where the host can read them, and printed. Nothing is sent anywhere.
using System.Collections.Generic;
using System.Linq;

public static class Apsalar
{
    public sealed class Event
    {
        public readonly string name;
        public readonly object[] args;
        public Event(string name, object[] args) { this.name = name; this.args = args; }
    }

    public static readonly List<Event> Events = new List<Event>();

    static void Record(string name, object[] args)
    {
        Events.Add(new Event(name, args));
        System.Console.WriteLine("Apsalar event: " + name + (args.Length > 0 ? " " + string.Join(", ", args) : ""));
    }

    public static void SendEvent(string name) { Record(name, new object[0]); }
    public static void SendEvent(string name, params object[] args) { Record(name, args); }
    public static void SendEvent(IDictionary<string, object> args, string name)
    {
        Record(name, args.SelectMany(p => new[] { p.Key, p.Value }).ToArray());
    }
}
