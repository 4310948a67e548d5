using System.Collections.Generic;
using Android.Support.V4.App;
using Java.Lang;

namespace Belrelix.Droid.Adapters.Others
{
    /// <summary>
    /// The tabs of a details screen: each fragment with the title its tab shows, in the order they
    /// were added.
    /// </summary>
    public class AdapterViewPager : FragmentPagerAdapter
    {
        readonly List<Fragment> fragments = new List<Fragment>();
        readonly List<string> titles = new List<string>();

        public AdapterViewPager(FragmentManager fm) : base(fm)
        {
        }

        public void AddFragment(Fragment fragment, string title)
        {
            fragments.Add(fragment);
            titles.Add(title);
        }

        public override int Count => fragments.Count;

        public override Fragment GetItem(int position)
        {
            return fragments[position];
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new String(titles[position]);
        }
    }
}
