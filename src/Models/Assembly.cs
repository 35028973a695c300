/*
 * Plain record of a commonhold assembly, with exercise start and end dates and an approval flag.
 */
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Assembly
    {
        public int Id { get; set; }
        public string CommonholdId { get; set; }
        /// <summary>
        /// RecordNumber is nullable, so an assembly can exist without one.
        /// </summary>
        public int? RecordNumber { get; set; }
        public DateTime ExerciseStart { get; set; }
        public DateTime ExerciseEnd { get; set; }
        public bool Approval { get; set; }
    }
}
