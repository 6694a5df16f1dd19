/*
 * The main MDI window of the collection manager: it reads user settings at load to build the
 * title, the storage path and the view check marks, then hands window display to
 * WinDisplayControllor and data work to the store from HelperDataProvider. Menu handlers save each
 * view or icon-size choice to Properties.Settings right away and then ask the controller to
 * redraw. Background jobs report progress through updateProcessInfo, which may be called from
 * other threads. The progress bar's visibility is the shared busy flag that FormClosing checks
 * before letting the window close.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Movies
{
    public class FormMainWindow : Form
    {
        /// <summary>
        /// Owns components created with it, such as the tool tip, so that Dispose can release them
        /// together.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem defineMovieFolderMenu;
        private ToolTip toolTip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem defaultDisplayToolStripMenuItem;
        private ToolStripMenuItem iconSizeToolStripMenuItem;
        private ToolStripMenuItem reloadMovieDetailsToolStripMenuItem;
        private ToolStripMenuItem iconDisplayToolStripMenuItem;
        private ToolStripMenuItem detailedDisplayMenuItem;
        private ToolStripMenuItem tinyIconToolStripMenuItem;
        private ToolStripMenuItem smallIconToolStripMenuItem;
        private ToolStripMenuItem normalIconToolStripMenuItem;
        private ToolStripMenuItem mediumIconToolStripMenuItem;
        private ToolStripMenuItem largeIconToolStripMenuItem;
        private ToolStripMenuItem detailsOnDetailedDisplayToolStripMenuItem;
        private ToolStripMenuItem titleToolStripMenuItem;
        private ToolStripMenuItem ratingToolStripMenuItem;
        private ToolStripMenuItem votesToolStripMenuItem;
        private ToolStripMenuItem runtimeToolStripMenuItem;
        private ToolStripMenuItem yearToolStripMenuItem;
        private ToolStripMenuItem ratedToolStripMenuItem;
        private ToolStripMenuItem genresToolStripMenuItem;
        private ToolStripMenuItem directorToolStripMenuItem;
        private ToolStripMenuItem writerToolStripMenuItem;
        private ToolStripMenuItem actorToolStripMenuItem;
        private ToolStripMenuItem plotToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem defaultSaveLocationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem downloadMovieDetailsToolStripMenuItem;
        /// <summary>
        /// The status strip holds the background-progress label and bar; their Visible state marks
        /// whether a background job is running.
        /// </summary>
        private StatusStrip statusStrip;
        private ToolStripStatusLabel bgProcessLabel;
        private ToolStripProgressBar bgProcessProgress;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem quickStartToolStripMenuItem;
        private ToolStripMenuItem changeNameToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem commentsOrReportBugToolStripMenuItem;

        /// <summary>
        /// The designer setup has to run first, because every handler and MainWindow_Load use the
        /// menu and status items it creates.
        /// </summary>
        public FormMainWindow()
        {
            this.InitializeComponent();
        }

        private void defineMovieFolderMenu_Click(object sender, EventArgs e)
        {
            WinDisplayControllor.ShowMovieDefineMovieWin();
        }

        private void showMyMovies_Click(object sender, EventArgs e)
        {
            WinDisplayControllor.ApplyChangesOnLoadedWin();
        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog1.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = saveFileDialog1.FileName;
            }
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in this.MdiChildren)
                childForm.Close();
        }

        /// <summary>
        /// Runs once, after the constructor and before the window is first shown.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            // The nickname takes priority over the first name, and the designer title is kept
            // inside brackets. For example, nickName "X" gives "X's Movie Manager [MyMo " followed
            // by the old title and "]". Names that are only whitespace count as unset.
            if (!Properties.Settings.Default.nickName.Trim().Equals(""))
                this.Text = Properties.Settings.Default.nickName + "'s Movie Manager [MyMo " + this.Text + "]";
            else if (!Properties.Settings.Default.firstName.Trim().Equals(""))
                this.Text = Properties.Settings.Default.firstName + "'s Movie Manager [MyMo " + this.Text + "]";
            else
                this.Text = "MyMo Manager [" + this.Text + "]";

            // An empty location is replaced by a MyMo_DataStore folder under the user's Personal
            // folder and saved. This happens before initDataStore, so the store is only
            // initialised once a location is set.
            if (Properties.Settings.Default.dataStoreLocation.Equals(""))
            {
                string myDirVal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Properties.Settings.Default.dataStoreLocation = myDirVal + System.IO.Path.DirectorySeparatorChar + "MyMo_DataStore";
                Properties.Settings.Default.Save();
            }

            // The controller gets this form as its MDI parent before any child window is shown
            // below.
            WinDisplayControllor.MDIParent = this;
            HelperDataProvider dataStore = HelperDataProvider.getDataStore();
            dataStore.initDataStore();

            // 0 means icon display; any other value means detailed. The check marks only mirror
            // the saved setting and switch no view themselves.
            if (Properties.Settings.Default.defaultDisplay == 0)
            {
                this.detailedDisplayMenuItem.Checked = false;
                this.iconDisplayToolStripMenuItem.Checked = true;
            }
            else
            {
                this.iconDisplayToolStripMenuItem.Checked = false;
                this.detailedDisplayMenuItem.Checked = true;
            }
            this.updateIconSizeInfo();

            // The default movie window is opened last, after the settings, the data store and the
            // menu checks are ready.
            WinDisplayControllor.ShowQuickStart(false);
            WinDisplayControllor.ShowDefaultMovieWin();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripComboBox1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripIconSize_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The rescan runs before the refresh, so the loaded windows redraw from the updated
        /// details.
        /// </summary>
        private void reloadMovieDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelperDataProvider.getDataStore().scanMoviesDetailsChanges();
            WinDisplayControllor.ApplyChangesOnLoadedWin();
        }

        /// <summary>
        /// The choice is saved at once, so MainWindow_Load restores the same check mark on the next
        /// start.
        /// </summary>
        private void iconDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.defaultDisplay = 0;
            Properties.Settings.Default.Save();
            this.detailedDisplayMenuItem.Checked = false;
            this.iconDisplayToolStripMenuItem.Checked = true;
            WinDisplayControllor.ShowMovieShelve();
        }

        private void detailedDisplayMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.defaultDisplay = 1;
            Properties.Settings.Default.Save();
            this.iconDisplayToolStripMenuItem.Checked = false;
            this.detailedDisplayMenuItem.Checked = true;
            WinDisplayControllor.ShowMovieList();
        }

        /// <summary>
        /// Shared by all five icon-size items. Each item's Tag holds the string "0" to "4", which
        /// becomes the saved buttonSize; for example, the "Medium Icon" item has Tag "3". All
        /// checks are cleared first, so only the clicked item stays checked.
        /// </summary>
        private void sizeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem ts = (ToolStripMenuItem)sender;
            int buttonSize = Convert.ToInt32(ts.Tag);

            this.tinyIconToolStripMenuItem.Checked = false;
            this.smallIconToolStripMenuItem.Checked = false;
            this.normalIconToolStripMenuItem.Checked = false;
            this.mediumIconToolStripMenuItem.Checked = false;
            this.largeIconToolStripMenuItem.Checked = false;

            Properties.Settings.Default.buttonSize = buttonSize;
            Properties.Settings.Default.Save();
            ts.Checked = true;

            // The shelf is shown only after the new size is saved, and it opens even if the
            // detailed view was active.
            WinDisplayControllor.ShowMovieShelve();
        }

        /// <summary>
        /// Maps the saved buttonSize back to one checked item, the reverse of the Tag values. 0
        /// maps to the hidden "Tiny Icon" item; 4, and any value outside 0–3, maps to "Large Icon".
        /// </summary>
        private void updateIconSizeInfo()
        {
            this.tinyIconToolStripMenuItem.Checked = false;
            this.smallIconToolStripMenuItem.Checked = false;
            this.normalIconToolStripMenuItem.Checked = false;
            this.mediumIconToolStripMenuItem.Checked = false;
            this.largeIconToolStripMenuItem.Checked = false;
            switch (Properties.Settings.Default.buttonSize)
            {
                case 0:
                    this.tinyIconToolStripMenuItem.Checked = true;
                    return;
                case 1:
                    this.smallIconToolStripMenuItem.Checked = true;
                    return;
                case 2:
                    this.normalIconToolStripMenuItem.Checked = true;
                    return;
                case 3:
                    this.mediumIconToolStripMenuItem.Checked = true;
                    return;
                default:
                    this.largeIconToolStripMenuItem.Checked = true;
                    return;
            }
        }

        private void defaultSaveLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WinDisplayControllor.ShowDataStoreWin();
        }

        private void downloadMovieDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WinDisplayControllor.ShowDetailsDownloadWin();
        }

        /// <summary>
        /// Clicking the progress bar opens the background job details.
        /// </summary>
        private void bgProcessProgress_Click(object sender, EventArgs e)
        {
            HelperBGProcesses.showProgressDetails();
        }

        /// <summary>
        /// Safe to call from worker threads. Off the UI thread it re-calls itself through Invoke,
        /// which blocks the caller until the UI thread has handled it. Values 1 to 99 show the bar
        /// at that percent; 0, 100 and above, or negatives hide it, for example 45 shows it and 100
        /// hides it.
        /// </summary>
        public void updateProcessInfo(int percent)
        {
            if (this.statusStrip.InvokeRequired)
            {
                this.Invoke(new FormMainWindow.UpdateProcessInfo(this.updateProcessInfo), percent);
            }
            else if (percent < 100 && percent > 0)
            {
                this.bgProcessProgress.Value = percent;
                this.bgProcessProgress.Visible = true;
                this.bgProcessLabel.Visible = true;
            }
            else
            {
                this.bgProcessProgress.Visible = false;
                this.bgProcessLabel.Visible = false;
            }
        }

        /// <summary>
        /// Any close, including Exit, is cancelled while the bar is visible, meaning the last
        /// reported progress was between 1 and 99. The user gets a message and the job details
        /// instead.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.bgProcessProgress.Visible)
                return;
            e.Cancel = true;
            WinDisplayControllor.DisplayDialog("Can't close before Background Process finishes their Job(s)");
            HelperBGProcesses.showProgressDetails();
        }

        private void commentsOrReportBugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the feedback web page in the system's default handler.
            Process.Start("http://code.google.com/p/dorvarex-mymo/issues/entry");
        }

        private void changeNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WinDisplayControllor.ShowChangeName();
        }

        private void quickStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WinDisplayControllor.ShowQuickStart(true);
        }

        /// <summary>
        /// Releases the components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, where each Tag string feeds sizeIconToolStripMenuItem_Click. It also
        /// builds the status strip, with the progress items hidden until a job reports. Layout
        /// stays suspended until everything is added, and the form is an MDI container that opens
        /// maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormMainWindow));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadMovieDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.defineMovieFolderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadMovieDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailedDisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tinyIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsOnDetailedDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ratingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.votesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runtimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ratedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.directorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultSaveLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.commentsOrReportBugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.bgProcessLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bgProcessProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[4]
      {
        this.fileMenu,
        this.viewToolStripMenuItem,
        this.optionsToolStripMenuItem,
        this.helpToolStripMenuItem
      });
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1071, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            this.fileMenu.DropDownItems.AddRange(new ToolStripItem[6]
      {
        this.reloadMovieDetailsToolStripMenuItem,
        this.toolStripSeparator2,
        this.defineMovieFolderMenu,
        this.downloadMovieDetailsToolStripMenuItem,
        this.toolStripSeparator1,
        this.exitToolStripMenuItem
      });
            this.fileMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(57, 20);
            this.fileMenu.Text = "&Movies";
            this.reloadMovieDetailsToolStripMenuItem.Name = "reloadMovieDetailsToolStripMenuItem";
            this.reloadMovieDetailsToolStripMenuItem.ShortcutKeys = Keys.F5;
            this.reloadMovieDetailsToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.reloadMovieDetailsToolStripMenuItem.Text = "&Reload \"My Movies\"";
            this.reloadMovieDetailsToolStripMenuItem.Click += new System.EventHandler(this.reloadMovieDetailsToolStripMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(242, 6);
            this.defineMovieFolderMenu.ImageTransparentColor = System.Drawing.Color.Black;
            this.defineMovieFolderMenu.Name = "defineMovieFolderMenu";
            this.defineMovieFolderMenu.ShortcutKeys = Keys.D | Keys.Control;
            this.defineMovieFolderMenu.Size = new System.Drawing.Size(245, 22);
            this.defineMovieFolderMenu.Text = "&Define Movie Directories";
            this.defineMovieFolderMenu.Click += new System.EventHandler(this.defineMovieFolderMenu_Click);
            this.downloadMovieDetailsToolStripMenuItem.Name = "downloadMovieDetailsToolStripMenuItem";
            this.downloadMovieDetailsToolStripMenuItem.ShortcutKeys = Keys.L | Keys.Control;
            this.downloadMovieDetailsToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.downloadMovieDetailsToolStripMenuItem.Text = "Down&load Movie Details";
            this.downloadMovieDetailsToolStripMenuItem.Click += new System.EventHandler(this.downloadMovieDetailsToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(242, 6);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[3]
      {
        this.defaultDisplayToolStripMenuItem,
        this.iconSizeToolStripMenuItem,
        this.detailsOnDetailedDisplayToolStripMenuItem
      });
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            this.defaultDisplayToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
      {
        this.iconDisplayToolStripMenuItem,
        this.detailedDisplayMenuItem
      });
            this.defaultDisplayToolStripMenuItem.Name = "defaultDisplayToolStripMenuItem";
            this.defaultDisplayToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.defaultDisplayToolStripMenuItem.Text = "&Default Display";
            this.iconDisplayToolStripMenuItem.Checked = true;
            this.iconDisplayToolStripMenuItem.CheckState = CheckState.Checked;
            this.iconDisplayToolStripMenuItem.Name = "iconDisplayToolStripMenuItem";
            this.iconDisplayToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.iconDisplayToolStripMenuItem.Text = "Icon Display";
            this.iconDisplayToolStripMenuItem.Click += new System.EventHandler(this.iconDisplayToolStripMenuItem_Click);
            this.detailedDisplayMenuItem.Name = "detailedDisplayMenuItem";
            this.detailedDisplayMenuItem.Size = new System.Drawing.Size(158, 22);
            this.detailedDisplayMenuItem.Text = "Detailed Display";
            this.detailedDisplayMenuItem.Click += new System.EventHandler(this.detailedDisplayMenuItem_Click);
            this.iconSizeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[5]
      {
        this.tinyIconToolStripMenuItem,
        this.smallIconToolStripMenuItem,
        this.normalIconToolStripMenuItem,
        this.mediumIconToolStripMenuItem,
        this.largeIconToolStripMenuItem
      });
            this.iconSizeToolStripMenuItem.Name = "iconSizeToolStripMenuItem";
            this.iconSizeToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.iconSizeToolStripMenuItem.Text = "Icon size on Icon Display";
            this.tinyIconToolStripMenuItem.Name = "tinyIconToolStripMenuItem";
            this.tinyIconToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.tinyIconToolStripMenuItem.Tag = "0";
            this.tinyIconToolStripMenuItem.Text = "Tiny Icon";
            this.tinyIconToolStripMenuItem.Visible = false;
            this.tinyIconToolStripMenuItem.Click += new System.EventHandler(this.sizeIconToolStripMenuItem_Click);
            this.smallIconToolStripMenuItem.Checked = true;
            this.smallIconToolStripMenuItem.CheckState = CheckState.Checked;
            this.smallIconToolStripMenuItem.Name = "smallIconToolStripMenuItem";
            this.smallIconToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.smallIconToolStripMenuItem.Tag = "1";
            this.smallIconToolStripMenuItem.Text = "Small Icon";
            this.smallIconToolStripMenuItem.Click += new System.EventHandler(this.sizeIconToolStripMenuItem_Click);
            this.normalIconToolStripMenuItem.Name = "normalIconToolStripMenuItem";
            this.normalIconToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.normalIconToolStripMenuItem.Tag = "2";
            this.normalIconToolStripMenuItem.Text = "Normal Icon";
            this.normalIconToolStripMenuItem.Click += new System.EventHandler(this.sizeIconToolStripMenuItem_Click);
            this.mediumIconToolStripMenuItem.Name = "mediumIconToolStripMenuItem";
            this.mediumIconToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.mediumIconToolStripMenuItem.Tag = "3";
            this.mediumIconToolStripMenuItem.Text = "Medium Icon";
            this.mediumIconToolStripMenuItem.Click += new System.EventHandler(this.sizeIconToolStripMenuItem_Click);
            this.largeIconToolStripMenuItem.Name = "largeIconToolStripMenuItem";
            this.largeIconToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.largeIconToolStripMenuItem.Tag = "4";
            this.largeIconToolStripMenuItem.Text = "Large Icon";
            this.largeIconToolStripMenuItem.Click += new System.EventHandler(this.sizeIconToolStripMenuItem_Click);
            this.detailsOnDetailedDisplayToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[11]
      {
        this.titleToolStripMenuItem,
        this.ratingToolStripMenuItem,
        this.votesToolStripMenuItem,
        this.runtimeToolStripMenuItem,
        this.yearToolStripMenuItem,
        this.ratedToolStripMenuItem,
        this.genresToolStripMenuItem,
        this.directorToolStripMenuItem,
        this.writerToolStripMenuItem,
        this.actorToolStripMenuItem,
        this.plotToolStripMenuItem
      });
            this.detailsOnDetailedDisplayToolStripMenuItem.Name = "detailsOnDetailedDisplayToolStripMenuItem";
            this.detailsOnDetailedDisplayToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.detailsOnDetailedDisplayToolStripMenuItem.Text = "Details on Detailed Display";
            this.detailsOnDetailedDisplayToolStripMenuItem.Visible = false;
            this.titleToolStripMenuItem.Name = "titleToolStripMenuItem";
            this.titleToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.titleToolStripMenuItem.Text = "Title";
            this.ratingToolStripMenuItem.Name = "ratingToolStripMenuItem";
            this.ratingToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ratingToolStripMenuItem.Text = "Rating";
            this.votesToolStripMenuItem.Name = "votesToolStripMenuItem";
            this.votesToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.votesToolStripMenuItem.Text = "Votes";
            this.runtimeToolStripMenuItem.Name = "runtimeToolStripMenuItem";
            this.runtimeToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.runtimeToolStripMenuItem.Text = "Runtime";
            this.yearToolStripMenuItem.Name = "yearToolStripMenuItem";
            this.yearToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.yearToolStripMenuItem.Text = "Year";
            this.ratedToolStripMenuItem.Name = "ratedToolStripMenuItem";
            this.ratedToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ratedToolStripMenuItem.Text = "Rated";
            this.genresToolStripMenuItem.Name = "genresToolStripMenuItem";
            this.genresToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.genresToolStripMenuItem.Text = "Genres";
            this.directorToolStripMenuItem.Name = "directorToolStripMenuItem";
            this.directorToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.directorToolStripMenuItem.Text = "Director";
            this.writerToolStripMenuItem.Name = "writerToolStripMenuItem";
            this.writerToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.writerToolStripMenuItem.Text = "Writer";
            this.actorToolStripMenuItem.Name = "actorToolStripMenuItem";
            this.actorToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.actorToolStripMenuItem.Text = "Actor";
            this.plotToolStripMenuItem.Name = "plotToolStripMenuItem";
            this.plotToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.plotToolStripMenuItem.Text = "Plot";
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
      {
        this.defaultSaveLocationToolStripMenuItem,
        this.changeNameToolStripMenuItem
      });
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.defaultSaveLocationToolStripMenuItem.Name = "defaultSaveLocationToolStripMenuItem";
            this.defaultSaveLocationToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.defaultSaveLocationToolStripMenuItem.Text = "Data Store Location";
            this.defaultSaveLocationToolStripMenuItem.Click += new System.EventHandler(this.defaultSaveLocationToolStripMenuItem_Click);
            this.changeNameToolStripMenuItem.Name = "changeNameToolStripMenuItem";
            this.changeNameToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.changeNameToolStripMenuItem.Text = "Change Personal Details";
            this.changeNameToolStripMenuItem.Click += new System.EventHandler(this.changeNameToolStripMenuItem_Click);
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[3]
      {
        this.quickStartToolStripMenuItem,
        this.toolStripMenuItem1,
        this.commentsOrReportBugToolStripMenuItem
      });
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.quickStartToolStripMenuItem.Name = "quickStartToolStripMenuItem";
            this.quickStartToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.quickStartToolStripMenuItem.Text = "Quick Start";
            this.quickStartToolStripMenuItem.Click += new System.EventHandler(this.quickStartToolStripMenuItem_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(209, 6);
            this.commentsOrReportBugToolStripMenuItem.Name = "commentsOrReportBugToolStripMenuItem";
            this.commentsOrReportBugToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.commentsOrReportBugToolStripMenuItem.Text = "Comments or, Report Bug";
            this.commentsOrReportBugToolStripMenuItem.Click += new System.EventHandler(this.commentsOrReportBugToolStripMenuItem_Click);
            this.statusStrip.Items.AddRange(new ToolStripItem[2]
      {
        this.bgProcessLabel,
        this.bgProcessProgress
      });
            this.statusStrip.Location = new System.Drawing.Point(0, 578);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1071, 22);
            this.statusStrip.TabIndex = 2;
            this.bgProcessLabel.Name = "bgProcessLabel";
            this.bgProcessLabel.Size = new System.Drawing.Size(114, 17);
            this.bgProcessLabel.Text = "Background Process";
            this.bgProcessLabel.Visible = false;
            this.bgProcessProgress.Name = "bgProcessProgress";
            this.bgProcessProgress.Size = new System.Drawing.Size(200, 16);
            this.bgProcessProgress.Visible = false;
            this.bgProcessProgress.Click += new System.EventHandler(this.bgProcessProgress_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 600);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMainWindow";
            this.Tag = "";
            this.Text = "6.0.1 *Beta";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainWindow_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Has the same signature as updateProcessInfo, so Invoke can pass that method to the UI
        /// thread with the percent as its one argument.
        /// </summary>
        private delegate void UpdateProcessInfo(int perc);
    }
}
