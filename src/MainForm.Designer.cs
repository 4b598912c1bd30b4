namespace Yac_Reader_Addon
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblApiKey = new System.Windows.Forms.Label();
            this.txtApiKey = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtArcSearch = new System.Windows.Forms.TextBox();
            this.btnArcSearch = new System.Windows.Forms.Button();
            this.lstArcs = new System.Windows.Forms.ListView();
            this.picArc = new System.Windows.Forms.PictureBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnLoadIssues = new System.Windows.Forms.Button();
            this.btnCreateList = new System.Windows.Forms.Button();
            this.lstIssues = new System.Windows.Forms.ListView();
            this.txtComicSearch = new System.Windows.Forms.TextBox();
            this.btnComicSearch = new System.Windows.Forms.Button();
            this.lstComics = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.picArc)).BeginInit();
            this.SuspendLayout();
            //
            // lblApiKey
            //
            this.lblApiKey.AutoSize = true;
            this.lblApiKey.Location = new System.Drawing.Point(12, 15);
            this.lblApiKey.Text = "Comic Vine API key:";
            //
            // txtApiKey
            //
            this.txtApiKey.Location = new System.Drawing.Point(130, 12);
            this.txtApiKey.Size = new System.Drawing.Size(300, 20);
            this.txtApiKey.TextChanged += new System.EventHandler(this.txtApiKey_TextChanged);
            //
            // lblDatabase
            //
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(12, 44);
            this.lblDatabase.Text = "Library database:";
            //
            // txtDatabase
            //
            this.txtDatabase.Location = new System.Drawing.Point(130, 41);
            this.txtDatabase.Size = new System.Drawing.Size(650, 20);
            this.txtDatabase.TextChanged += new System.EventHandler(this.txtDatabase_TextChanged);
            //
            // btnBrowse
            //
            this.btnBrowse.Location = new System.Drawing.Point(790, 39);
            this.btnBrowse.Size = new System.Drawing.Size(90, 23);
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            //
            // txtArcSearch
            //
            this.txtArcSearch.Location = new System.Drawing.Point(12, 72);
            this.txtArcSearch.Size = new System.Drawing.Size(330, 20);
            //
            // btnArcSearch
            //
            this.btnArcSearch.Location = new System.Drawing.Point(350, 70);
            this.btnArcSearch.Size = new System.Drawing.Size(100, 23);
            this.btnArcSearch.Text = "Search arcs";
            this.btnArcSearch.Click += new System.EventHandler(this.btnArcSearch_Click);
            //
            // lstArcs
            //
            this.lstArcs.Columns.Add("Name", 180);
            this.lstArcs.Columns.Add("Publisher", 110);
            this.lstArcs.Columns.Add("Issues", 50);
            this.lstArcs.Columns.Add("Date added", 90);
            this.lstArcs.FullRowSelect = true;
            this.lstArcs.HideSelection = false;
            this.lstArcs.Location = new System.Drawing.Point(12, 100);
            this.lstArcs.MultiSelect = false;
            this.lstArcs.Size = new System.Drawing.Size(438, 200);
            this.lstArcs.View = System.Windows.Forms.View.Details;
            this.lstArcs.SelectedIndexChanged += new System.EventHandler(this.lstArcs_SelectedIndexChanged);
            //
            // picArc
            //
            this.picArc.Location = new System.Drawing.Point(460, 100);
            this.picArc.Size = new System.Drawing.Size(140, 200);
            this.picArc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // txtDescription
            //
            this.txtDescription.Location = new System.Drawing.Point(610, 100);
            this.txtDescription.Multiline = true;
            this.txtDescription.ReadOnly = true;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(270, 200);
            //
            // btnLoadIssues
            //
            this.btnLoadIssues.Location = new System.Drawing.Point(12, 308);
            this.btnLoadIssues.Size = new System.Drawing.Size(100, 23);
            this.btnLoadIssues.Text = "Load issues";
            this.btnLoadIssues.Click += new System.EventHandler(this.btnLoadIssues_Click);
            //
            // btnCreateList
            //
            this.btnCreateList.Location = new System.Drawing.Point(120, 308);
            this.btnCreateList.Size = new System.Drawing.Size(140, 23);
            this.btnCreateList.Text = "Create reading list";
            this.btnCreateList.Click += new System.EventHandler(this.btnCreateList_Click);
            //
            // lstIssues
            //
            this.lstIssues.Columns.Add("Volume", 170);
            this.lstIssues.Columns.Add("Issue", 50);
            this.lstIssues.Columns.Add("Cover date", 90);
            this.lstIssues.Columns.Add("In library", 70);
            this.lstIssues.FullRowSelect = true;
            this.lstIssues.Location = new System.Drawing.Point(12, 340);
            this.lstIssues.Size = new System.Drawing.Size(438, 250);
            this.lstIssues.View = System.Windows.Forms.View.Details;
            //
            // txtComicSearch
            //
            this.txtComicSearch.Location = new System.Drawing.Point(460, 342);
            this.txtComicSearch.Size = new System.Drawing.Size(310, 20);
            //
            // btnComicSearch
            //
            this.btnComicSearch.Location = new System.Drawing.Point(780, 340);
            this.btnComicSearch.Size = new System.Drawing.Size(100, 23);
            this.btnComicSearch.Text = "Search library";
            this.btnComicSearch.Click += new System.EventHandler(this.btnComicSearch_Click);
            //
            // lstComics
            //
            this.lstComics.Location = new System.Drawing.Point(460, 372);
            this.lstComics.Size = new System.Drawing.Size(420, 218);
            //
            // MainForm
            //
            this.ClientSize = new System.Drawing.Size(892, 602);
            this.Controls.Add(this.lblApiKey);
            this.Controls.Add(this.txtApiKey);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtArcSearch);
            this.Controls.Add(this.btnArcSearch);
            this.Controls.Add(this.lstArcs);
            this.Controls.Add(this.picArc);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnLoadIssues);
            this.Controls.Add(this.btnCreateList);
            this.Controls.Add(this.lstIssues);
            this.Controls.Add(this.txtComicSearch);
            this.Controls.Add(this.btnComicSearch);
            this.Controls.Add(this.lstComics);
            this.Text = "Story arcs to reading lists";
            ((System.ComponentModel.ISupportInitialize)(this.picArc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblApiKey;
        private System.Windows.Forms.TextBox txtApiKey;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtArcSearch;
        private System.Windows.Forms.Button btnArcSearch;
        private System.Windows.Forms.ListView lstArcs;
        private System.Windows.Forms.PictureBox picArc;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button btnLoadIssues;
        private System.Windows.Forms.Button btnCreateList;
        private System.Windows.Forms.ListView lstIssues;
        private System.Windows.Forms.TextBox txtComicSearch;
        private System.Windows.Forms.Button btnComicSearch;
        private System.Windows.Forms.ListBox lstComics;
    }
}
