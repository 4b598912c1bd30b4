/*
 * Fetches one issue from the Comic Vine API and maps its JSON into an Issue: id, issue number,
 * cover date, and volume id and name. The request blocks on the async call. A failed request
 * leaves the text empty, so parsing throws to the caller.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace Yac_Reader_Addon
{
    public class Issues
    {
        public static Issue GetIssue(string id)
        {
            Issue issue = new Issue();
            string text = "";
            // The id follows the 4000- prefix in the path, and field_list limits the response to
            // the named fields.
            var webRequest = WebRequest.Create(Properties.Settings.Default.ComicVineUrl + "api/issue/4000-" + id + "/?api_key=" + Properties.Settings.Default.ComicVineApiKey + "&format=json&field_list=id,api_detail_url,description,image,issue_number,name,cover_date,volume,date_last_updated");
            ((HttpWebRequest)webRequest).UserAgent = "YAC Reader Addon";
            webRequest.Proxy = null;
            try
            {
                using (WebResponse webResponse = webRequest.GetResponseAsync().GetAwaiter().GetResult())
                {
                    using (StreamReader streamReader = new StreamReader(webResponse.GetResponseStream()))
                    {
                        text = streamReader.ReadToEnd();
                        webResponse.Close();
                    }
                }
            }
            catch
            {
            }
            var obj = JObject.Parse(text)["results"];
            issue.Id = Convert.ToInt32(obj["id"]);
            // The number is read as CheckIfIssueExists reads a file's number, so "141.5" or "1A"
            // doesn't throw; a number with no digits gives 0.
            double issueNr;
            double.TryParse(Regex.Match(obj["issue_number"].ToString(), @"\d+(\.\d+)?").Value, out issueNr);
            // Example: "12.5" parses to 12.5 and Convert.ToInt32 gives 12, with halves going to
            // even.
            issue.IssueNr = Convert.ToInt32(Math.Round(issueNr, 1));
            issue.Name = obj["issue_number"].ToString();
            issue.CoverDate = Convert.ToDateTime(obj["cover_date"]);
            issue.Volume.Id = Convert.ToInt32(obj["volume"]["id"]);
            issue.Volume.Name = obj["volume"]["name"].ToString();

            return issue;
        }

    }
}
