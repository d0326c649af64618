/*
 * Drives Form_init through its three choices and its refusals to resume, using logs written to a
 * fresh temporary folder. Each test writes a log, shows the form and clicks a button through
 * DialogTestHelper. It then checks the labels and the public fields the caller reads afterwards.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CuteMP4.Tests
{
    public class Form_initTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        // A log as MainWindow.Lastfilelog_write writes it, of a movie file that exists unless told not to.
        string WriteLog(string position, bool movieExists = true)
        {
            string movie = Path.Combine(dir, "movie.mp4");
            if (movieExists)
            {
                // An empty file is enough, because Form_init only checks that the path exists.
                File.WriteAllText(movie, "");
            }
            // The duration 02:00:00 and the volume 50 fill the log's last two lines.
            return WriteLines(movie, "movie.mp4", position, "02:00:00", "50");
        }

        string WriteLines(params string[] lines)
        {
            string log = Path.Combine(dir, "CuteMP4.log");
            File.WriteAllLines(log, lines, Encoding.UTF8);
            return log;
        }

        static Form_init Open(string log, string button)
        {
            var form = new Form_init(log);
            form.Show();
            // Null means that no MessageBox opened on the click.
            Assert.Null(DialogTestHelper.Click(form, button));
            return form;
        }

        [Fact]
        public void ContinueResumesTheLoggedFile()
        {
            // Writing the position in the current culture matches the culture that double.TryParse
            // reads it with.
            var form = new Form_init(WriteLog(0.25.ToString()));
            form.Show();
            Assert.Equal("movie.mp4", form.Controls["label_File"].Text);
            // 0.25 of 02:00:00 is 00:30:00.
            Assert.Equal("00:30:00 / 02:00:00", form.Controls["label_Position"].Text);
            DialogTestHelper.Click(form, "button_Continue");
            Assert.False(form.newfileopen);
            Assert.False(form.exitProgram);
            Assert.Equal(Path.Combine(dir, "movie.mp4"), form.continueFileName);
            Assert.Equal(0.25, form.continuePosition);
            Assert.Equal(dir, form.continueFileDirectory);
            Assert.False(form.Visible);
        }

        [Fact]
        public void NewAndExit()
        {
            var form = Open(WriteLog("0.5"), "button_New");
            Assert.True(form.newfileopen);
            Assert.False(form.exitProgram);
            Assert.Equal(dir, form.continueFileDirectory);

            // This reuses the same log path and overwrites the first log.
            form = Open(WriteLog("0.5"), "button_Exit");
            Assert.True(form.exitProgram);
        }

        [Theory]
        [InlineData("0.5", false)]
        [InlineData("x", true)]
        public void ContinueNeedsTheFileAndANumericPosition(string position, bool movieExists)
        {
            // Either row disables Continue: the first has a missing movie file, the second a
            // position that is not a number.
            var form = new Form_init(WriteLog(position, movieExists));
            form.Show();
            Assert.False(form.Controls["button_Continue"].Enabled);
            form.Close();
            // Closing the box without a choice is New.
            Assert.True(form.newfileopen);
            Assert.Equal(dir, form.continueFileDirectory);
        }

        [Fact]
        public void OneLineLogOffersNewAndExit()
        {
            var form = new Form_init(WriteLines("Open new file."));
            form.Show();
            Assert.Equal("Open new file.", form.Controls["label_File"].Text);
            Assert.False(form.Controls["button_Continue"].Enabled);
            Assert.True(form.Controls["button_New"].Enabled && form.Controls["button_Exit"].Enabled);
            DialogTestHelper.Click(form, "button_New");
            Assert.True(form.newfileopen);
            // A single line of text has no folder part, so the directory comes out empty.
            Assert.Equal("", form.continueFileDirectory);
        }
    }
}
