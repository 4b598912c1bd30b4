/*
 * Maps a comic row: its ids, file name and path, named as the columns.
 */
namespace Yac_Reader_Addon.Yac_Reader_Models
{
    public class Comic
    {
        public int id { get; set; }
        public int parentId { get; set; }
        public int comicInfoId { get; set; }
        public string fileName { get; set; }
        public string path { get; set; }
    }
}
