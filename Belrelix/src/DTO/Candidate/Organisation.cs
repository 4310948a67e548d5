/*
 * An organisation reference with string Id and Name, both null after construction.
 */
namespace Belrelix.DTO.Candidate
{
    public class Organisation
    {
        public Organisation()
        {
        }

        public string Id { get; set; }
        public string Name { get; set; }
    }
}
