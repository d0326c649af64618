/*
 * Tests Form_settings against the stored Settings.Default: OK saves valid entries, and a refused
 * entry or CANCEL leaves every stored value as it was. The constructor resets the settings before
 * each test, Stored takes a snapshot of all of them, and the tests compare snapshots taken before
 * and after a click. All tests share one Settings.Default, and the assembly turns off parallel
 * test runs.
 */
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CuteMP4.Properties;
using Xunit;

namespace CuteMP4.Tests
{
    public class Form_settingsTests
    {
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        /// <summary>
        /// xUnit runs this constructor before each test, so every test starts from these values
        /// whatever an earlier test saved.
        /// </summary>
        public Form_settingsTests()
        {
            Settings s = Settings.Default;
            s.AllowsTransparency_FLG = 1;
            s.strech_FLG = 2;
            s.continue_FLG = 1;
            s.init_display_delay = 0;
            s.init_visibility = 0.3;
            s.topmost_FLG = 1;
            s.loop_FLG = 2;
            s.init_display_size = 1;
            s.init_sliderVolume_Value = 50;
            // Both paths point at the test folder, which exists, so the path checks pass unless a
            // test changes them.
            s.libVlcDllsPath = dir;
            s.libVlcPluginsPath = dir;
        }

        static string Stored()
        {
            // Joins every property value, ordered by name, into one string, so a single comparison
            // catches a change to any setting.
            return string.Join("|", from SettingsProperty p in Settings.Default.Properties orderby p.Name select Settings.Default[p.Name]);
        }

        static void Set(Form form, string box, string text)
        {
            form.Controls[box].Text = text;
        }

        [Fact]
        public void OkSavesGoodEntries()
        {
            // The plugin path must name an existing folder, so the test creates one.
            string plugins = Directory.CreateDirectory(Path.Combine(dir, "plugins")).FullName;
            var form = new Form_settings();
            form.Show();
            Assert.Equal("2", form.Controls["textBox_Stretch_Mode"].Text);
            Assert.Equal(dir, form.Controls["textBox_dll_Path"].Text);
            Set(form, "textBox_Window_mode", "0");
            Set(form, "textBox_Stretch_Mode", "3");
            Set(form, "textBox_Continue", "2");
            Set(form, "textBox_Button_Visibility", "0.5");
            Set(form, "textBox_Topmost", "0");
            Set(form, "textBox_End_Reached", "3");
            Set(form, "textBox_Display_Size", "2.456");
            Set(form, "textBox_Default_Volume", "70");
            Set(form, "textBox_plugin_path", plugins);
            // Null means OK opened no MessageBox. The form is then disposed, as closing a shown
            // form does.
            Assert.Null(DialogTestHelper.Click(form, "button_OK"));
            Assert.True(form.IsDisposed);
            Settings s = Settings.Default;
            // The expected values show the stored forms: 2.456 is kept as 2.46, and the volume 70
            // as the double 70.0.
            Assert.Equal(new object[] { 0, 3, 2, 0.5, 0, 3, 2.46, 70.0, dir, plugins },
                new object[] { s.AllowsTransparency_FLG, s.strech_FLG, s.continue_FLG, s.init_visibility, s.topmost_FLG,
                    s.loop_FLG, s.init_display_size, s.init_sliderVolume_Value, s.libVlcDllsPath, s.libVlcPluginsPath });
        }

        /// <summary>
        /// Each row puts one bad value in a box and expects that box's caption. An empty Topmost
        /// box gets "Set Parameters" instead, and CANCEL opens no MessageBox.
        /// </summary>
        [Theory]
        [InlineData("button_OK", "textBox_Window_mode", "2", "Check Border/NoBoder")]
        [InlineData("button_OK", "textBox_Stretch_Mode", "4", "Check Stretch Mode")]
        [InlineData("button_OK", "textBox_Continue", "3", "Check Startup")]
        [InlineData("button_OK", "textBox_Button_Visibility", "1.5", "Check Button Visibility")]
        [InlineData("button_OK", "textBox_Topmost", "2", "Check Topmost")]
        [InlineData("button_OK", "textBox_End_Reached", "4", "Check End Reached")]
        [InlineData("button_OK", "textBox_Display_Size", "3.5", "Check Display Size")]
        [InlineData("button_OK", "textBox_Default_Volume", "101", "Check Default Volume")]
        [InlineData("button_OK", "textBox_dll_Path", "/no/such/folder", "Check Dll path")]
        [InlineData("button_OK", "textBox_plugin_path", "/no/such/folder", "Check Plugin path")]
        [InlineData("button_OK", "textBox_Topmost", "", "Set Parameters")]
        [InlineData("button_CANCEL", "textBox_Topmost", "0", null)]
        public void BadEntryOrCancelKeepsStoredValues(string button, string box, string text, string caption)
        {
            string stored = Stored();
            var form = new Form_settings();
            form.Show();
            Set(form, box, text);
            Assert.Equal(caption, DialogTestHelper.Click(form, button));
            Assert.Equal(stored, Stored());
            // A refused entry leaves the dialog open; CANCEL closes it.
            Assert.Equal(caption != null, !form.IsDisposed);
            // Closes the form that a refused entry left open.
            form.Dispose();
        }
    }
}
