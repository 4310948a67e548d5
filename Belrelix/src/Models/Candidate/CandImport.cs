/*
 * Carries one import record as plain properties. Import status and file type each appear twice, as
 * a number and as a display name. The candidate, mapping, log and job fields are typed object, so
 * they accept any shape the sender supplies.
 */
using System;
using System.Collections.Generic;
using Belrelix.Models.Common;

namespace Belrelix.Models.Candidate
{
    public class CandImport
    {   
        public int Id { get; set; }
        public string Email { get; set; }
        public int ImportStatus { get; set; }
        public string ImportStatusName { get; set; }
        public int ImportFileType { get; set; }
        public string ImportFileTypeName { get; set; }
        public string Source { get; set; }
        public List<FileAttribute> Documents { get; set; }
		public object CandidateId { get; set; }
		public object Candidate { get; set; }
        public DateTime CreatedDate { get; set; }
		public object Mapping{ get; set; }
		public object ImportCSVLogData { get; set; }
		public object JobId { get; set; }
		public string JobName { get; set; }
    }
}
