// The console host: plays Unity's part. It builds the scene, then turns each typed command into clicks and frames.
using System;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Host host = new Host(args.Length > 0 ? args[0] : "save.json", Console.Out);
            string line;
            while (!host.Exited && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                host.Execute(line);
            }
        }
    }
}
