/*
 * Plain data holder pairing a volume's numeric id with its name.
 */
namespace Yac_Reader_Addon
{
    public class Volume
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
