/*
 * Checks that Form_init_display_size stores a valid factor on OK and keeps the constructor's
 * factor after a refused entry or CANCEL.
 */
using System.Windows.Forms;
using Xunit;

namespace CuteMP4.Tests
{
    public class Form_init_display_sizeTests
    {
        [Fact]
        public void OkTakesNewFactor()
        {
            using (var form = new Form_init_display_size(1))
            {
                form.Show();
                // The box starts with the factor it was given, so 1 is printed as "1".
                Assert.Equal("1", form.Controls["textBox_Display_Size"].Text);
                form.Controls["textBox_Display_Size"].Text = "0.5";
                // OK with a valid entry opens no MessageBox and closes the form.
                Assert.Null(DialogTestHelper.Click(form, "button_OK"));
                Assert.Equal(0.5, form.size_rate);
                Assert.False(form.Visible);
            }
        }

        /// <summary>
        /// 3.5 is above the range, an empty box is not a number and -1 is below the range. CANCEL
        /// discards a valid "2".
        /// </summary>
        [Theory]
        [InlineData("button_OK", "3.5", "Check Display Size")]
        [InlineData("button_OK", "", "Check Display Size")]
        [InlineData("button_OK", "-1", "Check Display Size")]
        [InlineData("button_CANCEL", "2", null)]
        public void BadEntryOrCancelKeepsFactor(string button, string text, string caption)
        {
            using (var form = new Form_init_display_size(1))
            {
                form.Show();
                form.Controls["textBox_Display_Size"].Text = text;
                Assert.Equal(caption, DialogTestHelper.Click(form, button));
                // Every row keeps the factor of 1, whether the entry was refused or cancelled.
                Assert.Equal(1, form.size_rate);
                // A refused entry leaves the dialog open; CANCEL closes it.
                Assert.Equal(caption != null, form.Visible);
            }
        }
    }
}
