/*
 * Shows the running background jobs, one group box per job holding that job's own progress bar,
 * and polls them on a timer. Each tick asks every job for its percentage, sends the average to the
 * main window's toolbar, and when a job reaches 100 either shows or disposes that job's window,
 * then disposes this form and asks HelperBGProcesses to rebuild it. Clicking a progress bar shows
 * the job window kept in its Tag. Removing a group box from the panel also disposes the form and
 * triggers the same rebuild.
 */
namespace Movies
{
    public class FormBGProcesses : System.Windows.Forms.Form
    {
        /// <summary>
        /// The caller's own list object, kept by reference, so any change the caller makes to it is
        /// seen on the next load or tick; Load skips null entries.
        /// </summary>
        private System.Collections.Generic.List<HelperBGProcesses> list;
        /// <summary>
        /// One slot per entry of list, at the same index; slots of null or finished jobs stay null.
        /// </summary>
        private System.Windows.Forms.GroupBox[] processName;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent inside components, so it is disposed with the form; the
        /// constructor enables it.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.FlowLayoutPanel bgProcessPanel;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Button okButton;

        /// <summary>
        /// InitializeComponent has to run first because it creates the timer that is enabled here;
        /// the timer's ticks then run on the UI thread.
        /// </summary>
        public FormBGProcesses(System.Collections.Generic.List<HelperBGProcesses> listPassed)
        {
            this.InitializeComponent();
            this.list = listPassed;
            this.timer.Enabled = true;
        }

        /// <summary>
        /// Only hides: the form stays alive and its timer keeps ticking, so the toolbar percentage
        /// goes on updating.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        #region BackgroundProcesses_Load
        /// <summary>
        /// Rebuilds the panel from list on every load: one group box per live job, each holding
        /// that job's progress bar.
        /// </summary>
        private void BackgroundProcesses_Load(object sender, System.EventArgs e)
        {
            this.bgProcessPanel.Controls.Clear();
            if (this.list.Count > 0)
            {
                this.processName = new System.Windows.Forms.GroupBox[this.list.Count];
                int i = 0;
                foreach (HelperBGProcesses helper in this.list)
                {
                    // A skipped entry still advances i, so processName keeps the same index as
                    // list.
                    if (helper == null || helper.Completed)
                    {
                        i++;
                        continue;
                    }
                    
                    this.processName[i] = new System.Windows.Forms.GroupBox();

                    //
                    // progressBarName
                    //
                    this.processName[i].BackColor = System.Drawing.SystemColors.Control;
                    this.processName[i].FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    this.processName[i].Location = new System.Drawing.Point(3, 3);
                    this.processName[i].Size = new System.Drawing.Size(264, 43);
                    this.processName[i].TabIndex = 0;
                    this.processName[i].TabStop = false;
                    this.processName[i].Text = helper.Label;

                    //
                    // progressBar
                    //
                    System.Windows.Forms.ProgressBar progressBar = helper.ProgressBar;
                    // The job's own progress bar is reused rather than a new one made, so the
                    // values the job sets show here; adding it to the group box moves it out of
                    // any earlier parent.
                    progressBar.Location = new System.Drawing.Point(6, 14);
                    progressBar.Size = new System.Drawing.Size(252, 23);
                    progressBar.TabIndex = 0;
                    progressBar.Click += new System.EventHandler(this.progressBar_Click);
                    // Tag carries the job so progressBar_Click can find its window.
                    progressBar.Tag = helper;
                    
                    // ParentControl records the group box so disposeControl knows what to remove
                    // from the panel.
                    helper.ParentControl = this.processName[i];
                    this.processName[i].Controls.Add(progressBar);

                    //
                    // BGProcessPanel
                    //
                    this.bgProcessPanel.Controls.Add(this.processName[i]);
                    i++;
                }
            }
        }
        #endregion

