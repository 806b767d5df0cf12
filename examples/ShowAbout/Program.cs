// Does the host's part: JAWS loads AboutUI and calls ShowAboutWindow; this program does the same.
// Usage: ShowAbout <about.json> <account.json>
using System;
using System.IO;
using JAWS.AboutUI;

namespace ShowAbout
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string aboutInfo = File.ReadAllText(args[0]);
            string accountInfo = File.ReadAllText(args[1]);
            var interop = new Interop();
            // The second callback passes the account file back through the same interop object, so
            // the window can show a signed-in account; the window's result becomes the exit code.
            return interop.ShowAboutWindow(IntPtr.Zero, aboutInfo,
                () => Console.WriteLine("Special Update Code clicked"),
                () => interop.NotifyUserSignedIn(accountInfo),
                () => Console.WriteLine("View Acknowledgements clicked"),
                () => Console.WriteLine("Manage License clicked"),
                () => Console.WriteLine("Manage Account clicked"));
        }
    }
}
