/*
 * Checks copying and moving of movie folders. twoMovies builds two movie folders in a test folder;
 * one holds a nested Extras folder and a 2500 KiB file. One test opens the file movement window
 * through WinDisplayControllor, and the others drive HelperFileDetailsGuide directly. accepted
 * fills the guide's report by hand with a destination, write permission and free space, so each
 * transfer runs whatever the real folder answers. The tests cover copy and move with and without a
 * progress bar, a destination with and without a trailing separator, and a refusal when the space
 * is too small.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Movies.CopyUtility;
using Movies.Properties;
using Xunit;

namespace Movies.Tests
{
    public class CopyTests : MovieTest
    {
        private List<string[]> twoMovies()
        {
            string alpha = Movie("m1", "Alpha", "a.avi");
            Movie("m1/Alpha", "Extras", "e.avi");
            File.WriteAllBytes(Path.Combine(alpha, "big.avi"), new byte[2500 * 1024]);
            string beta = Movie("m1", "Beta", "b.avi");
            // Each source is a pair of movie name and folder path; the tests later read the path
            // as index 1.
            return new List<string[]> { new[] { "Alpha", alpha }, new[] { "Beta", beta } };
        }

        [Fact]
        public void WindowShowsSizeAndReportsTheRememberedDestination()
        {
            Directory.CreateDirectory(Path.Combine(Root, "dest"));
            // The remembered path is set before the window opens, so the window starts with it in
            // destinationText.
            Settings.Default.FileActionLastSelectedPath = Path.Combine(Root, "dest");
            WinDisplayControllor.ShowFileMovement(twoMovies(), false);
            FormFileMovement window = Main.MdiChildren.OfType<FormFileMovement>().Single();
            // The big file alone is 2500 * 1024 = 2,560,000 bytes, and 2,560,000 / 1,048,576 is
            // about 2.44 MiB.
            Assert.StartsWith("Size of the movies: 2.44", Ui.Field<Label>(window, "sizeLabel").Text);
            Assert.Equal(Path.Combine(Root, "dest"), Ui.Field<TextBox>(window, "destinationText").Text);
            // Mono has no folder access rules, so the write check answers no here.
            Assert.Equal("This folder can't be written.", Ui.Field<Label>(window, "reportLabel").Text);
            // The folder is reported as not writable, so starting stays disabled.
            Assert.False(Ui.Field<Button>(window, "startButton").Enabled);
        }

        private static HelperFileDetailsGuide accepted(List<string[]> sources, string destination)
        {
            HelperFileDetailsGuide guide = new HelperFileDetailsGuide(sources);
            DTOFileMovementReport report = guide.getReport();
            // Here the destination ends with a separator; the test without a bar covers a
            // destination without one.
            report.Destination = destination + Path.DirectorySeparatorChar;
            report.IsDestinationWriteAllowed = true;
            // 1000 passes the space check for these movies, while 1 in the refusal test does not.
            report.AvailableSize = 1000;
            return guide;
        }

        [Fact]
        public void CopyAndMoveTransferTheMovieTreesAndFillTheBar()
        {
            List<string[]> sources = twoMovies();
            string copyTo = Directory.CreateDirectory(Path.Combine(Root, "copy")).FullName;
            ProgressBar bar = new ProgressBar();
            accepted(sources, copyTo).startCopy(bar);
            Assert.True(File.Exists(Path.Combine(copyTo, "Alpha", "Extras", "e.avi")));
            Assert.Equal(2500 * 1024, new FileInfo(Path.Combine(copyTo, "Alpha", "big.avi")).Length);
            // At the end of a transfer the bar is full, with Value equal to Maximum.
            Assert.Equal(bar.Maximum, bar.Value);
            // A copy leaves the source folders in place, so the move below can reuse the same
            // sources.
            Assert.True(Directory.Exists(sources[0][1]));

            string moveTo = Directory.CreateDirectory(Path.Combine(Root, "move")).FullName;
            bar = new ProgressBar();
            accepted(sources, moveTo).startMove(bar);
            Assert.True(File.Exists(Path.Combine(moveTo, "Beta", "b.avi")));
            Assert.True(File.Exists(Path.Combine(moveTo, "Alpha", "Extras", "e.avi")));
            // A move takes the whole Alpha tree, Extras included, and the source folder is gone
            // afterwards.
            Assert.False(Directory.Exists(sources[0][1]));
            Assert.Equal(bar.Maximum, bar.Value);
        }

        [Fact]
        public void TransferWithoutABarGoesIntoADestinationNamedWithoutSeparator()
        {
            List<string[]> sources = twoMovies();
            string copyTo = Directory.CreateDirectory(Path.Combine(Root, "copy")).FullName;
            HelperFileDetailsGuide guide = accepted(sources, copyTo);
            // The separator added by accepted is overwritten, so the path is joined without one.
            guide.getReport().Destination = copyTo;
            // A null bar is accepted, and the files still arrive.
            guide.startCopy(null);
            Assert.Equal(2500 * 1024, new FileInfo(Path.Combine(copyTo, "Alpha", "big.avi")).Length);

            string moveTo = Directory.CreateDirectory(Path.Combine(Root, "move")).FullName;
            guide = accepted(sources, moveTo);
            guide.getReport().Destination = moveTo;
            guide.startMove(null);
            Assert.True(File.Exists(Path.Combine(moveTo, "Beta", "b.avi")));
            Assert.False(Directory.Exists(sources[0][1]));
        }

        [Fact]
        public void TransferIsRefusedWhenTheMoviesDoNotFit()
        {
            List<string[]> sources = twoMovies();
            string copyTo = Directory.CreateDirectory(Path.Combine(Root, "copy")).FullName;
            HelperFileDetailsGuide guide = accepted(sources, copyTo);
            // With too little space the copy writes nothing, so the destination stays empty.
            guide.getReport().AvailableSize = 1;
            guide.startCopy(new ProgressBar());
            Assert.Empty(Directory.GetFileSystemEntries(copyTo));
        }
    }
}
