/*
 * Looks up story arcs on Comic Vine and builds one arc's issue list in reading order.
 * SearchForStoryArcByName returns the arcs that a name filter finds. GetStoryArc reads an arc's
 * description and issue ids from the API and scrapes the arc's issue pages on the site for issue
 * names. It fetches each issue through Issues.GetIssue, marks the ones Database.CheckIfIssueExists
 * finds in the library, and sorts them by where their names appear in the scraped list.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static Yac_Reader_Addon.Data.DBContext;

namespace Yac_Reader_Addon
{
    public class StoryArcs
    {
        /// <summary>
        /// A failed request or unparsable response returns the arcs collected so far. A result that
        /// fails to parse is left out and the rest are kept.
        /// </summary>
        public static List<StoryArc> SearchForStoryArcByName(string name)
        {
            string key = Properties.Settings.Default.ComicVineApiKey;
            var str = "";
            var storyArcs = new List<StoryArc>();

            var webRequest = WebRequest.Create(Properties.Settings.Default.ComicVineUrl + "api/story_arcs/?api_key=" + key + "&format=json&field_list=id,api_detail_url,count_of_issues,date_added,description,image,name,publisher,start_year,deck,date_last_updated&filter=name:" + name);
            ((HttpWebRequest)webRequest).UserAgent = "YAC Reader Addon";
            webRequest.Proxy = null;
            try
            {
                using (WebResponse webResponse = webRequest.GetResponseAsync().GetAwaiter().GetResult())
                {
                    using (StreamReader streamReader = new StreamReader(webResponse.GetResponseStream()))
                    {
                        str = streamReader.ReadToEnd();
                        webResponse.Close();
                    }
                }


                var results = JObject.Parse(str)["results"];
                foreach (var item in results)
                {
                    try
                    {
                        StoryArc storyArc = new StoryArc();

                        storyArc.Id = item.Value<int>("id");
                        storyArc.Name = item.Value<string>("name").ToString();
                        storyArc.Description = item.Value<string>("description");
                        storyArc.DateAdded = Convert.ToDateTime(item.Value<string>("date_added"));
                        storyArc.IssueCount = item.Value<int>("count_of_issues");

                        // An arc with no publisher or image object throws here, and the inner
                        // catch skips it.
                        var pub = JObject.Parse(item["publisher"].ToString());
                        storyArc.Publisher.Id = Convert.ToInt32(pub["id"]);
                        storyArc.Publisher.Name = pub["name"].ToString();

                        var image = JObject.Parse(item["image"].ToString());
                        storyArc.ImageLink = image["medium_url"].ToString();
                        storyArcs.Add(storyArc);
                    }
                    catch { }

                }
            }
            catch
            {
            }
            return storyArcs;

        }


        /// <summary>
        /// Any exception ends the work early. The arc still comes back with whatever was filled in
        /// before the exception, sorted by Order.
        /// </summary>
        public static StoryArc GetStoryArc(int id)
        {

            var context = new DatabaseContext();
            string key = Properties.Settings.Default.ComicVineApiKey;
            var json = "";
            var url = Properties.Settings.Default.ComicVineUrl + "api/story_arc/4045-" + id + "/?api_key=" + key + "&format=json&&field_list=id,name,api_detail_url,description,image,date_last_updated,issues,publisher,site_detail_url";
            StoryArc storyArc = new StoryArc();

            var webRequest = WebRequest.Create(url);
            ((HttpWebRequest)webRequest).UserAgent = "YAC Reader Addon";
            webRequest.Proxy = null;
            try
            {
                using (WebResponse webResponse = webRequest.GetResponseAsync().GetAwaiter().GetResult())
                {
                    using (StreamReader streamReader = new StreamReader(webResponse.GetResponseStream()))
                    {
                        json = streamReader.ReadToEnd();
                        webResponse.Close();
                    }
                }

                var response = JObject.Parse(json);


                storyArc.Description = response["results"]["description"].ToString();

                var issues = response["results"]["issues"];
                // The reading order comes from the site's issues page for the arc, not from the
                // API's issue list.
                var siteUrl = response["results"]["site_detail_url"].ToString() + "issues";




                WebClient webClient = new WebClient();
                webClient.Headers.Add("user-agent", "YAC Reader Addon");
                string html = webClient.DownloadString(siteUrl);

                var linkTexts = new List<string>();
                foreach (var item in LinkFinder.Find(html))
                {
                    linkTexts.Add(item.Text);

                }

                List<string> issueNamesList = new List<string>();
                // Link texts are read from index 80 up to the first empty text. An index past the
                // end throws into the outer catch.
                int linkIndex = 80;
                int maxNumberOfPages = 0;
                do
                {
                    var issueText = linkTexts[linkIndex].Replace("#", "");
                    // On the first page, a text that parses as an integer counts as a page link,
                    // not an issue name. TryParse writes 0 on failure, so maxNumberOfPages ends as
                    // the value of the last text read. "Batman 1", "2", "3" gives 3 pages, but a
                    // name read after "3" resets it to 0.
                    if (!int.TryParse(issueText, out maxNumberOfPages))
                        issueNamesList.Add(issueText);
                    linkIndex++;
                } while (linkTexts[linkIndex] != "");


                if (maxNumberOfPages > 0)
                {
                    // Pages 2 onward are fetched with ?page=. On those pages every text in the
                    // range is kept, numeric or not.
                    for (int i = 2; i <= maxNumberOfPages; i++)
                    {
                        siteUrl = response["results"]["site_detail_url"].ToString() + "issues/?page=" + i;
                        var pageWebClient = new WebClient();
                        pageWebClient.Headers.Add("user-agent", "YAC Reader Addon");
                        var pageHtml = pageWebClient.DownloadString(siteUrl);
                        linkTexts = new List<string>();
                        foreach (var item in LinkFinder.Find(pageHtml))
                        {
                            linkTexts.Add(item.Text);

                        }

                        linkIndex = 80;
                        do
                        {
                            var issueText = linkTexts[linkIndex].Replace("#", "");
                            issueNamesList.Add(issueText);
                            linkIndex++;
                        } while (linkTexts[linkIndex] != "");
                    }
                }
                // Entries that are exactly "Episodes" are dropped so they take no place in the
                // order.
                issueNamesList.RemoveAll(item => item == "Episodes");


                foreach (var i in issues)
                {
                    Issue issue = Issues.GetIssue(i["id"].ToString());
                    // Every library comic is loaded and matched for each issue. A match sets
                    // IdInDatabase and InLibrary, which AddReadingList reads.
                    var comics = context.comic.ToList();
                    var idInDatabase = Database.CheckIfIssueExists(issue, comics);
                    if (idInDatabase > 0)
                    {
                        issue.IdInDatabase = idInDatabase;
                        issue.InLibrary = true;
                    }
                    // Order is the index of the first listed name containing "Volume IssueNr" with
                    // no more digits after it, so issue 1 doesn't take issue 10's place, or -1 when
                    // none does.
                    var issueName = issue.Volume.Name + " " + issue.IssueNr;
                    issue.Order = issueNamesList.FindIndex(n => Regex.IsMatch(n, Regex.Escape(issueName) + @"(?!\.?\d)"));

                    storyArc.Issues.Add(issue);


                }




            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Unmatched issues have Order -1 and sort first. OrderBy is stable, so issues with
            // equal Order keep the API order.
            storyArc.Issues = storyArc.Issues.OrderBy(i => i.Order).ToList();
            return storyArc;
        }

    }
}
