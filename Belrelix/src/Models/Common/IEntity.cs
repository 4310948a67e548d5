/*
 * Minimal contract for any model identified by a readable and writable integer Id.
 */
namespace Belrelix.Models.Common
{
    public interface IEntity
    {
        int Id { get; set; }
    }
}
