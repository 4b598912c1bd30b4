/*
 * Holds one comic issue with its volume, cover date and ordering, plus flags recording whether it
 * is matched in the library.
 */
using System;

namespace Yac_Reader_Addon
{
    public class Issue
    {
        /// <summary>
        /// Starts with an empty Volume so Volume is not null, and with InLibrary false and
        /// IdInDatabase 0.
        /// </summary>
        public Issue()
        {
            Volume = new Volume();
            InLibrary = false;
            IdInDatabase = 0;
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public int IssueNr { get; set; }
        public Volume Volume { get; set; }
        public DateTime CoverDate { get; set; }
        public bool InLibrary { get; set; }
        public int IdInDatabase { get; set; }
        public int Order { get; set; }
    }
}
