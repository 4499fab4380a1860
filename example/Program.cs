/*
 * Reads standard input one line at a time until it ends and turns each line into one Phone call,
 * so a script or a person can drive an app run step by step. The optional first argument picks the
 * starting scene, and scene 0 is used without one. Each line's parse and call sits in its own try,
 * so a bad line prints an error and the loop goes on to the next.
 */
using System;
using System.Globalization;

/// <summary>
/// The console: `dotnet run --project example [-- INDEX]` starts an app run on that scene and
/// reads one command a line: wait SECONDS, click NAME, tap X Y, key NAME, pause, scene INDEX, show.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Phone.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splits into at most two parts so a name with spaces stays whole: "click Game Mode"
            // gives "click" and "Game Mode".
            string[] words = line.Trim().Split(' ', 2);
            string rest = words.Length > 1 ? words[1].Trim() : "";
            try
            {
                switch (words[0])
                {
                    // A blank or all-space line trims to "", splits to one empty word and does
                    // nothing.
                    case "":
                        break;
                    case "wait":
                        // Invariant culture makes "0.5" mean half a second on any locale, and
                        // Phone.Wait rounds it to whole 0.02 s frames.
                        Phone.Wait(float.Parse(rest, CultureInfo.InvariantCulture));
                        break;
                    case "click":
                        Phone.Click(rest);
                        break;
                    case "tap":
                        // Dropping empty entries lets several spaces separate X and Y; with fewer
                        // than two numbers, xy[1] throws and the catch below reports it.
                        string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        Phone.Tap(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
                        break;
                    case "key":
                        Phone.Key(rest);
                        break;
                    case "pause":
                        Phone.Pause();
                        break;
                    case "scene":
                        Phone.Scene(int.Parse(rest));
                        break;
                    case "show":
                        Console.Write(Phone.Show());
                        break;
                    default:
                        throw new ArgumentException("unknown command " + words[0]);
                }
            }
            catch (Exception e)
            {
                // Only the message is printed, and the run keeps its state for the next command.
                Console.WriteLine("error: " + e.Message);
            }
        }
    }
}
