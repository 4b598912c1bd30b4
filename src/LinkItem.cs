/// <summary>
/// Holds one link's target and its visible text as two settable strings.
/// </summary>
internal class LinkItem
{
	public string Href { get; set; }
	public string Text { get; set; }
}
