/*
 * Plain data holder pairing a publisher's numeric id with its name.
 */
namespace Yac_Reader_Addon
{
    public class Publisher
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
