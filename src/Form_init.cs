/*
 * Reads the resume log at start and lets the user continue the logged movie, open a new file or
 * quit. The constructor reads the log once, fills both labels and enables Continue only when the
 * log can be resumed. Each button sets the public flags and closes the form. The caller reads
 * exitProgram, newfileopen, continueFileName, continueFileDirectory and continuePosition after the
 * form has closed.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CuteMP4
{
    /// <summary>
    /// Windows フォーム用ページ_
    /// Form_init
    /// Asks at start whether to continue the file in the resume log, open a new file or exit.
    /// </summary>
    public class Form_init : Form
    {
        private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);
        private Button button_Continue;
        private Button button_New;
        private Button button_Exit;
        private Label label_File;
        private Label label_Position;

        /// <summary>
        /// Only Exit sets this, and Exit leaves newfileopen at its default of true, so after Exit
        /// both flags are true.
        /// </summary>
        public bool exitProgram = false;
        // Closing the box without a choice opens a new file.
        public bool newfileopen = true;
        public string continueFileDirectory = "";
        public string continueFileName = "";
        /// <summary>
        /// This is the fraction of the movie taken from the log. It stays 0 whenever Continue is
        /// disabled: the TryParse that writes it runs last in the check and writes 0 when it fails.
        /// </summary>
        public double continuePosition = 0.0;

        public Form_init(string lastfileLog)
        {
            InitializeComponent();

            // The log holds the five lines of MainWindow.Lastfilelog_write: full path, file name,
            // position from 0 to 1, duration and volume. After a broken log it holds one line of
            // text, which is shown as it is.
            string[] log = File.ReadAllLines(lastfileLog, Encoding.UTF8);
            continueFileName = log[0];
            // The Open dialog starts in this folder, whatever is chosen.
            continueFileDirectory = Path.GetDirectoryName(log[0]);
            label_File.Text = log.Length > 1 ? log[1] : log[0];

            // Continue is offered only for a file that exists and a position that reads as a number.
            button_Continue.Enabled = log.Length > 3 && File.Exists(log[0]) && double.TryParse(log[2], out continuePosition);
            if (button_Continue.Enabled)
            {
                // The log.Length > 3 check above makes sure log[3] exists. A duration that does
                // not parse stays zero and shows as 00:00:00.
                TimeSpan.TryParse(log[3], out TimeSpan duration);
                // The resume time is duration × position. For example, 02:00:00 is 7,200,000 ms,
                // and × 0.25 that gives 1,800,000 ms, shown as 00:30:00 / 02:00:00.
                TimeSpan ts = TimeSpan.FromMilliseconds(duration.TotalMilliseconds * continuePosition);
                label_Position.Text = string.Format("{0:00}:{1:00}:{2:00} / {3:00}:{4:00}:{5:00}", ts.Hours, ts.Minutes, ts.Seconds, duration.Hours, duration.Minutes, duration.Seconds);
            }
        }

        //Continue
        private void Button_Continue_Click(object sender, EventArgs e)
        {
            newfileopen = false;
            Close();
        }

        //New
        private void Button_New_Click(object sender, EventArgs e)
        {
            newfileopen = true;
            Close();
        }

        //Exit
        private void Button_Exit_Click(object sender, EventArgs e)
        {
            exitProgram = true;
            Close();
        }

        //Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        //以下、フォーム デザイナーで設定可能なメソッド
        private void InitializeComponent()
        {
            this.button_Continue = new System.Windows.Forms.Button();
            this.button_New = new System.Windows.Forms.Button();
            this.button_Exit = new System.Windows.Forms.Button();
            this.label_File = new System.Windows.Forms.Label();
            this.label_Position = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Continue
            // 
            this.button_Continue.BackColor = System.Drawing.Color.DimGray;
            this.button_Continue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Continue.ForeColor = System.Drawing.Color.White;
            this.button_Continue.Location = new System.Drawing.Point(24, 90);
            this.button_Continue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_Continue.Name = "button_Continue";
            this.button_Continue.Size = new System.Drawing.Size(109, 34);
            this.button_Continue.TabIndex = 0;
            this.button_Continue.Text = "Continue";
            this.button_Continue.UseVisualStyleBackColor = false;
            this.button_Continue.Click += new System.EventHandler(this.Button_Continue_Click);
            // 
            // button_New
            // 
            this.button_New.BackColor = System.Drawing.Color.DimGray;
            this.button_New.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_New.ForeColor = System.Drawing.Color.White;
            this.button_New.Location = new System.Drawing.Point(156, 90);
            this.button_New.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_New.Name = "button_New";
            this.button_New.Size = new System.Drawing.Size(109, 34);
            this.button_New.TabIndex = 1;
            this.button_New.Text = "New";
            this.button_New.UseVisualStyleBackColor = false;
            this.button_New.Click += new System.EventHandler(this.Button_New_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.BackColor = System.Drawing.Color.DimGray;
            this.button_Exit.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Exit.ForeColor = System.Drawing.Color.White;
            this.button_Exit.Location = new System.Drawing.Point(288, 90);
            this.button_Exit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(109, 34);
            this.button_Exit.TabIndex = 2;
            this.button_Exit.Text = "Exit";
            this.button_Exit.UseVisualStyleBackColor = false;
            this.button_Exit.Click += new System.EventHandler(this.Button_Exit_Click);
            // 
            // label_File
            // 
            this.label_File.AutoEllipsis = true;
            this.label_File.ForeColor = System.Drawing.Color.White;
            this.label_File.Location = new System.Drawing.Point(22, 17);
            this.label_File.Name = "label_File";
            this.label_File.Size = new System.Drawing.Size(375, 24);
            this.label_File.TabIndex = 3;
            // 
            // label_Position
            // 
            this.label_Position.ForeColor = System.Drawing.Color.White;
            this.label_Position.Location = new System.Drawing.Point(22, 50);
            this.label_Position.Name = "label_Position";
            this.label_Position.Size = new System.Drawing.Size(375, 24);
            this.label_Position.TabIndex = 4;
            // 
            // Form_init
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(421, 144);
            this.Controls.Add(this.label_Position);
            this.Controls.Add(this.label_File);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.button_New);
            this.Controls.Add(this.button_Continue);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_init";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Continue / New";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
    }
}
