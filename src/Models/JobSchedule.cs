/*
 * Queued job row holding a type and a serialized payload, with priority, retry counters, a
 * completion flag and scheduling timestamps.
 */
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class JobSchedule
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public string SerializedObject { get; set; }
        public string Description { get; set; }
        public int Priority { get; set; }
        public int MaxRetries { get; set; }
        public int Retries { get; set; }
        public bool Completed { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// ScheduledTo, FirstSentOn and LastSentOn are nullable, while CreatedOn is always set.
        /// </summary>
        public DateTime? ScheduledTo { get; set; }
        public DateTime? FirstSentOn { get; set; }
        public DateTime? LastSentOn { get; set; }
    }
}
