using System;
using System.Collections.Generic;

namespace Yac_Reader_Addon
{
    public class StoryArc
    {
        public StoryArc()
        {
            // Callers fill Publisher and add to Issues at once, as Issue does with its Volume.
            Publisher = new Publisher();
            Issues = new List<Issue>();
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime DateAdded { get; set; }
        public int IssueCount { get; set; }
        public string ImageLink { get; set; }
        public Publisher Publisher { get; set; }
        public List<Issue> Issues { get; set; }
    }
}
