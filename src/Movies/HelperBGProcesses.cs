/*
 * Keeps a static registry of background tasks and rebuilds a single FormBGProcesses window over
 * those still running. Each entry wraps a caller-owned ProgressBar and hands out a mirror bar
 * copied from it. addBGProcess registers an entry and rebuilds the window at once, and each
 * rebuild disposes the old window and drops entries marked Completed. updateProgress, run on the
 * UI thread, copies the source bar into the mirror, returns a percentage and sets Completed once
 * both bars are full.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Movies
{
    public class HelperBGProcesses
    {
       
        //global
        private static List<HelperBGProcesses> list = new List<HelperBGProcesses>();
        private static Form bgProcessForm;
        /// <summary>
        /// Matches updateProgress so the method can be passed to Invoke and rerun on the UI thread.
        /// </summary>
        private delegate int UpdateProgress();


        //specific
        private String label;
        private Form form;
        private ProgressBar progressBar;
        /// <summary>
        /// Mirror of progressBar, which is the caller's source bar; this mirror is what the
        /// ProgressBar getter returns.
        /// </summary>
        private ProgressBar newProgressBar;
        private Boolean showOnDone;
        private Boolean completed;
        private Control control;

        private HelperBGProcesses()
        {
        }

        //global methods
        public static void showProgressDetails()
        {
            // Hide then Show brings the window back into view; any exception, such as when no
            // window has been built yet, goes to OmitWarning.
            try
            {
                bgProcessForm.Hide();
                bgProcessForm.Show();
            }
            catch (Exception e)
            {
                HelperContentProvider.OmitWarning(e);
            }
        }
        public static void addBGProcess(Form formInfo, ProgressBar progressInfo, String labelInfo, Boolean showOnDone)
        {
            HelperBGProcesses helper = new HelperBGProcesses();
            helper.Form = formInfo;
            helper.ProgressBar = progressInfo;
            helper.Label = labelInfo;
            helper.ShowOnDone = showOnDone;
            HelperBGProcesses.list.Add(helper);

            reloadBGProcessWin();
        }
        private static void removeBGProcess(HelperBGProcesses helper)
        {
            HelperBGProcesses.list.Remove(helper);
        }

        public static void reloadBGProcessWin()
        {
            List<HelperBGProcesses> toList = new List<HelperBGProcesses>();

            if (bgProcessForm != null
                && !bgProcessForm.IsDisposed)
            {
                // Disposing before rebuilding keeps at most one progress window open.
                bgProcessForm.Dispose();
            }

            foreach (HelperBGProcesses info in HelperBGProcesses.list)
            {
                // Completed is set only by updateProgress, so a finished task stays listed until
                // it has reported 100 and another reload runs.
                if (info.Completed == false)
                {
                    toList.Add(info);
                }
            }

            list = toList;
            bgProcessForm = new FormBGProcesses(HelperBGProcesses.list);
        }

        //specific property setters&getters
        public String Label
        {
            get { return this.label; }
            set { this.label = value; }
        }
        public Form Form
        {
            get { return this.form; }
            set { this.form = value; }
        }
        public int updateProgress()
        {
          
            // Off the UI thread, the call reruns itself through the MDI parent's Invoke; if that
            // throws, 100 is returned.
            if (newProgressBar.InvokeRequired)
            {
                object obj = 100;
                try
                {
                    UpdateProgress updateProgress = new UpdateProgress(this.updateProgress);
                     obj =  WinDisplayControllor.MDIParent.Invoke(updateProgress, new object[0]);
        
                }
                catch (Exception e)
                {
                    HelperContentProvider.OmitWarning(e);
                }
                int progress = Convert.ToInt32(obj);
                return progress;
            }
            else
            {
                newProgressBar.Maximum = progressBar.Maximum;
                newProgressBar.Value = progressBar.Value;

                Double maximum = progressBar.Maximum;
                Double actual = progressBar.Value;
                // Maximum 200 and Value 150 give 150 / 2 = 75.
                int progress = (int)(actual / (maximum / 100));
                // A full source bar counts as done only when the mirror reads full too; otherwise
                // 99 is returned and Completed stays false.
                if (progress >= 100)
                {
                    if (newProgressBar.Value == newProgressBar.Maximum)
                    {
                        this.Completed = true;
                        return 100;
                    }
                    else
                        return 99;
                }
                else
                    return progress;
            }
        }

        public ProgressBar ProgressBar
        {
            get
            {
                // Rebuilds the mirror from the source's current values whenever it is missing or
                // disposed.
                if (this.newProgressBar == null
                    || this.newProgressBar.IsDisposed)
                {
                    this.newProgressBar = new ProgressBar();
                    this.newProgressBar.Maximum = progressBar.Maximum;
                    this.newProgressBar.Value = progressBar.Value;
                }
                return this.newProgressBar;
            }
            set
            {
                this.progressBar = value;
                if (this.newProgressBar == null
                   || this.newProgressBar.IsDisposed)
                {
                    this.newProgressBar = new ProgressBar();
                    this.newProgressBar.Maximum = progressBar.Maximum;
                    this.newProgressBar.Value = progressBar.Value;
                }
            }
        }
        public Boolean ShowOnDone
        {
            get { return this.showOnDone; }
            set { this.showOnDone = value; }
        }
        public Boolean Completed
        {
            get { return this.completed; }
            set { this.completed = value; }
        }
        public Control ParentControl
        {
            get { return this.control; }
            set { this.control = value; }
        }

    }
}
