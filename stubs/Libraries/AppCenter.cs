// Stand-in for Microsoft.AppCenter (+ .Analytics, .Crashes), the usage-report service: what it
// would send is written to standard error.
using System;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services) => Console.Error.WriteLine("AppCenter: started " + string.Join(", ", services.Select(s => s.Name)));
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name) => Console.Error.WriteLine("AppCenter Analytics: " + name);
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes { }
}
