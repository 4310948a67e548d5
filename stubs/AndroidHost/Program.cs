// The device console: starts the app and reads one command a line from standard input.
// dotnet run --project stubs/AndroidHost -- [--api URL] [--data DIR] [--app ASSEMBLY.dll]
using System;
using System.Reflection;

namespace AndroidHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            string Opt(string name) { int i = Array.IndexOf(args, name); return i >= 0 && i + 1 < args.Length ? args[i + 1] : null; }
            var app = Opt("--app");
            using var device = AndroidDevice.Start(app == null ? null : Assembly.LoadFrom(app), Opt("--api"), Opt("--data"));
            Console.Write(device.Screen());
            Console.WriteLine(AndroidDevice.Usage);
            for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
                Console.Write(device.Run(line));
            return 0;
        }
    }
}
