/*
 * Maps a reading list row with its parent, ordering, name and status flags.
 */
namespace Yac_Reader_Addon.Yac_Reader_Models
{
    public class Reading_List
    {
        public int id { get; set; }
        /// <summary>
        /// Nullable, so a list may have no parent.
        /// </summary>
        public int? parentId { get; set; }
        public int ordering { get; set; }
        public string name { get; set; }
        public bool finished { get; set; }
        public bool completed { get; set; }
    }
}
