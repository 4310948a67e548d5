/*
 * One language entry, with Speaking, Reading and Writing held as strings.
 */
namespace Belrelix.Models.Candidate
{
    public class Languages
    {
		public int? Id {get;set;}
		public string Language {get;set;}
		public string Speaking {get;set;}
		public string Reading {get;set;}
		public string Writing {get;set;}
    }
}
