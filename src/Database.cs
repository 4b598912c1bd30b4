/*
 * Matches Comic Vine issues to library comics and writes reading lists through the library
 * database context. CheckIfIssueExists parses a series name, issue number and year out of each
 * comic file name and returns the matching comic's id, or 0. AddReadingList finds or creates a
 * list by name and links each issue in Globals.Issues flagged InLibrary by its IdInDatabase.
 * SearchForComics filters comics by file name.
 */
using Yac_Reader_Addon.Yac_Reader_Models;
using static Yac_Reader_Addon.Data.DBContext;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Text.RegularExpressions;

namespace Yac_Reader_Addon
{
    public class Database
    {
        /// <summary>
        /// Example: "Batman 12 (2016).cbz" gives year 2016, number "12" and name "Batman", which
        /// matches an issue of volume "Batman", number 12, cover year 2016.
        /// </summary>
        public static int CheckIfIssueExists(Issue issue, List<Comic> comics)
        {
            var context = new DatabaseContext();
            // Removing punctuation and spaces makes "Spider-Man: Blue" and "SpiderMan Blue" both
            // compare as "SpiderManBlue"; case is ignored later.
            var name = issue.Volume.Name.Replace(":", "").Replace("/", "").Replace("\\", "").Replace("&", "").Replace(",", "").Replace("-", "").Replace(".", "").Replace(" ", "");
            string numberPattern = @"\d+(\.\d+)?";
            string yearPattern = @"\d{4}";

            foreach (var comic in comics)
            {
                int year = 0;
                // RightToLeft takes the last four-digit run. It becomes the year only when above
                // 1800; otherwise year stays 0, and no cover year can equal 0.
                foreach (Capture capture in Regex.Match(comic.fileName, yearPattern, RegexOptions.RightToLeft).Captures)
                {
                    int yearint = Convert.ToInt32(capture.Value);
                    if (yearint > 1800)
                    {
                        year = yearint;
                    }
                }


                var filename = comic.fileName.Replace(year.ToString(), "");

                try
                {
                    // Takes the last number left in the name. With no digits, Captures is empty,
                    // indexing throws, and the catch skips the comic.
                    var number = Regex.Match(filename, numberPattern, RegexOptions.RightToLeft).Captures[0].ToString();
                    // The series name is the words of the full file name before the first word
                    // equal to the number. A number joined to other text, as in "#12", matches no
                    // word, so every word is kept.
                    var words = comic.fileName.Split(' ');
                    var comicName = words[0];
                    for (int j = 1; j < words.Count(); j++)
                    {
                        if (words[j] != number)
                            comicName += " " + words[j];
                        if (words[j] == number)
                            break;
                    }

                    comicName = comicName.Replace(":", "").Replace("/", "").Replace("\\", "").Replace("&", "").Replace(",", "").Replace("-", "").Replace(".", "").Replace(" ", "");
                    // Convert.ToInt32 rounds halves to even, so "12.5" gives 12 and "13.5" gives
                    // 14. Issues.GetIssue rounds IssueNr the same way.
                    int nr = Convert.ToInt32(Math.Round(Convert.ToDouble(number), 1));
                    if (comicName.ToLower() == name.ToLower() && nr == issue.IssueNr)
                    {
                        if (year == issue.CoverDate.Year)
                        {
                            // The first library row with this file name supplies the id. No row
                            // throws, and the catch skips this comic.
                            return context.comic.FirstOrDefault(c => c.fileName == comic.fileName).id;
                        }
                        else
                        {
                            // A name and number match with another year moves on to the next
                            // comic.
                            continue;
                        }
                    }

                }
                catch
                {

                }

            }
            return 0;

        }



        /// <summary>
        /// Returns false after any exception, whose message goes to the console.
        /// </summary>
        public static bool AddReadingList(string storyArcName)
        {
            var context = new DatabaseContext();
            try
            {
                int count = context.reading_list.Count();


                Yac_Reader_Models.Reading_List reading_List = new Yac_Reader_Models.Reading_List();
                if (!context.reading_list.Any(r => r.name == storyArcName))
                {
                    reading_List.name = storyArcName;
                    // A new list gets id count + 1 and the same ordering; with three lists it gets
                    // id 4, ordering 4.
                    reading_List.id = count + 1;
                    count++;
                    reading_List.completed = true;
                    reading_List.finished = false;
                    reading_List.ordering = count;
                    reading_List.parentId = null;
                    context.reading_list.Add(reading_List);
                    context.SaveChanges();

                }
                else
                {
                    reading_List = context.reading_list.FirstOrDefault(r => r.name == storyArcName);
                }

                // ordering counts every issue, including those not in the library, so linked
                // comics keep their arc positions with gaps.
                int ordering = 0;
                foreach (var issue in Globals.Issues)
                {
                    if (issue.InLibrary)
                    {
                        // An existing link is left alone, so a rerun adds only newly found comics.
                        if (!context.comic_reading_list.Any(c => c.reading_list_id == reading_List.id && c.comic_id == issue.IdInDatabase))
                        {
                            Comic_Reading_List comicReadingList = new Comic_Reading_List();
                            comicReadingList.reading_list_id = reading_List.id;
                            comicReadingList.ordering = ordering;
                            comicReadingList.comic_id = issue.IdInDatabase;
                            context.comic_reading_list.Add(comicReadingList);
                            context.SaveChanges();
                        }
                    }
                    ordering++;
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }



        }


        /// <summary>
        /// Case-insensitive substring match on file name; any failure returns an empty list.
        /// </summary>
        public static List<Comic> SearchForComics(string searchText)
        {
            var context = new DatabaseContext();
            List<Comic> comicList = new List<Comic>();
            try
            {
                comicList = context.comic.Where(c => c.fileName.ToLower().Contains(searchText.ToLower())).ToList();
            }
            catch
            {

            }
            return comicList;

        }


    }
}
