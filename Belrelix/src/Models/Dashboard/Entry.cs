/*
 * Declares an empty dashboard entry type with no members.
 */
namespace Belrelix.Models.Dashboard
{
    public class Entry
    {
    }
}
