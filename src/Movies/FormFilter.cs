/*
 * A small dialog for the DTOFilter fields. OK hands the filter to the data store and reloads the
 * views; Clear removes the filter. An empty field sets nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Movies
{
    /// <summary>
    /// Dialog whose fields become a DTOFilter for the data store: OK sets it, Clear passes null,
    /// and Cancel leaves the current filter as it was.
    /// </summary>
    public class FormFilter : Form
    {
        private System.Windows.Forms.TextBox titleText;
        private System.Windows.Forms.TextBox directorText;
        private System.Windows.Forms.TextBox castText;
        private System.Windows.Forms.TextBox writerText;
        private System.Windows.Forms.TextBox genreText;
        private System.Windows.Forms.TextBox rateText;
        private System.Windows.Forms.NumericUpDown ratingFrom;
        private System.Windows.Forms.NumericUpDown ratingTo;
        private System.Windows.Forms.NumericUpDown yearFrom;
        private System.Windows.Forms.NumericUpDown yearTo;
        private System.Windows.Forms.ComboBox seenCombo;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Button cancelButton;

        public FormFilter()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the trimmed text, or null for blank or whitespace-only input, so an untouched
        /// field leaves its filter property unset.
        /// </summary>
        private static String valueOf(TextBox box)
        {
            return box.Text.Trim().Equals("") ? null : box.Text.Trim();
        }

        /// <summary>
        /// Builds the filter from the fields: ratingFrom is the lowest rating allowed (RatingHigh)
        /// and ratingTo the highest (RatingLow); the seen choices follow DTOFilter's ALL, NOT_SEEN
        /// and ALL_SEEN.
        /// </summary>
        public DTOFilter GetFilter()
        {
            DTOFilter filter = new DTOFilter();
            filter.Title = valueOf(this.titleText);
            filter.Director = valueOf(this.directorText);
            filter.Cast = valueOf(this.castText);
            filter.Writer = valueOf(this.writerText);
            filter.Rate = valueOf(this.rateText);
            // Genres are split on commas without trimming, so "Drama, Comedy" yields "Drama" and "
            // Comedy".
            if (valueOf(this.genreText) != null)
                filter.Genre = new List<string>(valueOf(this.genreText).Split(','));
            // NumericUpDown values are decimals; ratings are converted to doubles and years to
            // ints.
            filter.RatingHigh = Convert.ToDouble(this.ratingFrom.Value);
            filter.RatingLow = Convert.ToDouble(this.ratingTo.Value);
            filter.ReleaseYear = Convert.ToInt32(this.yearFrom.Value);
            filter.TillYear = Convert.ToInt32(this.yearTo.Value);
            // The combo items All, Not seen and Seen sit at indices 0, 1 and 2, and that index is
            // passed on as the seen status.
            filter.SeenStatus = this.seenCombo.SelectedIndex;
            return filter;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The filter is stored before the window closes and ApplyChangesOnLoadedWin runs, so
            // the reloaded windows see it.
            HelperDataProvider.getDataStore().addFilter(this.GetFilter());
            this.Close();
            WinDisplayControllor.ApplyChangesOnLoadedWin();
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            // Null removes any filter; the loaded windows are then refreshed the same way as for
            // OK.
            HelperDataProvider.getDataStore().addFilter(null);
            this.Close();
            WinDisplayControllor.ApplyChangesOnLoadedWin();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Places the label at x 12 and the field at x 150, with each row 28 pixels below the last;
        /// for example, row 5 puts the label at y 155 and the field at y 152.
        /// </summary>
        private Control addField(String label, Control field, int row)
        {
            Label fieldLabel = new Label();
            fieldLabel.AutoSize = true;
            fieldLabel.Location = new System.Drawing.Point(12, 15 + row * 28);
            fieldLabel.Text = label;
            field.Location = new System.Drawing.Point(150, 12 + row * 28);
            field.Size = new System.Drawing.Size(220, 20);
            this.Controls.Add(fieldLabel);
            this.Controls.Add(field);
            return field;
        }

        /// <summary>
        /// The range runs from the default minimum of zero up to maximum, and value must lie within
        /// it or setting Value throws.
        /// </summary>
        private static NumericUpDown numberField(int maximum, int decimals, int value)
        {
            NumericUpDown field = new NumericUpDown();
            field.Maximum = maximum;
            field.DecimalPlaces = decimals;
            // One decimal place steps by 0.1, and no decimals steps by 1.
            field.Increment = decimals > 0 ? 0.1M : 1;
            field.Value = value;
            return field;
        }

        private void InitializeComponent()
        {
            this.titleText = new System.Windows.Forms.TextBox();
            this.directorText = new System.Windows.Forms.TextBox();
            this.castText = new System.Windows.Forms.TextBox();
            this.writerText = new System.Windows.Forms.TextBox();
            this.genreText = new System.Windows.Forms.TextBox();
            this.rateText = new System.Windows.Forms.TextBox();
            this.ratingFrom = numberField(10, 1, 0);
            this.ratingTo = numberField(10, 1, 10);
            this.yearFrom = numberField(3000, 0, 0);
            this.yearTo = numberField(3000, 0, 0);
            this.seenCombo = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.addField("Title", this.titleText, 0);
            this.addField("Director", this.directorText, 1);
            this.addField("Cast (comma list)", this.castText, 2);
            this.addField("Writers (comma list)", this.writerText, 3);
            this.addField("Genres (comma list)", this.genreText, 4);
            this.addField("Lowest rating", this.ratingFrom, 5);
            this.addField("Highest rating", this.ratingTo, 6);
            this.addField("From year", this.yearFrom, 7);
            this.addField("To year", this.yearTo, 8);
            this.addField("Age rating (Rated)", this.rateText, 9);
            this.addField("Seen", this.seenCombo, 10);
            // 
            // seenCombo
            // 
            this.seenCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seenCombo.Items.AddRange(new object[] { "All", "Not seen", "Seen" });
            this.seenCombo.SelectedIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(134, 322);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(215, 322);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.Text = "Clear";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(296, 322);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // FormFilter
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 357);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
