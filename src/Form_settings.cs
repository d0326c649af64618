/*
 * Edits the application's stored settings through a fixed dialog. On Load each text box is filled
 * from Properties.Settings.Default. OK runs Save, either by button click or by Enter, since it is
 * the AcceptButton. Save checks every field before writing any, then stores all ten values,
 * persists them and disposes the form. CANCEL, Esc and a mouse click on the form's own background
 * all dispose the form without writing, so edits in the boxes are dropped.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CuteMP4
{
    /// <summary>
    /// Windows フォーム用ページ_
    /// Form_settings
    /// </summary>
    public class Form_settings : Form
    {
        private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);
        private Button button_CANCEL;
        private Button button_OK;
        private Label label_Border;
        private TextBox textBox_Window_mode;
        private Label label_Stretch_Mode;
        private Label label_Continue;
        private Label label_Button_Visibility;
        private Label label_Topmost;
        private Label label_End_Reached;
        private Label label_Display_Size;
        private Label label_Default_Volume;
        private Label label_dll_Path;
        private Label label_plugin_path;
        private TextBox textBox_Stretch_Mode;
        private TextBox textBox_Continue;
        private TextBox textBox_Button_Visibility;
        private TextBox textBox_Topmost;
        private TextBox textBox_End_Reached;
        private TextBox textBox_Display_Size;
        private TextBox textBox_Default_Volume;
        private TextBox textBox_dll_Path;
        private TextBox textBox_plugin_path;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label6;

        public Form_settings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first loads, so the boxes show the values stored at that moment.
        /// ToString formats numbers with the current culture, which is the same culture Save's
        /// double.Parse reads them back with.
        /// </summary>
        private void Form_settings_Load(object sender, EventArgs e)
        {
            textBox_Window_mode.Text = Properties.Settings.Default.AllowsTransparency_FLG.ToString();
            textBox_Stretch_Mode.Text = Properties.Settings.Default.strech_FLG.ToString();
            textBox_Continue.Text = Properties.Settings.Default.continue_FLG.ToString();
            textBox_Button_Visibility.Text = Properties.Settings.Default.init_visibility.ToString();
            textBox_Topmost.Text = Properties.Settings.Default.topmost_FLG.ToString();
            textBox_End_Reached.Text = Properties.Settings.Default.loop_FLG.ToString();
            // Only the shown text is rounded, e.g. 1.23456 shows as 1.23; the stored value changes
            // only through Save, so CANCEL leaves it as it was.
            textBox_Display_Size.Text = Math.Round(Properties.Settings.Default.init_display_size, 2).ToString();
            textBox_Default_Volume.Text = Properties.Settings.Default.init_sliderVolume_Value.ToString();
            textBox_dll_Path.Text = Properties.Settings.Default.libVlcDllsPath.ToString();
            textBox_plugin_path.Text = Properties.Settings.Default.libVlcPluginsPath.ToString();
        }

        //Cancel
        private void Button_CANCEL_Click(object sender, EventArgs e)
        {
            // Nothing has been written to Properties.Settings.Default at this point, so closing
            // here leaves every stored value as it was loaded.
            Dispose();     //フォームを閉じてリソースをすべて解放する
        }

        /// <summary>
        /// Wired to the form's MouseClick, not to a button, so clicking any empty part of the
        /// dialog closes it the same way CANCEL does.
        /// </summary>
        private void Button_CANCEL_MouseClick(object sender, MouseEventArgs e)
        {
            Dispose();       //フォームを閉じてリソースをすべて解放する
        }

        // OK ↓
        private void Button_OK_MouseClick(object sender, MouseEventArgs e)
        {
            Save();
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // Also reached by pressing Enter, because button_OK is the form's AcceptButton.
            Save();
        }

        /// <summary>
        /// Fields are checked in form order, and the first bad one stops Save with its own message.
        /// Values are assigned only after every check passes, so a rejected input leaves all stored
        /// settings unchanged. Text that is not a number at all makes int.Parse or double.Parse
        /// throw, which goes to the catch at the end instead.
        /// </summary>
        private void Save()
        {
            try
            {
                // The non-short-circuit & evaluates both comparisons and parses the text twice.
                // Only 0 and 1 pass: for "2", both 2 != 0 and 2 != 1 are true, so the error is
                // shown.
                if (int.Parse(textBox_Window_mode.Text) != 0 & (int.Parse(textBox_Window_mode.Text) != 1))
                {
                    _ = MessageBox.Show("Input Error", "Check Border/NoBoder", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // True only when the value differs from all four, so 0 through 3 pass. Text such
                // as "1.5" is not an integer and throws before any comparison.
                if (
                    (int.Parse(textBox_Stretch_Mode.Text) != 0) &
                    (int.Parse(textBox_Stretch_Mode.Text) != 1) &
                    (int.Parse(textBox_Stretch_Mode.Text) != 2) &
                    (int.Parse(textBox_Stretch_Mode.Text) != 3)
                    )
                {
                    _ = MessageBox.Show("Input Error", "Check Stretch Mode", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Same test with three allowed values, 0 to 2.
                if
                    (
                    (int.Parse(textBox_Continue.Text) != 0) &
                    (int.Parse(textBox_Continue.Text) != 1) &
                    (int.Parse(textBox_Continue.Text) != 2)
                    )
                {
                    _ = MessageBox.Show("Input Error", "Check Startup", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Parsed as a fraction with inclusive bounds, so 0 and 1 pass and 1.01 is refused.
                // The | evaluates both sides.
                if (double.Parse(textBox_Button_Visibility.Text) < 0 | double.Parse(textBox_Button_Visibility.Text) > 1)
                {
                    _ = MessageBox.Show("Input Error", "Check Button Visibility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (int.Parse(textBox_Topmost.Text) != 0 & (int.Parse(textBox_Topmost.Text) != 1))
                {
                    _ = MessageBox.Show("Input Error", "Check Topmost", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (
                    (int.Parse(textBox_End_Reached.Text) != 0) &
                    (int.Parse(textBox_End_Reached.Text) != 1) &
                    (int.Parse(textBox_End_Reached.Text) != 2) &
                    (int.Parse(textBox_End_Reached.Text) != 3)
                    )
                {
                    _ = MessageBox.Show("Input Error", "Check End Reached", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Inclusive bounds, 0 to 3, checked on the unrounded text, so 3.004 is refused
                // even though it would round to 3.
                if (double.Parse(textBox_Display_Size.Text) < 0 | (double.Parse(textBox_Display_Size.Text) > 3))
                {
                    _ = MessageBox.Show("Input Error", "Check Display Size", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Parsed as double, so a fractional volume such as 50.5 is accepted and stored as
                // is.
                if (double.Parse(textBox_Default_Volume.Text) < 0 | (double.Parse(textBox_Default_Volume.Text) > 100))
                {
                    _ = MessageBox.Show("Input Error", "Check Default Volume", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Directory.Exists returns false for an empty string and for a path naming a file
                // rather than a folder, so both are refused.
                if (!Directory.Exists(textBox_dll_Path.Text))
                {
                    _ = MessageBox.Show("Error 'Dll path' not exist. Correct  'Dll path'.", "Check Dll path", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (!Directory.Exists(textBox_plugin_path.Text))
                {
                    _ = MessageBox.Show("Error 'Plugin path' not exist. Correct  'Plugin path'.", "Check Plugin path", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Reached only when every check has passed. The same texts are parsed again and
                // are now known to succeed.
                Properties.Settings.Default.AllowsTransparency_FLG = int.Parse(textBox_Window_mode.Text);
                Properties.Settings.Default.strech_FLG = int.Parse(textBox_Stretch_Mode.Text);
                Properties.Settings.Default.continue_FLG = int.Parse(textBox_Continue.Text);
                Properties.Settings.Default.init_visibility = double.Parse(textBox_Button_Visibility.Text);
                Properties.Settings.Default.topmost_FLG = int.Parse(textBox_Topmost.Text);
                Properties.Settings.Default.loop_FLG = int.Parse(textBox_End_Reached.Text);
                // Rounds to two decimals before storing, matching how Load displays the value. For
                // example, "1.236" is saved as 1.24.
                Properties.Settings.Default.init_display_size = Math.Round(double.Parse(textBox_Display_Size.Text), 2);
                Properties.Settings.Default.init_sliderVolume_Value = double.Parse(textBox_Default_Volume.Text);
                Properties.Settings.Default.libVlcDllsPath = textBox_dll_Path.Text;
                Properties.Settings.Default.libVlcPluginsPath = textBox_plugin_path.Text;
                // Writes the in-memory values to the settings store. Dispose then runs only on
                // success, so any failed check keeps the dialog open for correction.
                Properties.Settings.Default.Save();
                Dispose();
            }
            catch
            {
                // Catches parse failures, such as an empty box, non-numeric text or an integer
                // beyond the int range, and any exception from persisting. The form stays open. If
                // persisting failed, the values assigned above are still held in memory.
                _ = MessageBox.Show("Input Error.", "Set Parameters", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        //Dispose
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, following the standard pattern.
            // base.Dispose then releases the form and its controls.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        //以下、フォーム デザイナーで設定可能なメソッド
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_settings));
            this.button_CANCEL = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_Border = new System.Windows.Forms.Label();
            this.textBox_Window_mode = new System.Windows.Forms.TextBox();
            this.label_Stretch_Mode = new System.Windows.Forms.Label();
            this.label_Continue = new System.Windows.Forms.Label();
            this.label_Button_Visibility = new System.Windows.Forms.Label();
            this.label_Topmost = new System.Windows.Forms.Label();
            this.label_End_Reached = new System.Windows.Forms.Label();
            this.label_Display_Size = new System.Windows.Forms.Label();
            this.label_Default_Volume = new System.Windows.Forms.Label();
            this.label_dll_Path = new System.Windows.Forms.Label();
            this.label_plugin_path = new System.Windows.Forms.Label();
            this.textBox_Stretch_Mode = new System.Windows.Forms.TextBox();
            this.textBox_Continue = new System.Windows.Forms.TextBox();
            this.textBox_Button_Visibility = new System.Windows.Forms.TextBox();
            this.textBox_Topmost = new System.Windows.Forms.TextBox();
            this.textBox_End_Reached = new System.Windows.Forms.TextBox();
            this.textBox_Display_Size = new System.Windows.Forms.TextBox();
            this.textBox_Default_Volume = new System.Windows.Forms.TextBox();
            this.textBox_dll_Path = new System.Windows.Forms.TextBox();
            this.textBox_plugin_path = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_CANCEL
            // 
            this.button_CANCEL.BackColor = System.Drawing.Color.DimGray;
            this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_CANCEL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_CANCEL.ForeColor = System.Drawing.Color.White;
            this.button_CANCEL.Location = new System.Drawing.Point(562, 323);
            this.button_CANCEL.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_CANCEL.Name = "button_CANCEL";
            this.button_CANCEL.Size = new System.Drawing.Size(109, 34);
            this.button_CANCEL.TabIndex = 0;
            this.button_CANCEL.Text = "CANCEL";
            this.button_CANCEL.UseVisualStyleBackColor = false;
            this.button_CANCEL.Click += new System.EventHandler(this.Button_CANCEL_Click);
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.DimGray;
            this.button_OK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_OK.ForeColor = System.Drawing.Color.White;
            this.button_OK.Location = new System.Drawing.Point(430, 323);
            this.button_OK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(109, 34);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // label_Border
            // 
            this.label_Border.AutoSize = true;
            this.label_Border.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Border.Location = new System.Drawing.Point(22, 17);
            this.label_Border.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Border.Name = "label_Border";
            this.label_Border.Size = new System.Drawing.Size(103, 12);
            this.label_Border.TabIndex = 12;
            this.label_Border.Text = "Border/NoBoder";
            // 
            // textBox_Window_mode
            // 
            this.textBox_Window_mode.Location = new System.Drawing.Point(173, 14);
            this.textBox_Window_mode.Name = "textBox_Window_mode";
            this.textBox_Window_mode.Size = new System.Drawing.Size(44, 19);
            this.textBox_Window_mode.TabIndex = 2;
            this.textBox_Window_mode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_Stretch_Mode
            // 
            this.label_Stretch_Mode.AutoSize = true;
            this.label_Stretch_Mode.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Stretch_Mode.Location = new System.Drawing.Point(22, 47);
            this.label_Stretch_Mode.Name = "label_Stretch_Mode";
            this.label_Stretch_Mode.Size = new System.Drawing.Size(85, 12);
            this.label_Stretch_Mode.TabIndex = 14;
            this.label_Stretch_Mode.Text = "Stretch Mode";
            // 
            // label_Continue
            // 
            this.label_Continue.AutoSize = true;
            this.label_Continue.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Continue.Location = new System.Drawing.Point(22, 77);
            this.label_Continue.Name = "label_Continue";
            this.label_Continue.Size = new System.Drawing.Size(49, 12);
            this.label_Continue.TabIndex = 16;
            this.label_Continue.Text = "Startup";
            // 
            // label_Button_Visibility
            // 
            this.label_Button_Visibility.AutoSize = true;
            this.label_Button_Visibility.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Button_Visibility.Location = new System.Drawing.Point(22, 107);
            this.label_Button_Visibility.Name = "label_Button_Visibility";
            this.label_Button_Visibility.Size = new System.Drawing.Size(105, 12);
            this.label_Button_Visibility.TabIndex = 18;
            this.label_Button_Visibility.Text = "Button Visibility";
            // 
            // label_Topmost
            // 
            this.label_Topmost.AutoSize = true;
            this.label_Topmost.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Topmost.Location = new System.Drawing.Point(22, 137);
            this.label_Topmost.Name = "label_Topmost";
            this.label_Topmost.Size = new System.Drawing.Size(56, 12);
            this.label_Topmost.TabIndex = 20;
            this.label_Topmost.Text = "Topmost";
            // 
            // label_End_Reached
            // 
            this.label_End_Reached.AutoSize = true;
            this.label_End_Reached.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_End_Reached.Location = new System.Drawing.Point(22, 167);
            this.label_End_Reached.Name = "label_End_Reached";
            this.label_End_Reached.Size = new System.Drawing.Size(83, 12);
            this.label_End_Reached.TabIndex = 22;
            this.label_End_Reached.Text = "End Reached";
            // 
            // label_Display_Size
            // 
            this.label_Display_Size.AutoSize = true;
            this.label_Display_Size.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Display_Size.Location = new System.Drawing.Point(22, 197);
            this.label_Display_Size.Name = "label_Display_Size";
            this.label_Display_Size.Size = new System.Drawing.Size(80, 12);
            this.label_Display_Size.TabIndex = 24;
            this.label_Display_Size.Text = "Display Size";
            // 
            // label_Default_Volume
            // 
            this.label_Default_Volume.AutoSize = true;
            this.label_Default_Volume.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Default_Volume.Location = new System.Drawing.Point(22, 227);
            this.label_Default_Volume.Name = "label_Default_Volume";
            this.label_Default_Volume.Size = new System.Drawing.Size(98, 12);
            this.label_Default_Volume.TabIndex = 26;
            this.label_Default_Volume.Text = "Default Volume";
            // 
            // label_dll_Path
            // 
            this.label_dll_Path.AutoSize = true;
            this.label_dll_Path.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_dll_Path.Location = new System.Drawing.Point(22, 257);
            this.label_dll_Path.Name = "label_dll_Path";
            this.label_dll_Path.Size = new System.Drawing.Size(53, 12);
            this.label_dll_Path.TabIndex = 28;
            this.label_dll_Path.Text = "Dll path";
            // 
            // label_plugin_path
            // 
            this.label_plugin_path.AutoSize = true;
            this.label_plugin_path.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_plugin_path.Location = new System.Drawing.Point(22, 287);
            this.label_plugin_path.Name = "label_plugin_path";
            this.label_plugin_path.Size = new System.Drawing.Size(73, 12);
            this.label_plugin_path.TabIndex = 29;
            this.label_plugin_path.Text = "Plugin path";
            // 
            // textBox_Stretch_Mode
            // 
            this.textBox_Stretch_Mode.Location = new System.Drawing.Point(173, 44);
            this.textBox_Stretch_Mode.Name = "textBox_Stretch_Mode";
            this.textBox_Stretch_Mode.Size = new System.Drawing.Size(44, 19);
            this.textBox_Stretch_Mode.TabIndex = 3;
            this.textBox_Stretch_Mode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Continue
            // 
            this.textBox_Continue.Location = new System.Drawing.Point(173, 74);
            this.textBox_Continue.Name = "textBox_Continue";
            this.textBox_Continue.Size = new System.Drawing.Size(44, 19);
            this.textBox_Continue.TabIndex = 4;
            this.textBox_Continue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Button_Visibility
            // 
            this.textBox_Button_Visibility.Location = new System.Drawing.Point(173, 104);
            this.textBox_Button_Visibility.Name = "textBox_Button_Visibility";
            this.textBox_Button_Visibility.Size = new System.Drawing.Size(44, 19);
            this.textBox_Button_Visibility.TabIndex = 5;
            this.textBox_Button_Visibility.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Topmost
            // 
            this.textBox_Topmost.Location = new System.Drawing.Point(173, 134);
            this.textBox_Topmost.Name = "textBox_Topmost";
            this.textBox_Topmost.Size = new System.Drawing.Size(44, 19);
            this.textBox_Topmost.TabIndex = 6;
            this.textBox_Topmost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_End_Reached
            // 
            this.textBox_End_Reached.Location = new System.Drawing.Point(173, 164);
            this.textBox_End_Reached.Name = "textBox_End_Reached";
            this.textBox_End_Reached.Size = new System.Drawing.Size(44, 19);
            this.textBox_End_Reached.TabIndex = 7;
            this.textBox_End_Reached.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Display_Size
            // 
            this.textBox_Display_Size.Location = new System.Drawing.Point(173, 194);
            this.textBox_Display_Size.Name = "textBox_Display_Size";
            this.textBox_Display_Size.Size = new System.Drawing.Size(44, 19);
            this.textBox_Display_Size.TabIndex = 8;
            this.textBox_Display_Size.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Default_Volume
            // 
            this.textBox_Default_Volume.Location = new System.Drawing.Point(173, 224);
            this.textBox_Default_Volume.Name = "textBox_Default_Volume";
            this.textBox_Default_Volume.Size = new System.Drawing.Size(44, 19);
            this.textBox_Default_Volume.TabIndex = 9;
            this.textBox_Default_Volume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_dll_Path
            // 
            this.textBox_dll_Path.Location = new System.Drawing.Point(173, 254);
            this.textBox_dll_Path.Name = "textBox_dll_Path";
            this.textBox_dll_Path.Size = new System.Drawing.Size(495, 19);
            this.textBox_dll_Path.TabIndex = 10;
            // 
            // textBox_plugin_path
            // 
            this.textBox_plugin_path.Location = new System.Drawing.Point(174, 284);
            this.textBox_plugin_path.Name = "textBox_plugin_path";
            this.textBox_plugin_path.Size = new System.Drawing.Size(494, 19);
            this.textBox_plugin_path.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(235, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(267, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "0: Border   1: NoBorder   (Apply next time)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(235, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(291, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "0: None  1:  Fill   2: uniForm   3: uniFormToFill";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(235, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(301, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "0: FileOpen dialog  1: New/Continue   2: Resume";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 25;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(235, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 12);
            this.label5.TabIndex = 19;
            this.label5.Text = "0 ～ 1.0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(235, 167);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(353, 12);
            this.label7.TabIndex = 23;
            this.label7.Text = "0: Close   1: Replay   2: Next(name)   3: Next(write time)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(223, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 29;
            this.label8.Text = "label8";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(235, 197);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(162, 12);
            this.label9.TabIndex = 25;
            this.label9.Text = "0 ～ 3.0   [ 0: fullscreen ]";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(235, 227);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 12);
            this.label10.TabIndex = 27;
            this.label10.Text = "0 ～ 100";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(235, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 12);
            this.label6.TabIndex = 21;
            this.label6.Text = "0: false  1: true";
            // 
            // Form_settings
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.button_CANCEL;
            this.ClientSize = new System.Drawing.Size(707, 384);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_plugin_path);
            this.Controls.Add(this.textBox_dll_Path);
            this.Controls.Add(this.textBox_Default_Volume);
            this.Controls.Add(this.textBox_Display_Size);
            this.Controls.Add(this.textBox_End_Reached);
            this.Controls.Add(this.textBox_Topmost);
            this.Controls.Add(this.textBox_Button_Visibility);
            this.Controls.Add(this.textBox_Continue);
            this.Controls.Add(this.textBox_Stretch_Mode);
            this.Controls.Add(this.label_plugin_path);
            this.Controls.Add(this.label_dll_Path);
            this.Controls.Add(this.label_Default_Volume);
            this.Controls.Add(this.label_Display_Size);
            this.Controls.Add(this.label_End_Reached);
            this.Controls.Add(this.label_Topmost);
            this.Controls.Add(this.label_Button_Visibility);
            this.Controls.Add(this.label_Continue);
            this.Controls.Add(this.label_Stretch_Mode);
            this.Controls.Add(this.textBox_Window_mode);
            this.Controls.Add(this.label_Border);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_CANCEL);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_settings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Parameters";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_settings_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Button_CANCEL_MouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