        #region addProcessTab()
        /// <summary>
        /// Sets up one job the same way Load does, but adds the progress bar straight to the panel
        /// rather than into the group box.
        /// </summary>
        private void addProcessTab(HelperBGProcesses helper, System.Windows.Forms.GroupBox processName)
        {
            //
            // progressBarName
            //
            processName.BackColor = System.Drawing.SystemColors.Control;
            processName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            processName.Location = new System.Drawing.Point(3, 3);
            processName.Size = new System.Drawing.Size(264, 43);
            processName.TabIndex = 0;
            processName.TabStop = false;
            processName.Text = helper.Label;

            //
            // progressBar
            //
            System.Windows.Forms.ProgressBar progressBar = helper.ProgressBar;
            progressBar.Location = new System.Drawing.Point(6, 14);
            progressBar.Size = new System.Drawing.Size(252, 23);
            progressBar.TabIndex = 0;
            progressBar.Click += new System.EventHandler(this.progressBar_Click);
            progressBar.Tag = helper;

            helper.ParentControl = processName;

            //
            // BGProcessPanel
            //
            this.bgProcessPanel.Controls.Add(progressBar); 
        }
        #endregion

        #region showHiddenForm()
        /// <summary>
        /// Delegate used to re-enter showHiddenForm on the thread that owns the form.
        /// </summary>
        private delegate void ShowHiddenForm(System.Windows.Forms.Form formHelper);
        private void showHiddenForm(System.Windows.Forms.Form formHelper)
        {
            // Show must run on the thread that owns formHelper, so a call from another thread
            // re-enters through Invoke, which blocks until that thread has run it.
            if (formHelper.InvokeRequired)
            {
                ShowHiddenForm sh = new ShowHiddenForm(showHiddenForm);
                formHelper.Invoke(sh, new object[] { formHelper});
                return;
            }
            try
            {
                formHelper.Show();
            }
            catch (System.Exception ex)
            {
                // If Show throws, the form is disposed; both errors go to OmitWarning rather than
                // being rethrown, and the user sees one dialog.
                try
                {
                    formHelper.Dispose();
                }
                catch (System.Exception innerEx)
                {
                    HelperContentProvider.OmitWarning(innerEx);
                }
                HelperContentProvider.OmitWarning(ex);
                WinDisplayControllor.DisplayDialog("Unable to Show the Background Process", false);
            }
        }
        #endregion

        #region progressBar_Click
        /// <summary>
        /// The sender is a progress bar set up in Load; a bar without a Tag is ignored.
        /// </summary>
        private void progressBar_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form formHelper = null;
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
            //
            // Check user interface for this processName
            //
            if (control.Tag != null)
            {
                HelperBGProcesses helperNeeded = (HelperBGProcesses)control.Tag;
                formHelper = helperNeeded.Form;
                this.showHiddenForm(formHelper);
            }
        }        
        #endregion

        #region Dispose Functions
        #region disposeThis()
        private delegate void DisposeThis();
        /// <summary>
        /// Re-enters through the main window's Invoke when called off the UI thread, then disposes
        /// this form.
        /// </summary>
        private void disposeThis()
        {
            if (this.InvokeRequired)
            {
                DisposeThis dispThis = new DisposeThis(disposeThis);
                WinDisplayControllor.MDIParent.Invoke(dispThis, new object[] { });
                return;
            }
            this.Dispose();
        }
        #endregion

        #region DisposeControl
        private delegate void DisposeControl(HelperBGProcesses ctl);
        /// <summary>
        /// Removing the group box raises the panel's ControlRemoved, which disposes this form and
        /// asks for a rebuild, so one call both drops the job and refreshes the window.
        /// </summary>
        private void disposeControl(HelperBGProcesses helper)
        {
            if (helper.ParentControl.InvokeRequired)
            {
                // The InvokeRequired property is true, meaning that 
                // we must use Invoke to safely re-enter this method
                // in the proper thread context.
                DisposeControl dc = new DisposeControl(disposeControl);
                this.Invoke(dc, new object[] { helper });
                return;
            }
            this.bgProcessPanel.Controls.Remove(helper.ParentControl);
        }
        #endregion
        #endregion

