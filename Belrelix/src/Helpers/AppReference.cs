/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
using Xamarin.Essentials;

namespace Belrelix.Helpers
{
    public class AppReference
    {
        public AppReference()
        {
        }
    }
}
