/*
 * Path fragments for deep links: two const prefixes and three module paths.
 */
namespace Belrelix.Helpers
{
    public static class DeepLinking
    {
        public class DeepLinkURL
        {
            public const string EncodedPath1 = "/App/";
            public const string EncodedPath2 = "/login/";
        }

        public class DeepLinkingModule
        {
            /// <summary>
            /// These are mutable static fields rather than constants, so any code can reassign them
            /// at run time. Candidates has no trailing slash, while Jobs and Interviews do.
            /// </summary>
            public static string Candidates = "/Candidates";
            public static string Jobs = "/Jobs/";
            public static string Interviews = "/Interviews/";
        }

    }
}
