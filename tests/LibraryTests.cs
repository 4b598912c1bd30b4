/*
 * Tests Database against a fresh SQLite library built from stubs/library.sql for each test. xunit
 * creates a new LibraryTests for every test, and its constructor calls TestLibrary.Create, which
 * points Globals.DatabasePath at a new temp file and runs the script. Query both seeds extra rows
 * and reads back what Database wrote. To check the empty and false results, tests point the path
 * at a random file that does not exist.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;
using Yac_Reader_Addon;

// Globals.DatabasePath and the settings are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh library database made from stubs/library.sql, with Globals.DatabasePath pointing at it.
/// </summary>
static class TestLibrary
{
    public static void Create()
    {
        // The random file name gives each test its own library. SQLite creates the file when the
        // connection opens.
        Globals.DatabasePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ydb");
        // The script returns no rows, so the result list is ignored.
        Query(File.ReadAllText("stubs/library.sql"));
    }

    /// <summary>
    /// Runs the SQL on the library and returns its rows, each as its values joined by "|".
    /// </summary>
    public static List<string> Query(string sql)
    {
        var rows = new List<string>();
        using (var connection = new SQLiteConnection("Data Source=" + Globals.DatabasePath))
        {
            connection.Open();
            using (var reader = new SQLiteCommand(sql, connection).ExecuteReader())
            {
                while (reader.Read())
                    rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
            }
        }
        return rows;
    }
}

public class LibraryTests
{
    public LibraryTests()
    {
        TestLibrary.Create();
    }

    private static Issue Issue(string volume, int number, int year, int idInDatabase = 0)
    {
        // The cover date is always April 1 of the year. InLibrary is true exactly when an id above
        // zero is given.
        return new Issue { Volume = new Volume { Name = volume }, IssueNr = number, CoverDate = new DateTime(year, 4, 1), InLibrary = idInDatabase > 0, IdInDatabase = idInDatabase };
    }

    [Fact]
    public void SearchForComicsIgnoresCaseAndFindsNothingInAnUnknownLibrary()
    {
        Assert.Equal(new[] { "Batman 404 (1987).cbz", "Batman 405 (1987).cbz", "Batman 407 (1987).cbz" }, Database.SearchForComics("bATMAN").Select(c => c.fileName));
        // The random path names no existing library, and the search then gives an empty result
        // instead of throwing.
        Globals.DatabasePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Assert.Empty(Database.SearchForComics("Batman"));
    }

    [Fact]
    public void CheckIfIssueExistsIgnoresNamePunctuationAndCaseButNotNumberOrYear()
    {
        var comics = Database.SearchForComics(".cbz");
        // The lower-case name still matches comic 4 for issue 76 of 1970. Changing the number to
        // 78 or the year to 1971 gives 0.
        Assert.Equal(4, Database.CheckIfIssueExists(Issue("green lantern/green arrow", 76, 1970), comics));
        Assert.Equal(0, Database.CheckIfIssueExists(Issue("Green Lantern/Green Arrow", 78, 1970), comics));
        Assert.Equal(0, Database.CheckIfIssueExists(Issue("Green Lantern/Green Arrow", 76, 1971), comics));
    }

    [Fact]
    public void AddReadingListLinksTheInLibraryIssuesOnceWithTheArcOrdering()
    {
        // With list 1 already at ordering 1, the new list is expected to get id 2 and ordering 2.
        TestLibrary.Query("INSERT INTO reading_list (id, ordering, name) VALUES (1, 1, 'Older list')");
        Globals.Issues = new List<Issue> { Issue("Batman", 404, 1987, 1), Issue("Batman", 406, 1987), Issue("Batman", 407, 1987, 3) };
        Assert.True(Database.AddReadingList("Batman: Year One"));
        // The second call with the same name still returns true, but the next check expects only
        // one new list.
        Assert.True(Database.AddReadingList("Batman: Year One"));
        Assert.Equal(new[] { "2|2|Batman: Year One" }, TestLibrary.Query("SELECT id, ordering, name FROM reading_list WHERE id > 1"));
        // Issue 406 has no library id, so it gets no link. The other two issues take their
        // position in Globals.Issues, 0 and 2, as ordering.
        Assert.Equal(new[] { "2|1|0", "2|3|2" }, TestLibrary.Query("SELECT reading_list_id, comic_id, ordering FROM comic_reading_list ORDER BY ordering"));

        Globals.DatabasePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // Without a library at the path, AddReadingList returns false.
        Assert.False(Database.AddReadingList("Batman: Year One"));
    }
}
