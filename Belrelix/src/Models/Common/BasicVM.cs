/*
 * Plain id-and-name pair; the parameterless constructor leaves Name null and Id zero.
 */
namespace Belrelix.Models.Common
{
    public class BasicVM
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public BasicVM() { }

        public BasicVM(int id, string name)
        {
            Id = id;
            Name = name;
        }
    }
}
