/*
 * Shows a three-tab welcome wizard: an overview tab that greets the user by the saved first name,
 * then one tab per setup step. The Setup, Next and Back buttons all go through ShowTab, which
 * shifts the tab control's current index by a relative offset and stores the result in shownTab.
 * Every Close button and the final Done button dispose the form. The "here" links and the hidden
 * menu items call WinDisplayControllor to open the define-movies or download-details window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Movies
{
    public class FormQuickStart : Form
    {
        private IContainer components = null;
        private TabControl quickSetupTabs;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label1;
        private TabPage tabPage3;
        private Label label3;
        private Label label2;
        private Label label5;
        private Label label6;
        private Label label7;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label8;
        private Label label9;
        private LinkLabel openDefineLocation;
        private Panel panel1;
        private Button overviewClose;
        private Button overviewSetup;
        private Panel panel2;
        private Button step1Back;
        private Button step1Close;
        private Button step1Next;
        private Panel panel3;
        private Button step2Back;
        private Button step2Close;
        private Button step2Next;
        private LinkLabel openDownload;
        private Label nameLabel;
        private MenuStrip menuStrip;
        private ToolStripMenuItem download;
        private ToolStripMenuItem define;

        /// <summary>
        /// Index of the tab last chosen by ShowTab, starting at 0, the overview tab.
        /// </summary>
        private int shownTab = 0;

        public FormQuickStart()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormQuickStart));
            this.quickSetupTabs = new TabControl();
            this.tabPage1 = new TabPage();
            this.nameLabel = new Label();
            this.panel1 = new Panel();
            this.overviewClose = new Button();
            this.overviewSetup = new Button();
            this.label5 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.menuStrip = new MenuStrip();
            this.download = new ToolStripMenuItem();
            this.define = new ToolStripMenuItem();
            this.tabPage2 = new TabPage();
            this.panel2 = new Panel();
            this.step1Back = new Button();
            this.step1Close = new Button();
            this.step1Next = new Button();
            this.openDefineLocation = new LinkLabel();
            this.pictureBox1 = new PictureBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.tabPage3 = new TabPage();
            this.openDownload = new LinkLabel();
            this.panel3 = new Panel();
            this.step2Back = new Button();
            this.step2Close = new Button();
            this.step2Next = new Button();
            this.label9 = new Label();
            this.pictureBox2 = new PictureBox();
            this.label8 = new Label();
            this.quickSetupTabs.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // quickSetupTabs
            // 
            this.quickSetupTabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.quickSetupTabs.Controls.Add(this.tabPage1);
            this.quickSetupTabs.Controls.Add(this.tabPage2);
            this.quickSetupTabs.Controls.Add(this.tabPage3);
            this.quickSetupTabs.Location = new Point(0, 2);
            this.quickSetupTabs.Name = "quickSetupTabs";
            this.quickSetupTabs.SelectedIndex = 0;
            this.quickSetupTabs.Size = new Size(698, 484);
            this.quickSetupTabs.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackgroundImage = Properties.Resources.quickStartBG1;
            this.tabPage1.Controls.Add(this.nameLabel);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.menuStrip);
            this.tabPage1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(690, 458);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Overview";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.nameLabel.Location = new Point(77, 74);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new Size(109, 22);
            this.nameLabel.TabIndex = 6;
            this.nameLabel.Text = "Hello There !!!";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.overviewClose);
            this.panel1.Controls.Add(this.overviewSetup);
            this.panel1.Location = new Point(9, 419);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(671, 33);
            this.panel1.TabIndex = 5;
            // 
            // overviewClose
            // 
            this.overviewClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.overviewClose.Location = new Point(7, 5);
            this.overviewClose.Name = "overviewClose";
            this.overviewClose.Size = new Size(95, 23);
            this.overviewClose.TabIndex = 10;
            this.overviewClose.Text = "Close";
            this.overviewClose.UseVisualStyleBackColor = true;
            this.overviewClose.Click += new EventHandler(this.overviewClose_Click);
            // 
            // overviewSetup
            // 
            this.overviewSetup.Location = new Point(544, 4);
            this.overviewSetup.Name = "overviewSetup";
            this.overviewSetup.Size = new Size(118, 23);
            this.overviewSetup.TabIndex = 9;
            this.overviewSetup.Text = "Setup >>";
            this.overviewSetup.UseVisualStyleBackColor = true;
            this.overviewSetup.Click += new EventHandler(this.overviewSetup_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(81, 254);
            this.label5.Name = "label5";
            this.label5.Size = new Size(543, 66);
            this.label5.TabIndex = 4;
            this.label5.Text = "MyMo tries minimizing manual intervention by applying its name comparison\r\nalgorithm for names of movies from multiple sources (currently IMDB and\r\nTMDB).";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(93, 193);
            this.label3.Name = "label3";
            this.label3.Size = new Size(492, 22);
            this.label3.TabIndex = 2;
            this.label3.Text = "->   Step 2: Start the automatic download of details for all your movies ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(93, 160);
            this.label2.Name = "label2";
            this.label2.Size = new Size(424, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "->   Step 1: Locate the Movies on your Computer/Hard Drive";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(73, 112);
            this.label1.Name = "label1";
            this.label1.Size = new Size(454, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Configure your setup of MyMo using two basic steps listed below";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.download,
            this.define});
            this.menuStrip.Location = new Point(3, 3);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new Size(684, 24);
            this.menuStrip.TabIndex = 7;
            this.menuStrip.Text = "menuStrip";
            this.menuStrip.Visible = false;
            // 
            // download
            // 
            this.download.Name = "download";
            this.download.ShortcutKeys = Keys.Control | Keys.L;
            this.download.Size = new Size(111, 20);
            this.download.Text = "Download Details";
            this.download.Click += new EventHandler(this.download_Click);
            // 
            // define
            // 
            this.define.Name = "define";
            this.define.ShortcutKeys = Keys.Control | Keys.D;
            this.define.Size = new Size(94, 20);
            this.define.Text = "Define Movies";
            this.define.Click += new EventHandler(this.define_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackgroundImage = Properties.Resources.quickStartBG1;
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.openDefineLocation);
            this.tabPage2.Controls.Add(this.pictureBox1);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(690, 458);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Step 1";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.step1Back);
            this.panel2.Controls.Add(this.step1Close);
            this.panel2.Controls.Add(this.step1Next);
            this.panel2.Location = new Point(10, 420);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(671, 33);
            this.panel2.TabIndex = 9;
            // 
            // step1Back
            // 
            this.step1Back.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.step1Back.Location = new Point(411, 4);
            this.step1Back.Name = "step1Back";
            this.step1Back.Size = new Size(118, 23);
            this.step1Back.TabIndex = 11;
            this.step1Back.Text = "<< Back";
            this.step1Back.UseVisualStyleBackColor = true;
            this.step1Back.Click += new EventHandler(this.step1Back_Click);
            // 
            // step1Close
            // 
            this.step1Close.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.step1Close.Location = new Point(7, 5);
            this.step1Close.Name = "step1Close";
            this.step1Close.Size = new Size(95, 23);
            this.step1Close.TabIndex = 10;
            this.step1Close.Text = "Close";
            this.step1Close.UseVisualStyleBackColor = true;
            this.step1Close.Click += new EventHandler(this.step1Close_Click);
            // 
            // step1Next
            // 
            this.step1Next.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.step1Next.Location = new Point(544, 4);
            this.step1Next.Name = "step1Next";
            this.step1Next.Size = new Size(118, 23);
            this.step1Next.TabIndex = 9;
            this.step1Next.Text = "Next >>";
            this.step1Next.UseVisualStyleBackColor = true;
            this.step1Next.Click += new EventHandler(this.step1Next_Click);
            // 
            // openDefineLocation
            // 
            this.openDefineLocation.AutoSize = true;
            this.openDefineLocation.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.openDefineLocation.LinkColor = Color.FromArgb(0, 0, 192);
            this.openDefineLocation.Location = new Point(124, 17);
            this.openDefineLocation.Name = "openDefineLocation";
            this.openDefineLocation.Size = new Size(42, 22);
            this.openDefineLocation.TabIndex = 8;
            this.openDefineLocation.TabStop = true;
            this.openDefineLocation.Text = "here";
            this.openDefineLocation.VisitedLinkColor = Color.FromArgb(0, 0, 192);
            this.openDefineLocation.LinkClicked += new LinkLabelLinkClickedEventHandler(this.openDefineLocation_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox1.InitialImage = ((Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new Point(89, 204);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(515, 206);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(85, 17);
            this.label7.Name = "label7";
            this.label7.Size = new Size(589, 176);
            this.label7.TabIndex = 2;
            this.label7.Text = resources.GetString("label7.Text");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Monotype Corsiva", 15.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(9, 15);
            this.label6.Name = "label6";
            this.label6.Size = new Size(71, 25);
            this.label6.TabIndex = 1;
            this.label6.Text = "Step 1:";
            // 
            // tabPage3
            // 
            this.tabPage3.BackgroundImage = Properties.Resources.quickStartBG1;
            this.tabPage3.Controls.Add(this.openDownload);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.pictureBox2);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(690, 458);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Step 2";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // openDownload
            // 
            this.openDownload.AutoSize = true;
            this.openDownload.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.openDownload.LinkColor = Color.FromArgb(0, 0, 192);
            this.openDownload.Location = new Point(181, 120);
            this.openDownload.Name = "openDownload";
            this.openDownload.Size = new Size(42, 22);
            this.openDownload.TabIndex = 11;
            this.openDownload.TabStop = true;
            this.openDownload.Text = "here";
            this.openDownload.VisitedLinkColor = Color.FromArgb(0, 0, 192);
            this.openDownload.LinkClicked += new LinkLabelLinkClickedEventHandler(this.openDownload_LinkClicked);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.step2Back);
            this.panel3.Controls.Add(this.step2Close);
            this.panel3.Controls.Add(this.step2Next);
            this.panel3.Location = new Point(10, 420);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(671, 33);
            this.panel3.TabIndex = 10;
            // 
            // step2Back
            // 
            this.step2Back.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.step2Back.Location = new Point(411, 4);
            this.step2Back.Name = "step2Back";
            this.step2Back.Size = new Size(118, 23);
            this.step2Back.TabIndex = 11;
            this.step2Back.Text = "<< Back";
            this.step2Back.UseVisualStyleBackColor = true;
            this.step2Back.Click += new EventHandler(this.step2Back_Click);
            // 
            // step2Close
            // 
            this.step2Close.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.step2Close.Location = new Point(7, 5);
            this.step2Close.Name = "step2Close";
            this.step2Close.Size = new Size(95, 23);
            this.step2Close.TabIndex = 10;
            this.step2Close.Text = "Close";
            this.step2Close.UseVisualStyleBackColor = true;
            this.step2Close.Click += new EventHandler(this.step2Close_Click);
            // 
            // step2Next
            // 
            this.step2Next.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.step2Next.Location = new Point(544, 4);
            this.step2Next.Name = "step2Next";
            this.step2Next.Size = new Size(118, 23);
            this.step2Next.TabIndex = 9;
            this.step2Next.Text = "Done";
            this.step2Next.UseVisualStyleBackColor = true;
            this.step2Next.Click += new EventHandler(this.step2Next_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Monotype Corsiva", 15.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(9, 11);
            this.label9.Name = "label9";
            this.label9.Size = new Size(71, 25);
            this.label9.TabIndex = 5;
            this.label9.Text = "Step 2:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ((Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.InitialImage = ((Image)(resources.GetObject("pictureBox2.InitialImage")));
            this.pictureBox2.Location = new Point(86, 171);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(560, 228);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(82, 11);
            this.label8.Name = "label8";
            this.label8.Size = new Size(543, 154);
            this.label8.TabIndex = 3;
            this.label8.Text = resources.GetString("label8.Text");
            // 
            // FormQuickStart
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(696, 485);
            this.ControlBox = false;
            this.Controls.Add(this.quickSetupTabs);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormQuickStart";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Quick Start";
            this.Load += new EventHandler(this.FormQuickStart_Load);
            this.quickSetupTabs.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Closing disposes the form at once; the Close buttons on both step tabs and the Done
        /// button do the same.
        /// </summary>
        private void overviewClose_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Replaces the default "Hello There !!!" text only when the saved first name holds some
        /// non-space text. Leading and trailing spaces are trimmed before the greeting is built. A
        /// null or all-space name keeps the default.
        /// </summary>
        private void FormQuickStart_Load(object sender, EventArgs e)
        {
            string firstName = Properties.Settings.Default.firstName;
            if (firstName != null && !firstName.Trim().Equals(""))
            {
                nameLabel.Text = "Hello " + firstName.Trim() + "!!!";
            }
        }

        private void overviewSetup_Click(object sender, EventArgs e)
        {
            ShowTab(1);
        }

        /// <summary>
        /// Moves relative to the tab now selected, not to shownTab, so it also works after the user
        /// has clicked a tab header. For example, from Step 1 (index 1), a move of -1 selects index
        /// 0, the overview.
        /// </summary>
        private void ShowTab(int move)
        {
            shownTab = quickSetupTabs.SelectedIndex + move;
            quickSetupTabs.SelectedTab = quickSetupTabs.TabPages[shownTab];
        }

        private void step1Next_Click(object sender, EventArgs e)
        {
            ShowTab(1);
        }

        private void step1Back_Click(object sender, EventArgs e)
        {
            ShowTab(-1);
        }

        private void step2Back_Click(object sender, EventArgs e)
        {
            ShowTab(-1);
        }

        private void step2Next_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void step2Close_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void step1Close_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// The link does not close this form.
        /// </summary>
        private void openDefineLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WinDisplayControllor.ShowMovieDefineMovieWin();
        }

        private void openDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WinDisplayControllor.ShowDetailsDownloadWin();
        }

        /// <summary>
        /// These hidden menu items do the same two things as the links, with Ctrl+L and Ctrl+D set
        /// as their shortcut keys.
        /// </summary>
        private void download_Click(object sender, EventArgs e)
        {
            WinDisplayControllor.ShowDetailsDownloadWin();
        }

        private void define_Click(object sender, EventArgs e)
        {
            WinDisplayControllor.ShowMovieDefineMovieWin();
        }


    }
}
