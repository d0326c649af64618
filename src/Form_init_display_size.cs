/*
 * Asks for the window size factor. The constructor shows the current factor, and OK checks the
 * entry and stores it in size_rate before closing. CANCEL, Esc (through CancelButton) or closing
 * the window all keep the factor passed in, and Enter presses OK through AcceptButton.
 */
using System;
using System.Windows.Forms;

namespace CuteMP4
{
    /// <summary>
    /// Windows フォーム用ページ_
    /// Form_init_display_size
    /// Takes a window size factor. size_rate keeps the given factor unless OK takes a new one.
    /// </summary>
    public class Form_init_display_size : Form
    {
        private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);
        private Button button_CANCEL;
        private Button button_OK;
        private Label label_Display_Size;
        private TextBox textBox_Display_Size;
        private Label label9;

        public double size_rate;

        public Form_init_display_size(double init_display_size)
        {
            InitializeComponent();
            size_rate = init_display_size;
            textBox_Display_Size.Text = size_rate.ToString();
        }

        //Cancel
        private void Button_CANCEL_Click(object sender, EventArgs e)
        {
            // Closes without touching size_rate, which still holds the factor given to the
            // constructor.
            Close();
        }

        // OK ↓
        private void Button_OK_Click(object sender, EventArgs e)
        {
            // The rule of Form_settings' Display Size box: 0 to 3, where 0 is full screen.
            if (!double.TryParse(textBox_Display_Size.Text, out double rate) || rate < 0 || rate > 3)
            {
                // A refused entry keeps the dialog open and leaves size_rate unchanged. For
                // example, 3.5, -1 and an empty box are refused, while 0 and 3 themselves pass.
                _ = MessageBox.Show("Input Error", "Check Display Size", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            size_rate = rate;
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
            this.button_CANCEL = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_Display_Size = new System.Windows.Forms.Label();
            this.textBox_Display_Size = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_CANCEL
            // 
            this.button_CANCEL.BackColor = System.Drawing.Color.DimGray;
            this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_CANCEL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_CANCEL.ForeColor = System.Drawing.Color.White;
            this.button_CANCEL.Location = new System.Drawing.Point(288, 60);
            this.button_CANCEL.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_CANCEL.Name = "button_CANCEL";
            this.button_CANCEL.Size = new System.Drawing.Size(109, 34);
            this.button_CANCEL.TabIndex = 2;
            this.button_CANCEL.Text = "CANCEL";
            this.button_CANCEL.UseVisualStyleBackColor = false;
            this.button_CANCEL.Click += new System.EventHandler(this.Button_CANCEL_Click);
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.DimGray;
            this.button_OK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_OK.ForeColor = System.Drawing.Color.White;
            this.button_OK.Location = new System.Drawing.Point(156, 60);
            this.button_OK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(109, 34);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // label_Display_Size
            // 
            this.label_Display_Size.AutoSize = true;
            this.label_Display_Size.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Display_Size.Location = new System.Drawing.Point(22, 17);
            this.label_Display_Size.Name = "label_Display_Size";
            this.label_Display_Size.Size = new System.Drawing.Size(80, 12);
            this.label_Display_Size.TabIndex = 3;
            this.label_Display_Size.Text = "Display Size";
            // 
            // textBox_Display_Size
            // 
            this.textBox_Display_Size.Location = new System.Drawing.Point(133, 14);
            this.textBox_Display_Size.Name = "textBox_Display_Size";
            this.textBox_Display_Size.Size = new System.Drawing.Size(44, 19);
            this.textBox_Display_Size.TabIndex = 0;
            this.textBox_Display_Size.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(195, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(162, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "0 ～ 3.0   [ 0: fullscreen ]";
            // 
            // Form_init_display_size
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.button_CANCEL;
            this.ClientSize = new System.Drawing.Size(421, 114);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox_Display_Size);
            this.Controls.Add(this.label_Display_Size);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_CANCEL);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_init_display_size";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Window Size";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