        #region bgProcessPanel Events
        #region bgProcessPanel_ControlRemoved()
        /// <summary>
        /// Any removal from the panel ends this form; reloadBGProcessWin is called after Dispose.
        /// </summary>
        private void bgProcessPanel_ControlRemoved(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            this.Dispose();
            HelperBGProcesses.reloadBGProcessWin();
        }
        #endregion
        #endregion

        #region timer_tick()
        /// <summary>
        /// Averages all jobs' percentages for the toolbar and handles those that reached 100. For
        /// example, jobs at 40, 70 and 100 give 210 / 3 = 70 with integer division, and the last
        /// one is treated as done.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            int progressBarPercentage = 0;
            int count = 0;
            // The designer leaves Interval at the Timer default of 100 ms, so the first tick comes
            // quickly and each later one comes a second apart.
            this.timer.Interval = 1000;
            bool completed = false;
            foreach (HelperBGProcesses helper in this.list)
            {
                // Every job is polled on each tick, finished or not, and its value counts toward
                // the average.
                int percentageComplete = helper.updateProgress();

                //
                // Dispose the completed processes
                //
                if (percentageComplete == 100)
                {
                    completed = true;
                    // Jobs flagged ShowOnDone get their window shown so the result can be seen;
                    // the others have their window disposed.
                    if (helper.ShowOnDone == true)
                    {
                        try
                        {
                            System.Windows.Forms.Form formHelper = helper.Form;
                            this.showHiddenForm(formHelper);
                        }
                        catch(System.Exception showEx)
                        {
                            HelperContentProvider.OmitWarning(showEx);
                        }
                    }
                    else helper.Form.Dispose();
                }
                //
                // Consolidate the processName
                //
                progressBarPercentage += percentageComplete;
                count++;
            }
            //
            // Updating the main window on the toolStrip
            //
            if (count > 0)
            {
                // Dividing only when count is above zero keeps an empty list from dividing by
                // zero; then 0 is sent.
                progressBarPercentage /= count;
            }
            // The cast throws InvalidCastException if MDIParent is not a FormMainWindow.
            FormMainWindow fmw = (FormMainWindow)WinDisplayControllor.MDIParent;
            fmw.updateProcessInfo(progressBarPercentage);

            //
            // Check if all the Processes are completed
            //
            if (completed)
            {
                this.Dispose();
                HelperBGProcesses.reloadBGProcessWin();
                this.timer.Enabled = false;
            }
        }
        #endregion

        #region BackgroundProcesses_Shown()
        private void BackgroundProcesses_Shown(object sender, System.EventArgs e)
        {
        }
        #endregion

        private void BackgroundProcesses_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer, so disposing it here stops and releases the timer with
            // the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is off, so the title bar has no close box; Ok, which only hides, is the way
        /// out.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bgProcessPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgProcessPanel
            // 
            this.bgProcessPanel.AutoScroll = true;
            this.bgProcessPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bgProcessPanel.Location = new System.Drawing.Point(5, 5);
            this.bgProcessPanel.Margin = new System.Windows.Forms.Padding(20, 10, 10, 10);
            this.bgProcessPanel.Name = "bgProcessPanel";
            this.bgProcessPanel.Size = new System.Drawing.Size(299, 215);
            this.bgProcessPanel.TabIndex = 0;
            this.bgProcessPanel.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.bgProcessPanel_ControlRemoved);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Location = new System.Drawing.Point(5, 225);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(298, 33);
            this.buttonPanel.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(212, 4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            //
            // timer
            //
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            //
            // BackgroundProcesses
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 263);
            this.ControlBox = false;
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.bgProcessPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackgroundProcesses";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Background Processes";
            this.Load += new System.EventHandler(this.BackgroundProcesses_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackgroundProcesses_FormClosing);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
