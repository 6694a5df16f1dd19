/*
 * Checks how the main window and the name dialog use the user settings: the title built from the
 * nickname or the first name, the default view opened as an MDI child, the quick start shown once
 * on first launch and again only on request, and the names and ask-again choice the dialog saves.
 * These tests set Settings.Default directly and open the forms themselves, without the MovieTest
 * base class.
 */
using System.Linq;
using System.Windows.Forms;
using Movies.Properties;
using Xunit;

namespace Movies.Tests
{
    public class StartAndPersonalTests
    {
        [Fact]
        public void MainWindowOpensTheDefaultViewAndTheQuickStartOnlyOnce()
        {
            // defaultDisplay 1 selects the list view, and the empty nickname lets the first name
            // appear in the title.
            Settings.Default.quickStartShown = false;
            Settings.Default.defaultDisplay = 1;
            Settings.Default.firstName = "Alice";
            Settings.Default.nickName = "";
            using (FormMainWindow main = new FormMainWindow())
            {
                main.Show();
                Application.DoEvents();
                Assert.StartsWith("Alice's Movie Manager", main.Text);
                Assert.IsType<FormDisplayMoviesInList>(main.MdiChildren.Single());
                FormQuickStart quickStart = main.OwnedForms.OfType<FormQuickStart>().Single();
                Assert.Equal("Hello Alice!!!", Ui.Find<Label>(quickStart, "nameLabel").Text);
                // The reload shows that the shown flag was saved, not only set in memory.
                Settings.Default.Reload();
                Assert.True(Settings.Default.quickStartShown);

                // With false, no second quick start opens because it was already shown; with true,
                // one is opened anyway.
                WinDisplayControllor.ShowQuickStart(false);
                Assert.Single(main.OwnedForms.OfType<FormQuickStart>());
                WinDisplayControllor.ShowQuickStart(true);
                Assert.Equal(2, main.OwnedForms.OfType<FormQuickStart>().Count());
            }
        }

        [Fact]
        public void NicknameComesBeforeFirstNameInTheTitle()
        {
            Settings.Default.firstName = "Alice";
            Settings.Default.nickName = "Ace";
            Settings.Default.quickStartShown = true;
            using (FormMainWindow main = new FormMainWindow())
            {
                main.Show();
                Assert.StartsWith("Ace's Movie Manager", main.Text);
            }
        }

        [Fact]
        public void NameDialogSavesTheNamesAndCanStopAsking()
        {
            // Opened with false, the dialog saves the checked box as NameChangeInterest off.
            Settings.Default.NameChangeInterest = true;
            Settings.Default.firstName = "Old";
            using (FormNameInputWin dialog = new FormNameInputWin(false))
            {
                dialog.Show();
                Assert.Equal("Old", Ui.Field<TextBox>(dialog, "firstNameText").Text);
                Ui.Field<TextBox>(dialog, "firstNameText").Text = "Bob";
                Ui.Field<TextBox>(dialog, "lastNameText").Text = "Stone";
                Ui.Field<TextBox>(dialog, "nickNameText").Text = "";
                Ui.Field<CheckBox>(dialog, "dontAskCheck").Checked = true;
                Ui.Click(dialog, "okButton");
            }
            // Reloading reads back what the OK button saved.
            Settings.Default.Reload();
            Assert.Equal("Bob", Settings.Default.firstName);
            Assert.Equal("Stone", Settings.Default.lastName);
            Assert.False(Settings.Default.NameChangeInterest);

            // Changing the details later leaves the prompt setting alone.
            Settings.Default.NameChangeInterest = true;
            using (FormNameInputWin dialog = new FormNameInputWin(true))
            {
                dialog.Show();
                // The box is checked as before, so only the constructor argument differs from the
                // first dialog.
                Ui.Field<CheckBox>(dialog, "dontAskCheck").Checked = true;
                Ui.Click(dialog, "okButton");
            }
            Assert.True(Settings.Default.NameChangeInterest);
        }
    }
}
