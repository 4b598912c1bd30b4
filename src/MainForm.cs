/*
 * Lets a user search story arcs, see a chosen arc's description and image, load its issues, write
 * them to a library database as a reading list, and search that library's comics. The API key box
 * saves to user settings on each change. The database box feeds Globals.DatabasePath, which the
 * Database calls read. The steps run in this order: select an arc, press Load issues to set
 * loadedArc, then press Create reading list, which hands loadedArc.Issues over through
 * Globals.Issues.
 */
using System;
using System.Windows.Forms;

namespace Yac_Reader_Addon
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The arc whose issues were loaded last; its issues become the reading list.
        /// </summary>
        private StoryArc loadedArc;

        public MainForm()
        {
            InitializeComponent();
            // When the stored key is not empty, this assignment raises txtApiKey_TextChanged,
            // which saves the same value again.
            txtApiKey.Text = Properties.Settings.Default.ComicVineApiKey;
        }

        private void txtApiKey_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ComicVineApiKey = txtApiKey.Text;
            // Saving on every keystroke keeps the key stored without any separate save step.
            Properties.Settings.Default.Save();
        }

        private void txtDatabase_TextChanged(object sender, EventArgs e)
        {
            // The Database calls take the path from Globals, not from this form, so each edit
            // applies to the next search or list.
            Globals.DatabasePath = txtDatabase.Text;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The filter shows only files named library.ydb.
            using (var dialog = new OpenFileDialog { Filter = "Library database|library.ydb" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtDatabase.Text = dialog.FileName;
            }
        }

        private void btnArcSearch_Click(object sender, EventArgs e)
        {
            lstArcs.Items.Clear();
            foreach (var arc in StoryArcs.SearchForStoryArcByName(txtArcSearch.Text))
            {
                var item = new ListViewItem(new[] { arc.Name, arc.Publisher.Name, arc.IssueCount.ToString(), arc.DateAdded.ToShortDateString() });
                // Keeping the StoryArc in Tag lets the selection and load handlers get the arc
                // back without searching again.
                item.Tag = arc;
                lstArcs.Items.Add(item);
            }
        }

        private void lstArcs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstArcs.SelectedItems.Count == 0)
                return;
            // MultiSelect is off, so index 0 is the only selected row.
            var arc = (StoryArc)lstArcs.SelectedItems[0].Tag;
            txtDescription.Text = arc.Description;
            picArc.ImageLocation = arc.ImageLink;
        }

        private void btnLoadIssues_Click(object sender, EventArgs e)
        {
            if (lstArcs.SelectedItems.Count == 0)
                return;
            loadedArc = (StoryArc)lstArcs.SelectedItems[0].Tag;
            // A search result carries no issues, so the arc is fetched by Id and only its Issues
            // list is copied onto the listed arc.
            loadedArc.Issues = StoryArcs.GetStoryArc(loadedArc.Id).Issues;
            lstIssues.Items.Clear();
            foreach (var issue in loadedArc.Issues)
            {
                lstIssues.Items.Add(new ListViewItem(new[] { issue.Volume.Name, issue.Name, issue.CoverDate.ToShortDateString(), issue.InLibrary ? "Yes" : "No" }));
            }
        }

        private void btnCreateList_Click(object sender, EventArgs e)
        {
            if (loadedArc == null)
                return;
            // AddReadingList receives only the name, so the issues must be put in Globals.Issues
            // before the call.
            Globals.Issues = loadedArc.Issues;
            if (Database.AddReadingList(loadedArc.Name))
                MessageBox.Show(this, "The reading list \"" + loadedArc.Name + "\" was written to the library.");
            else
                MessageBox.Show(this, "The reading list could not be written to the library.");
        }

        private void btnComicSearch_Click(object sender, EventArgs e)
        {
            lstComics.Items.Clear();
            foreach (var comic in Database.SearchForComics(txtComicSearch.Text))
            {
                lstComics.Items.Add(comic.fileName);
            }
        }
    }
}
