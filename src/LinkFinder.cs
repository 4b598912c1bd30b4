using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;


internal static class LinkFinder
{
	/// <summary>
	/// Returns one LinkItem per anchor, in page order. Href stays unset when the anchor has no
	/// double-quoted href. Text drops every tag and the whitespace around it.
	/// </summary>
	public static List<LinkItem> Find(string html)
	{
		List<LinkItem> list = new List<LinkItem>();
		
		// Find all matches in the page.
		MatchCollection matches = Regex.Matches(html, @"(<a.*?>.*?</a>)",
			RegexOptions.Singleline);

		// Loop over each match.
		foreach (Match match in matches)
		{
			string value = match.Groups[1].Value;
			LinkItem item = new LinkItem();
			
			// Get href attribute.
			Match href = Regex.Match(value, @"href=\""(.*?)\""",
				RegexOptions.Singleline);
			if (href.Success)
			{
				item.Href = href.Groups[1].Value;
			}
			
			// Remove inner tags from text.
			item.Text = Regex.Replace(value, @"\s*<.*?>\s*", "",
				RegexOptions.Singleline);
			
			list.Add(item);
		}
		return list;
	}


}
