using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Yac_Reader_Addon.Yac_Reader_Models
{
    /// <summary>
    /// Links a comic to a reading list; the pair of ids is the table's key.
    /// </summary>
    public class Comic_Reading_List
    {
        [Key, Column(Order = 0)]
        public int reading_list_id { get; set; }
        [Key, Column(Order = 1)]
        public int comic_id { get; set; }
        public int ordering { get; set; }
    }
}
