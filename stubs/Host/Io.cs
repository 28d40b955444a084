// Stand-in for the CAD host (nanoCAD's managed API): the seam between the host stand-in and whatever plays the
// host's command line (the host runner in stubs/HostRunner, or a test). Not part of the real API.
using System;

namespace HostStub
{
    public static class Io
    {
        /// <summary>Editor messages and alerts.</summary>
        public static Action<string> Out = Console.WriteLine;
        /// <summary>The next line typed at the command line, for editor prompts; null when input has ended.</summary>
        public static Func<string> ReadLine = Console.ReadLine;
        /// <summary>Text sent with SendStringToExecute: the runner runs it next.</summary>
        public static Action<string> Execute = s => Out("[execute] " + s.TrimEnd('\n'));
    }
}
