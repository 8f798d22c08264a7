// The stand-in phone's console: prints the screen, then reads commands from standard input, one a line.
using System;
using System.Linq;
using System.Text;
using Android.App;

namespace Lanvivex.StandIn
{
    static class Program
    {
        const string Help = @"The stand-in phone: starts the app's launcher activity and shows its screen as text.
Elements that take a tap or text are numbered [N]; lines indented under a numbered element lie in it.
Only the top popup takes taps; what it covers is shown without numbers.
Commands, one a line from standard input (piped input runs as a script; at its end the phone quits):
  tap N          tap element N (button, list row, switch, check box, toolbar item, anything tappable)
  type N TEXT    set the text of entry, editor or search bar N to TEXT (nothing after N clears it)
  back           the back key (leaves an open camera or gallery first)
  wait           let timers and pending server calls finish (up to 15 s), then show the screen
  photo PATH     the open camera or gallery delivers picture file PATH; else a scanning barcode view reads it
  quit           close the app and stop
After each command the phone waits a moment for the app, then prints the screen.
Phone storage: $LANVIVEX_PHONE_DATA, else ~/.lanvivex-phone.
";

        static int Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            if (args.Contains("--help") || args.Contains("-h"))
            {
                Console.Write(Help);
                return 0;
            }
            using (var phone = Phone.Start(dataDir: PhoneSystem.DataDirectory))
            {
                Console.Write(phone.Screen);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    line = line.TrimEnd('\r');
                    if (line.Trim().Length == 0)
                        continue;
                    if (Console.IsInputRedirected)
                        Console.WriteLine("> " + line);
                    try
                    {
                        Console.Write(phone.Do(line));
                    }
                    catch (Exception e) when (e is ArgumentException || e is InvalidOperationException)
                    {
                        Console.WriteLine("! " + e.Message);
                    }
                    if (line.Trim() == "quit")
                        break;
                }
            }
            return 0;
        }
    }
}
