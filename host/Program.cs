using System;
using System.IO;

namespace RunawayDuffy.Host
{
    /// <summary>
    /// The start: does Unity's part on a phone. Builds the scenes, runs the frames and passes the typed input.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".runaway-duffy");
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--data")
                {
                    data = args[i + 1];
                }
            }
            Game.Boot(data, Console.WriteLine);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (!Game.Command(line))
                {
                    break;
                }
            }
            return 0;
        }
    }
}
