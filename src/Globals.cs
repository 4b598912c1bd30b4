/*
 * Static values shared process-wide; AddReadingList reads Issues to fill a list.
 */
using System.Collections.Generic;

namespace Yac_Reader_Addon
{
    public class Globals
    {
        public static string DatabasePath;
        public static List<Issue> Issues;
        public static string ComicVineApiKey;
    }

}
