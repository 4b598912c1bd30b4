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
	public static List<LinkItem> Find(string file)
	{
		List<LinkItem> list = new List<LinkItem>();
		
		// 1.
		// Find all matches in file.
		MatchCollection m1 = Regex.Matches(file, @"(<a.*?>.*?</a>)",
			RegexOptions.Singleline);

		// 2.
		// Loop over each match.
		foreach (Match m in m1)
		{
			string value = m.Groups[1].Value;
			LinkItem i = new LinkItem();
			
			// 3.
			// Get href attribute.
			Match m2 = Regex.Match(value, @"href=\""(.*?)\""",
				RegexOptions.Singleline);
			if (m2.Success)
			{
				i.Href = m2.Groups[1].Value;
			}
			
			// 4.
			// Remove inner tags from text.
			string t = Regex.Replace(value, @"\s*<.*?>\s*", "",
				RegexOptions.Singleline);
			i.Text = t;
			
			list.Add(i);
		}
		return list;
	}


}
