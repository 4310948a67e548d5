// Stand-in for the DynamicFormsCore library: the app only imports the namespace.
namespace DynamicFormsCore
{
    internal static class Library { }
}
