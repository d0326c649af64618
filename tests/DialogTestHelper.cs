using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CuteMP4.Tests
{
    static class DialogTestHelper
    {
        /// <summary>
        /// Clicks the named button of a shown form and returns the caption of the MessageBox it
        /// opens, or null when none opens. The modal box is closed by a timer.
        /// </summary>
        public static string Click(Form form, string button)
        {
            string caption = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms[Application.OpenForms.Count - 1];
                if (box != form)
                {
                    caption = box.Text;
                    box.Close();
                }
            };
            timer.Start();
            ((Button)form.Controls[button]).PerformClick();
            timer.Stop();
            timer.Dispose();
            return caption;
        }
    }
}
