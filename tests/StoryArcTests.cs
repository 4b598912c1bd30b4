/*
 * Tests the Comic Vine side against a Python stub server. The ComicVineStandIn fixture is built
 * once for all StoryArcTests tests: it starts the stub on a free loopback port, points
 * ComicVineUrl and the API key at it, and waits until the port accepts connections. Its Dispose
 * stops the stub. Each test also gets a fresh library, so fetched issues can be matched against
 * library comics and written as reading lists.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using Yac_Reader_Addon;

/// <summary>
/// Runs the Comic Vine stand-in on a free loopback port, with the program's settings pointing at it.
/// </summary>
public class ComicVineStandIn : IDisposable
{
    private readonly Process server;

    public ComicVineStandIn()
    {
        // Port 0 lets the OS pick a free port. The listener is stopped so the stub can bind that
        // port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        server = Process.Start(new ProcessStartInfo("python3", "stubs/comicvine.py " + port) { UseShellExecute = false });
        // ComicVineUrl is application-scoped with only a getter, so it is set through the indexer.
        Yac_Reader_Addon.Properties.Settings.Default["ComicVineUrl"] = "http://127.0.0.1:" + port + "/";
        Yac_Reader_Addon.Properties.Settings.Default.ComicVineApiKey = "test-key";
        // The loop makes up to 100 tries 100 ms apart, about ten seconds. If none connects, the
        // loop ends without an error.
        for (int attempt = 0; attempt < 100; attempt++)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
    }

    public void Dispose()
    {
        // Kill ends the stub process once this class's tests are done.
        server.Kill();
    }
}

public class StoryArcTests : IClassFixture<ComicVineStandIn>
{
    public StoryArcTests(ComicVineStandIn standIn)
    {
        TestLibrary.Create();
    }

    [Fact]
    public void LinkFinderGivesHrefsAndTagFreeTextsInPageOrder()
    {
        // The anchor without href gives an empty Href. The inner span and the whitespace around
        // the text are dropped.
        var links = LinkFinder.Find("<p><a href=\"/4000-1/\">\n <span>Batman #404</span> </a> and <a name=\"top\">2</a></p>");
        Assert.Equal(new[] { "/4000-1/|Batman #404", "|2" }, links.Select(l => l.Href + "|" + l.Text));
    }

    [Fact]
    public void SearchForStoryArcByNameGivesTheMatchingArcs()
    {
        var arc = Assert.Single(StoryArcs.SearchForStoryArcByName("year one"));
        // The date text uses the yyyy-MM-dd format, so the check does not depend on the culture's
        // short date.
        Assert.Equal("1001 Batman: Year One, DC Comics, 4 issues, 2008-06-06", arc.Id + " " + arc.Name + ", " + arc.Publisher.Name + ", " + arc.IssueCount + " issues, " + arc.DateAdded.ToString("yyyy-MM-dd"));
        Assert.EndsWith("/image/4045-1001.gif", arc.ImageLink);
        Assert.Empty(StoryArcs.SearchForStoryArcByName("no such arc"));
    }

    [Fact]
    public void GetStoryArcSortsTheIssuesByTheReadingOrderOfBothPages()
    {
        var issues = StoryArcs.GetStoryArc(1002).Issues;
        Assert.Equal(new[] { 76, 77, 78, 79, 80, 81 }, issues.Select(i => i.IssueNr));
        // Issues 76, 77 and 80 match library comics 4, 5 and 6. Zero marks an issue that is not in
        // the library, and InLibrary follows that.
        Assert.Equal(new[] { 4, 5, 0, 0, 6, 0 }, issues.Select(i => i.IdInDatabase));
        Assert.Equal(new[] { true, true, false, false, true, false }, issues.Select(i => i.InLibrary));
        // An issue number that is not whole doesn't cut the arc short.
        Assert.Equal(new[] { "141", "141.5", "142" }, StoryArcs.GetStoryArc(1003).Issues.Select(i => i.Name).OrderBy(n => n));
    }

    [Fact]
    public void GetStoryArcThenAddReadingListWritesTheArcInItsReadingOrder()
    {
        Globals.Issues = StoryArcs.GetStoryArc(1001).Issues;
        Assert.True(Database.AddReadingList("Batman: Year One"));
        // The third issue is not in the library, so it gets no link. Issue 4 keeps its position 3,
        // leaving a gap in the ordering.
        Assert.Equal(new[] { "1|0", "2|1", "3|3" }, TestLibrary.Query("SELECT comic_id, ordering FROM comic_reading_list ORDER BY ordering"));
    }
}
