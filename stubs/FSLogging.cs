// Stand-in for the maker's FSLogging library, which can't be had: the members AboutUI calls,
// writing each error with its component's and subcomponent's names to standard error.
using System;
using System.Diagnostics.Tracing;

namespace FSLogging
{
    public class LogComponent : EventSource
    {
    }

    public class LogSubcomponent
    {
        public LogSubcomponent(LogComponent component, int id, string name)
        {
            Component = component;
            Name = name;
        }

        internal LogComponent Component { get; }
        internal string Name { get; }
    }

    public static class Logging
    {
        public static void FSLogError(LogSubcomponent subcomponent, string message)
        {
            Console.Error.WriteLine($"{subcomponent.Component.Name}/{subcomponent.Name}: {message}");
        }
    }
}
