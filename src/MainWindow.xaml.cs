/*
 * Runs a movie player window on the Vlc.DotNet WPF control. The constructor loads saved settings
 * and starts libVLC from the configured folders. It then decides whether to resume the last file
 * from a five-line log, play a file passed on the command line, or ask for a new one, and wires
 * playback and window events. Play swaps the media and sizes the window to the video's pixel size
 * times init_display_size, where 0 means borderless maximized. Playlog rewrites path, position,
 * duration and volume to the log after each load, every ten seconds and on close; keys, menu items
 * and on-screen controls all reuse the same helpers.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Medias;
using Vlc.DotNet.Wpf;

namespace CuteMP4
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Milliseconds slept before reading the video size in Init_display_size_calc and
        /// ChangeWindowSize. Each success takes 10 off while it is above 10, and each failure adds
        /// 50. From 100, three successes give 70 and one failure then gives 120; reaching 5000 ends
        /// the program.
        /// </summary>
        int init_display_delay;
        /// <summary>
        /// When 1, the constructor turns on AllowsTransparency before the window is shown, and
        /// WindowStyle_Change and the normal, maximum and minimum menu items do nothing. Changing
        /// the flag later only changes what is saved and what those methods allow.
        /// </summary>
        int AllowsTransparency_FLG = 1;
        /// <summary>
        /// Index 0 to 3 into None, Fill, Uniform and UniformToFill, applied by Stretch_Mode_Change
        /// and cycled by the key handler.
        /// </summary>
        int strech_FLG = 2;
        /// <summary>
        /// Kept only to be written back to settings; the constructor reads the stored setting
        /// directly when it chooses how to start.
        /// </summary>
        int continue_FLG = 1;
        /// <summary>
        /// Opacity of shown controls while the pointer is not over them; hovering a control raises
        /// it to 1.0 and leaving restores this value.
        /// </summary>
        double init_visibility = 0.3;
        /// <summary>
        /// When 1, the window stays above other windows; the menu and the settings dialog flip it
        /// together with Topmost.
        /// </summary>
        int topmost_FLG = 1;
        /// <summary>
        /// Action at end of media: 0 quits, 1 replays the same file, 2 plays the next file of the
        /// folder in name order, 3 the next in last-write-time order. Any other value only resets
        /// the position slider.
        /// </summary>
        int loop_FLG = 2;
        /// <summary>
        /// Window size as a multiple of the video's pixel size, 0 meaning borderless maximized. A
        /// 1920x1080 video at 0.5 gives a 960x540 window.
        /// </summary>
        double init_display_size = 1.0;
        /// <summary>
        /// Volume carried from file to file and written as the log's last line; every volume
        /// control copies the slider value back into it.
        /// </summary>
        double init_sliderVolume_Value = 50.0;
        /// <summary>
        /// Resume point as a fraction of the media length, from 0 to 1; values read from the log
        /// outside that range become 0.
        /// </summary>
        double continuePosition = 0.0;
        /// <summary>
        /// True only between pressing and releasing the mouse on the position slider. While set,
        /// slider changes seek the player and player position events leave the slider alone, so the
        /// two do not fight.
        /// </summary>
        private bool myPositionChanging;
        /// <summary>
        /// Replaced by InifileLoad from settings before VLC is started, so these literals only
        /// matter if that call is skipped.
        /// </summary>
        string libVlcDllsPath = @"C:\Program Files (x86)\VideoLAN\VLC";
        string libVlcPluginsPath = @"C:\Program Files (x86)\VideoLAN\VLC\plugins";
        /// <summary>
        /// Whether the on-screen controls were last shown or hidden; every show/hide toggle reads
        /// it.
        /// </summary>
        bool ControlBotton_Visibility;
        /// <summary>
        /// Folder the open dialog starts in; Play sets it to the playing file's folder, and it is
        /// emptied whenever it no longer exists.
        /// </summary>
        string IniDirectory = "";

        /// <summary>
        /// Executable file info and version info feed only the About box.
        /// </summary>
        readonly FileInfo myInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
        readonly FileVersionInfo myVer = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Contact text appended to the About box.
        /// </summary>
        readonly string myMail = "contact@player.example";
        /// <summary>
        /// Log name is the executable's name with a .log extension and no folder, so it resolves
        /// against the current directory, which the constructor sets to App.AppDir before any read.
        /// </summary>
        readonly string lastfileLog = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location) + ".log";
        /// <summary>
        /// Full path of the current media; Play_next replaces it before Play loads it.
        /// </summary>
        private string playingFileName = "";
        string PlayingSafeFileName = "";
        /// <summary>
        /// True makes the constructor show the open dialog; false resumes playingFileName at
        /// continuePosition.
        /// </summary>
        bool NewFileOpen = true;
        /// <summary>
        /// Any nonzero value stops Playlog: 1 when VLC failed to start, 2 or 3 when a video size
        /// read gave up.
        /// </summary>
        int err_CD = 0;
        /// <summary>
        /// Starts at 0, so neither the timer nor closing writes a log before the first Play
        /// completes.
        /// </summary>
        int read_FLG = 0;

        /// <summary>
        /// Settings and VLC setup come before InitializeComponent, and the start-up choice is made
        /// before any control is touched, because Open_File and Play_continue at the end use the
        /// named controls.
        /// </summary>
        public MainWindow()
        {
            // Set to 1 when the log existed and LastfileLogLoad has already filled
            // playingFileName, continuePosition and the volume.
            int logdata_read = 0;
            // Must run before anything reads lastfileLog, whose relative name depends on the
            // current directory.
            Directory.SetCurrentDirectory(App.AppDir);
            // Returns only after both VLC folders exist, looping through the settings dialog as
            // needed.
            InifileLoad();

            try
            {
                VlcContext.LibVlcDllsPath = libVlcDllsPath; // LibVlcDll's directory
                VlcContext.LibVlcPluginsPath = libVlcPluginsPath; // LibVlcPlugins's directory
                // The remaining options skip the user's own VLC configuration and send libVLC's
                // log to a file and a console.
                VlcContext.StartupOptions.IgnoreConfig = true; // The VLC configuration will not be loaded
                VlcContext.StartupOptions.LogOptions.LogInFile = true;
                VlcContext.StartupOptions.LogOptions.ShowLoggerConsole = true;
                // libVLC option that stops the file title being drawn over the video when playback
                // starts.
                VlcContext.StartupOptions.AddOption("--no-video-title-show");
                VlcContext.Initialize();
            }
            catch (Exception e)
            {
                // Without libVLC nothing can play, so the user gets the settings dialog to correct
                // the folders and the process exits; the new paths take effect on the next start.
                System.Windows.MessageBox.Show("Program can't run. Check DllsPath,PluginsPath and rerun."
                    , "Check Dllpath and PluginsPath", MessageBoxButton.OK, MessageBoxImage.Hand);
            System.Console.WriteLine(e.Message);
                err_CD = 1;
                Form_settings settings = new Form_settings();
                settings.ShowDialog();
                Environment.Exit(0);
            }

            // The log is read whatever continue_FLG says, so its volume is used even when the
            // resume data is later ignored.
            if (File.Exists(lastfileLog))
            {
                LastfileLogLoad();
                logdata_read = 1;
            }

            // A file on the command line overrides the log: it plays from the start at the saved
            // default volume, and its folder becomes the dialog folder.
            if (App.CommandLineArgs.Length > 0)
            {
                playingFileName = App.CommandLineArgs;
                IniDirectory = System.IO.Path.GetDirectoryName(App.CommandLineArgs);
                NewFileOpen = false;
                continuePosition = 0.0;
                init_sliderVolume_Value = global::CuteMP4.Properties.Settings.Default.init_sliderVolume_Value;

            }
            else
            {
                // Setting 0 drops the resume data by forcing the open dialog, 1 asks through
                // Form_init, and 2 resumes the logged file without asking.
                if (global::CuteMP4.Properties.Settings.Default.continue_FLG == 0)
                {
                    NewFileOpen = true;
                }
                else if (global::CuteMP4.Properties.Settings.Default.continue_FLG == 1)
                {
                    // Form_init decides between resuming and opening a new file, and may end the
                    // process.
                    if (logdata_read == 1)//logfileがあった場合
                    {
                        InitForm();
                    }
                    else
                    {
                        NewFileOpen = true;
                    }
                }
                else if (global::CuteMP4.Properties.Settings.Default.continue_FLG == 2)
                {
                    if (logdata_read == 1)//logfileがあった場合
                    {
                        // Reads the same log a second time; the fields end up as after the first
                        // read.
                        LastfileLogLoad();//logファイル読み込み
                    }
                    else
                    {
                        NewFileOpen = true;
                    }
                }
                else
                {
                    NewFileOpen = true;
                }
            }

            // Builds the XAML controls; the named controls used below exist only after this call.
            InitializeComponent();

            // Runs after the slider's own Initialized handler, so both leave it at
            // init_sliderVolume_Value.
            sliderVolume.Value = init_sliderVolume_Value;
            myVlcControl.VideoProperties.Scale = 1;

            this.Activate();
            // Applies the saved stretch index to the video image.
            Stretch_Mode_Change(strech_FLG);

            // AllowsTransparency can only be changed before a WPF window is first shown, which is
            // why this sits in the constructor and the menu toggle waits for the next start.
            if (AllowsTransparency_FLG == 1)
            {
                this.AllowsTransparency = true;
            }

            if (topmost_FLG == 1)
            {
                this.Topmost = true;
            }
            else
            {
                this.Topmost = false;
            }

            // WinForms timer ticks on the UI thread every 10 seconds; OnTick_Timer keeps the
            // display awake and saves the log.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Tick += new EventHandler(OnTick_Timer);
            timer.Interval = 10000;
            timer.Start();

             // PositionChanged is later removed and re-added around slider drags, so it is
             // attached by handler name instead of by lambda.
             myVlcControl.PositionChanged += new VlcEventHandler<VlcControl, float>(VlcControlOnPositionChanged);
            myVlcControl.TimeChanged += VlcControlOnTimeChanged;
            myVlcControl.EndReached += MyVlcControl_EndReached;  // Medaiplay end
            myVlcControl.Paused += MyVlcControl_Paused;  // Medaiplay pause
            myVlcControl.Playing += MyVlcControl_Playing;  // Medaiplay playing
            this.Closing += MainWindowOnClosing;

            // Dragging on any unhandled part of the window moves it, since the window may have no
            // title bar.
            this.MouseLeftButtonDown +=
            delegate (object sender, MouseButtonEventArgs e)
            {
                this.DragMove();
            };
            this.ContextMenu.MouseEnter += ContextMenu_MouseEnter; 

            // NewFileOpen holds the outcome of the start-up choices above: the dialog when true,
            // otherwise resume at continuePosition with the remembered volume.
            if (NewFileOpen)
            {
                Open_File();
            }
            else
            {
                Play_continue(playingFileName,continuePosition,init_sliderVolume_Value);
            }
        }

        /// <summary>
        /// Copies every stored setting into the fields. If a VLC folder is missing, the settings
        /// dialog opens and the method calls itself to reread everything, so it returns only once
        /// both folders exist.
        /// </summary>
        void InifileLoad()
        {
            AllowsTransparency_FLG = global::CuteMP4.Properties.Settings.Default.AllowsTransparency_FLG;
            strech_FLG = global::CuteMP4.Properties.Settings.Default.strech_FLG;
            continue_FLG = global::CuteMP4.Properties.Settings.Default.continue_FLG;
            init_display_delay = global::CuteMP4.Properties.Settings.Default.init_display_delay;
            init_visibility = global::CuteMP4.Properties.Settings.Default.init_visibility;
            topmost_FLG = global::CuteMP4.Properties.Settings.Default.topmost_FLG;
            loop_FLG = global::CuteMP4.Properties.Settings.Default.loop_FLG;
            init_display_size = global::CuteMP4.Properties.Settings.Default.init_display_size;
            init_sliderVolume_Value = global::CuteMP4.Properties.Settings.Default.init_sliderVolume_Value;
            libVlcDllsPath = global::CuteMP4.Properties.Settings.Default.libVlcDllsPath;
            libVlcPluginsPath = global::CuteMP4.Properties.Settings.Default.libVlcPluginsPath;

            if (Directory.Exists(libVlcDllsPath) == false)
            {
                System.Windows.MessageBox.Show("Error DllsPath not found. Correct  DllsPath."
                    , "Check Dllpath", MessageBoxButton.OK, MessageBoxImage.Hand);
                Form_settings settings = new Form_settings();
                settings.ShowDialog();
                InifileLoad();
            }

            if (Directory.Exists(libVlcPluginsPath) == false)
            {
                System.Windows.MessageBox.Show("Error PluginsPath not found. Correct  PluginsPath."
                    , "Check PluginsPath", MessageBoxButton.OK, MessageBoxImage.Hand);
                Form_settings settings = new Form_settings();
                settings.ShowDialog();
                InifileLoad();
            }
        }

        /// <summary>
        /// Reads the five-line log written by Lastfilelog_write: full path, file name, position,
        /// duration and volume. Only the path, position and volume are used, and resuming is chosen
        /// only when the file still exists.
        /// </summary>
        void LastfileLogLoad()
        {
            {
                {
                    var sr = new System.IO.StreamReader(lastfileLog, System.Text.Encoding.UTF8);
                    try
                    {
                        string lastFilePath = sr.ReadLine();
                        string lastFileDirectory = Path.GetDirectoryName(lastFilePath);
                        string lastFileSafeFileName = sr.ReadLine();
                        string lastFilePosition = sr.ReadLine();
                        string lastFileDuration = sr.ReadLine();
                        // The volume is parsed before the existence check, so it is kept even when
                        // the logged file is gone. Parsing uses the current culture, matching the
                        // ToString calls that wrote it.
                        init_sliderVolume_Value = double.Parse(sr.ReadLine());

                        if (File.Exists(lastFilePath))
                        {
                            playingFileName = lastFilePath;
                            continuePosition = double.Parse(lastFilePosition);
                            // Position is a fraction of the length; anything outside 0 to 1
                            // restarts from the beginning.
                            if (continuePosition <0.0 || continuePosition > 1.0)
                            {
                                continuePosition = 0.0;
                            }
                            NewFileOpen = false;
                        }
                        else
                        {
                            NewFileOpen = true;
                        }
                        sr.Close();
                    }
                    catch (Exception e)
                    {
                        // A short or unparsable log, where ReadLine returns null or the text is
                        // not a number, lands here. The log is overwritten with a single text line
                        // and a new file is requested.
                        sr.Close();
                        System.Windows.MessageBox.Show("Logfile isn't correct.\nOpen new file."
                            , "Logfile Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                        System.Console.WriteLine(e.Message);
                        var sw = new System.IO.StreamWriter(lastfileLog, false, Encoding.UTF8);
                        sw.WriteLine("Open new file.");
                        sw.Close();
                        NewFileOpen = true;
                    }
                }
            }
        }

        void InitForm()
        {
            // Modal dialog that gets the log path; its public fields say whether to exit, resume
            // or open a new file.
            Form_init init = new Form_init(lastfileLog);
            init.ShowDialog();

            // This runs inside the constructor before the window is shown, so Exit ends the process
            // here, as a failed VLC start does.
            if (init.exitProgram)
            {
                Environment.Exit(0);
            }

            NewFileOpen = init.newfileopen;

            // Checked so the open dialog never starts in a folder that no longer exists.
            if (Directory.Exists(init.continueFileDirectory))
            {
                IniDirectory = init.continueFileDirectory;
            }
            else
            {
                IniDirectory = "";
            }

            // Only a resume takes the dialog's file and position; otherwise those from
            // LastfileLogLoad stay but are not used.
            if (init.newfileopen==false)
            {
                playingFileName = init.continueFileName;
                continuePosition = init.continuePosition;
            }



        }
        /// <summary>
        /// Shows the open dialog and, if the user picks a file, plays it from the start at the
        /// saved default volume. Cancelling leaves the current media playing.
        /// </summary>
        void Open_File()
        {
            if (this.myVlcControl.Media != null)
            {
                // Detached from the current media so the handler stays only on the PathMedia that
                // Play will attach it to.
                this.myVlcControl.Media.ParsedChanged -= this.MediaOnParsedChanged;
            }

            OpenFileDialog ofd = new OpenFileDialog();
            // Missing folders fall back to an empty start folder, which leaves the choice to the
            // dialog.
            if (Directory.Exists(IniDirectory) == false)
            {
                IniDirectory = "";
            }
            ofd.InitialDirectory = IniDirectory;
            ofd.Title = "Open Movie file";
            ofd.FileName = "Movie File";
            ofd.Filter = "Movie Files |*.mp4;*.m4v;*.wmv;*.webm;*.flv;*.mov;*.avi;*.mkv;*.asf;*.flv;*.qt";

            if (ofd.ShowDialog() == true)
            {
                playingFileName = ofd.FileName;
                PlayingSafeFileName = ofd.SafeFileName;
                // Play seeks to the slider value, so a new file starts at 0.
                this.sliderPosition.Value = 0;
                // Each newly chosen file starts at the stored default volume, not the volume used
                // for the previous file.
                init_sliderVolume_Value = global::CuteMP4.Properties.Settings.Default.init_sliderVolume_Value;

                Play();
            }
        }

        /// <summary>
        /// read_FLG is 0 while the media is being swapped, so Playlog, including the one from the
        /// timer, does not log a half-set state.
        /// </summary>
        void Play()
        {
            // Before swapping media, the current window-to-video width ratio is captured so the
            // new file opens at the same relative size. A 960-wide window on a 1920-wide video
            // gives 0.5, and a 1280-wide next video then gets a 640-wide window.
            read_FLG = 0;
            if (this.myVlcControl.Media != null)
            {
                Init_display_size_calc();
            }
            PlayingSafeFileName = Path.GetFileName(playingFileName);
            IniDirectory = Path.GetDirectoryName(playingFileName);
            // Each load creates a new PathMedia; ParsedChanged on it later resets volume, rate and
            // the audio track label.
            this.myVlcControl.Media = new PathMedia(playingFileName);
            this.myVlcControl.Media.ParsedChanged += this.MediaOnParsedChanged;
            // Seeks to the slider's fraction, which is the resume point for Play_continue and 0
            // otherwise.
            this.myVlcControl.Position = (float)this.sliderPosition.Value;
            this.myVlcControl.AudioProperties.Volume = Convert.ToInt32(this.sliderVolume.Value);
            // The track number is taken from the button text, so the button must hold an integer.
            this.myVlcControl.AudioProperties.Track = Int32.Parse(AudioTrackChangeButton.Content.ToString());
            this.myVlcControl.Rate = 1;
            Set_textRate();
            this.Title = PlayingSafeFileName;
            TitleText.Text = PlayingSafeFileName;

            // Size 0 means borderless maximized; any other value scales the window from the
            // video's pixel size.
            if(init_display_size==0)
            { 
                ScreenFull();
            }
            else
            {
                ChangeWindowSize(init_display_size);
            }
            ControlButtonHiden();

            // Playlog is called right after the flag is raised, so the log names the new file as
            // soon as it loads.
            read_FLG = 1;
            Playlog();

        }
        /// <summary>
        /// Puts the resume position and volume on the sliders, where Play and the volume handler
        /// pick them up, then loads the file.
        /// </summary>
        void Play_continue(string continuFileName,double continuePosition,double volume)
        {
            if (this.myVlcControl.Media != null)
            {
                this.myVlcControl.Media.ParsedChanged -= this.MediaOnParsedChanged;
            }
            playingFileName = continuFileName;
            this.sliderPosition.Value = continuePosition;
            this.sliderVolume.Value = volume;
            Play();
        }
        /// <summary>
        /// Restarts the current file from the beginning; without media nothing happens.
        /// </summary>
        void Replay()
        {
            if (this.myVlcControl.Media == null)
            {
                return;
            }

            this.sliderPosition.Value = 0;
            this.Play();
        }

        /// <summary>
        /// Finds the file after the current one among files in the same folder with the same
        /// extension, ordered by loop_FLG, wrapping to the first. With a.mp4, b.mp4 and c.mp4 in
        /// name order, c.mp4 leads to a.mp4. If no entry equals playingFileName exactly, it stays
        /// unchanged and the following Play restarts the same file.
        /// </summary>
        void Play_next()
        {
            String moviedir;
            String movieext;
            int filesr;

            moviedir = Path.GetDirectoryName(playingFileName);
            movieext = Path.GetExtension(playingFileName);
            movieext = "*" + movieext;
            // Builds a pattern such as *.mp4 from the extension and gets full paths, which are
            // compared with playingFileName as strings.
            string[] movieList = Directory.GetFiles( moviedir, movieext);

            filesr = movieList.Length;

           

            if (loop_FLG == 2)
            {
                // Default string sort, which follows the current culture's order.
                Array.Sort(movieList);
            }
            if  (loop_FLG == 3)
            {
                // Oldest first, so the next file is the next newer one and the newest wraps to the
                // oldest.
                Array.Sort(movieList,CompareLastWriteTime);
            }

            for (int i = 0; i <= filesr - 1; i++)
            {
                if (movieList[i] == playingFileName)
                {
                    if (i == filesr - 1) // last data
                    {
                        playingFileName = movieList[0];
                        break;
                    }
                    else

                    {
                        playingFileName = movieList[i + 1];
                        break;
                    }
                }
            }

        }
        /// <summary>
        /// Reads both files' timestamps on every comparison the sort makes.
        /// </summary>
        private int CompareLastWriteTime(string fileX, string fileY)
        {
            return DateTime.Compare(File.GetLastWriteTime(fileX), File.GetLastWriteTime(fileY));
        }
        /// <summary>
        /// Playing and Paused events keep the button text opposite to the current state.
        /// </summary>
        private void MyVlcControl_Playing(VlcControl sender, VlcEventArgs<EventArgs> e)
        {
            this.PlayButton.Content = "Pause";
        }
        private void MyVlcControl_Paused(VlcControl sender, VlcEventArgs<EventArgs> e)
        {
            this.PlayButton.Content = "Play";
        }

        /// <summary>
        /// Captures the current window scale first so a following file keeps it, and zeroes the
        /// slider because Replay and Play seek to its value.
        /// </summary>
        private void MyVlcControl_EndReached(VlcControl sender, VlcEventArgs<EventArgs> e)
        {
            Init_display_size_calc();
            this.sliderPosition.Value = 0.0;
            if (loop_FLG == 0)
            {
                System.Windows.Application.Current.Shutdown();
            }
            else if (loop_FLG == 1)
            {
                Replay();
            }
            else if (loop_FLG == 2 || loop_FLG == 3)
            {
                // Play_next only chooses the file; Play then loads it from position 0.
                Play_next();
                Play();
            }
        }

        /// <summary>
        /// Runs on every exit path through Shutdown. The log is written while the media still
        /// exists, settings are saved, and VLC is released last.
        /// </summary>
        private void MainWindowOnClosing(object sender, CancelEventArgs e)
        {
            Playlog();
            Inifile_write(); 
            VlcContext.CloseAll();
        }

        /// <summary>
        /// Skips logging when there is no media, after an error, or while Play is swapping media.
        /// After writing, it also refreshes init_display_size, which may sleep on the UI thread.
        /// </summary>
        void Playlog()
        {
            if (this.myVlcControl.Media != null && err_CD == 0 && read_FLG == 1)
            {
                Lastfilelog_write();
                Init_display_size_calc();
            }
        }

        /// <summary>
        /// Overwrites the log with five lines in the order LastfileLogLoad reads them. The position
        /// is the player's fraction from 0 to 1, and the duration is TimeSpan text that is not read
        /// back for use.
        /// </summary>
        void Lastfilelog_write()
        {
            using (var sw = new System.IO.StreamWriter(lastfileLog, false, Encoding.UTF8))
            {
                sw.WriteLine(playingFileName);
                sw.WriteLine(PlayingSafeFileName);
                sw.WriteLine(myVlcControl.Position.ToString());
                sw.WriteLine(myVlcControl.Media.Duration.ToString());
                sw.WriteLine(init_sliderVolume_Value.ToString());
            }
        }

        /// <summary>
        /// Copies the runtime values into the settings and persists them. The volume is not among
        /// them; between runs it travels in the log's last line.
        /// </summary>
        void Inifile_write()
        {
            global::CuteMP4.Properties.Settings.Default.AllowsTransparency_FLG = AllowsTransparency_FLG;
            global::CuteMP4.Properties.Settings.Default.strech_FLG = strech_FLG;
            global::CuteMP4.Properties.Settings.Default.continue_FLG = continue_FLG;
            global::CuteMP4.Properties.Settings.Default.init_display_delay = init_display_delay;
            global::CuteMP4.Properties.Settings.Default.init_visibility = init_visibility;
            global::CuteMP4.Properties.Settings.Default.topmost_FLG = topmost_FLG;
            global::CuteMP4.Properties.Settings.Default.loop_FLG = loop_FLG;
            global::CuteMP4.Properties.Settings.Default.init_display_size = init_display_size;
            global::CuteMP4.Properties.Settings.Default.libVlcDllsPath = libVlcDllsPath;
            global::CuteMP4.Properties.Settings.Default.libVlcPluginsPath= libVlcPluginsPath;
            global::CuteMP4.Properties.Settings.Default.Save();
        }

        //---------------------------ウィンドウレイアウト関係-----------------------
        void Button_Click(object sender, RoutedEventArgs e)
        {
            Open_File();
        }

        void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Shutdown closes the window, so MainWindowOnClosing still writes the log and
            // settings.
            System.Windows.Application.Current.Shutdown();
        }

        // マウス押下時のイベント
        void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks toggle the controls only while maximized; in other states the controls follow
            // mouse enter and leave.
            if (this.WindowState == System.Windows.WindowState.Maximized)
            {
                if (!ControlBotton_Visibility)
                {

                    ControlButtonVisible();
                }
                else
                {
                    ControlButtonHiden();
                }
            }
            
        }

        /// <summary>
        /// Switches between borderless and bordered. It does nothing while the transparency flag is
        /// 1, as WPF does not accept a bordered style on a transparent window.
        /// </summary>
        void WindowStyle_Change()
        {
            if (this.AllowsTransparency_FLG == 1)
            {
                return;
            }
            if (this.WindowStyle == System.Windows.WindowStyle.None)
            {
                this.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            }
            else
            {
                this.WindowStyle = System.Windows.WindowStyle.None;
            }
        }

        /// <summary>
        /// Borderless plus maximized is the full-screen mode. Storing 0 makes this mode the
        /// remembered size, and the large control layout is applied.
        /// </summary>
        void ScreenFull()
        {
            this.WindowStyle = System.Windows.WindowStyle.None;
            this.WindowState = System.Windows.WindowState.Maximized;
            init_display_size = 0;
            ControlButtonHiden();
            Button_layout(1);
            this.Activate();
        }

        /// <summary>
        /// Leaves full screen but stays borderless, then stores the new window-to-video ratio.
        /// </summary>
        void ScreenNormal()
        {
            this.WindowState = System.Windows.WindowState.Normal;
            this.WindowStyle = System.Windows.WindowStyle.None;
            Init_display_size_calc();

        }


        /// <summary>
        /// Maximized and borderless goes back to normal; any other state, including maximized with
        /// a border, goes to full screen.
        /// </summary>
        void FullScreen()
        {
            if (this.WindowState == System.Windows.WindowState.Maximized)
            {
                if (this.WindowStyle == System.Windows.WindowStyle.None)
                {
                    ScreenNormal();
                }
                else
                {
                    ScreenFull();
                }
            }
            else
            {
                ScreenFull();
            }
        }

        /// <summary>
        /// Seeks only while the user drags, then always rebuilds the time text from the player's
        /// position fraction. With a 6000-second media at 0.25, this shows 00:25:00 / 01:40:00.
        /// Hours come from TimeSpan.Hours, so lengths of a day or more wrap.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.myPositionChanging)
            {
                this.myVlcControl.Position = (float)e.NewValue;
            }
            TimeSpan duration = this.myVlcControl.Media == null ? TimeSpan.Zero : this.myVlcControl.Media.Duration;
            TimeSpan ts = TimeSpan.FromMilliseconds(duration.TotalMilliseconds * this.myVlcControl.Position);
            this.textBlock.Text = string.Format("{0:00}:{1:00}:{2:00} / {3:00}:{4:00}:{5:00}", ts.Hours, ts.Minutes, ts.Seconds, duration.Hours, duration.Minutes, duration.Seconds);
        }

        /// <summary>
        /// Uses the elapsed time libVLC reports instead of computing it from the fraction, as the
        /// slider handler does.
        /// </summary>
        private void VlcControlOnTimeChanged(VlcControl sender, VlcEventArgs<TimeSpan> e)
        {
            if (this.myVlcControl.Media == null)
            {
                return;
            }
            TimeSpan duration = this.myVlcControl.Media.Duration;
            this.textBlock.Text = string.Format("{0:00}:{1:00}:{2:00} / {3:00}:{4:00}:{5:00}", e.Data.Hours, e.Data.Minutes, e.Data.Seconds, duration.Hours, duration.Minutes, duration.Seconds);
            // Keeps the slider in step with playback, except while the user drags it.
            if (!this.myPositionChanging)
            {
                this.sliderPosition.Value = this.myVlcControl.Position;
            }
        }

        /// <summary>
        /// Runs once the media has been parsed and its duration is known. It shows the duration
        /// alone and resets volume, rate and the track label for the new file.
        /// </summary>
        private void MediaOnParsedChanged(MediaBase sender, VlcEventArgs<int> e)
        {
            this.textBlock.Text = string.Format("Duration: {0:00}:{1:00}:{2:00}", this.myVlcControl.Media.Duration.Hours, this.myVlcControl.Media.Duration.Minutes,
                this.myVlcControl.Media.Duration.Seconds);
            this.sliderPosition.Value = this.myVlcControl.Position;
            this.PlayButton.Content = "Pause";
            this.sliderVolume.Value = init_sliderVolume_Value;
            this.myVlcControl.AudioProperties.Volume = Convert.ToInt32(this.sliderVolume.Value);
            this.myVlcControl.Rate = 1;
            Set_textRate();
            // Only the label is reset here; the track was already set in Play from the label's
            // previous text.
            this.AudioTrackChangeButton.Content = 1;
        }

        /// <summary>
        /// Stops player position events during the drag so they cannot pull the slider out from
        /// under the mouse.
        /// </summary>
        private void SliderPosition_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.myPositionChanging = true;
            this.myVlcControl.PositionChanged -= VlcControlOnPositionChanged;
        }

        private void SliderPosition_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Seeks to where the slider was released, then re-attaches the handler before clearing
            // the flag.
            this.myVlcControl.Position = (float)this.sliderPosition.Value;
            this.myVlcControl.PositionChanged += VlcControlOnPositionChanged;
            this.myPositionChanging = false;
        }

        /// <summary>
        /// Steps back 0.00025 of the length, 1.8 seconds of a two-hour file. PositionChanged stays
        /// detached afterwards, and the slider then follows playback through
        /// VlcControlOnTimeChanged.
        /// </summary>
        private void Button_Pos_R_Click(object sender, RoutedEventArgs e)
        {
            this.sliderPosition.Value = this.sliderPosition.Value - 0.00025;
            this.myVlcControl.Position = (float)this.sliderPosition.Value;
            this.myVlcControl.PositionChanged -= VlcControlOnPositionChanged;
            this.myPositionChanging = false;
        }

        /// <summary>
        /// Steps forward 0.00025 of the length and leaves PositionChanged detached, like the rewind
        /// button.
        /// </summary>
        private void Button_Pos_F_Click(object sender, RoutedEventArgs e)
        {
            this.sliderPosition.Value = this.sliderPosition.Value + 0.00025;
            myVlcControl.Position = (float)this.sliderPosition.Value;
            myVlcControl.PositionChanged -= VlcControlOnPositionChanged;
            this.myPositionChanging = false;
        }

        private void Play_Click(object sender, RoutedEventArgs e)
        {
            Play_pause();
        }
        /// <summary>
        /// libVLC's pause call toggles between paused and playing, so this one method serves the
        /// button, the P key, the space key and the menu.
        /// </summary>
        void Play_pause()
        { 
            if (this.myVlcControl.Media != null)
            {
                this.myVlcControl.Pause();
            }
        }

        /// <summary>
        /// Runs while InitializeComponent builds the slider, after InifileLoad and the log have set
        /// the value.
        /// </summary>
        private void SliderVolume_Initialized(object sender, EventArgs e)
        {
            sliderVolume.Value = init_sliderVolume_Value;
        }

        /// <summary>
        /// While the user holds the slider, player position events are ignored.
        /// </summary>
        private void VlcControlOnPositionChanged(VlcControl sender, VlcEventArgs<float> e)
        {
            if (this.myPositionChanging)
            {
                return;
            }

            this.sliderPosition.Value = e.Data;
        }

        /// <summary>
        /// Every volume change reaches this method, so init_sliderVolume_Value always follows the
        /// slider. Convert.ToInt32 rounds halves to even: 50.5 becomes 50 and 51.5 becomes 52.
        /// </summary>
        private void SliderVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.myVlcControl.AudioProperties.Volume = Convert.ToInt32(this.sliderVolume.Value);
            init_sliderVolume_Value = this.sliderVolume.Value;
        }

        /// <summary>
        /// One fixed step of 5 per wheel event, whatever the size of Delta.
        /// </summary>
        private void CuteMP4_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                this.sliderVolume.Value = this.sliderVolume.Value + 5;
            }
            if (e.Delta < 0)
            {
                this.sliderVolume.Value = this.sliderVolume.Value - 5;
            }
            init_sliderVolume_Value = this.sliderVolume.Value;
        }

        /// <summary>
        /// Steps of 0.25 meet the rounding to an integer volume: from 50, the player stays at 50
        /// for two clicks and reaches 51 on the third.
        /// </summary>
        private void Button_Vol_UP_Click(object sender, RoutedEventArgs e)
        {
            this.sliderVolume.Value = this.sliderVolume.Value + 0.25;
            init_sliderVolume_Value = this.sliderVolume.Value;
        }

        /// <summary>
        /// Same 0.25 step downward, with the same rounding to whole volume units.
        /// </summary>
        private void Button_Vol_Down_Click(object sender, RoutedEventArgs e)
        {
            this.sliderVolume.Value = this.sliderVolume.Value - 0.25;
            init_sliderVolume_Value = this.sliderVolume.Value;
        }

        /// <summary>
        /// The mute key and menu flip this checkbox, which reaches libVLC through these two
        /// handlers.
        /// </summary>
        private void CheckboxMute_Checked(object sender, RoutedEventArgs e)
        {
            this.myVlcControl.AudioProperties.IsMute = true;
        }

        private void CheckboxMute_Unchecked(object sender, RoutedEventArgs e)
        {
            this.myVlcControl.AudioProperties.IsMute = false;
        }

        private void AudioTrackChangeButton_Click(object sender, RoutedEventArgs e)
        {
            AudioTrackChange();
        }


            /// <summary>
            /// Moves to the next audio track, wrapping to 1 once the number reaches the track
            /// count. With a count of 3, track 1 goes to 2 and track 2 goes to 1. Without media,
            /// the label shows 1.
            /// </summary>
            void AudioTrackChange()
        {
            int audiotrack_count = 1;
            int audiotrack = 1;

            if (this.myVlcControl.Media != null)
            {
                // 22.01.20修正 VLCのトラック番号は0始まりだが、1始まりで表現している為カウンタの初期値をtrackチェック用の1に変更しが'0'しても動くように仕様変更
                audiotrack_count = this.myVlcControl.AudioProperties.TrackCount;
                audiotrack = this.myVlcControl.AudioProperties.Track;
                audiotrack = audiotrack + 1;

                if (audiotrack >= audiotrack_count)
                {
                    audiotrack = 1;
                }
                this.myVlcControl.AudioProperties.Track = audiotrack;
            }
            this.AudioTrackChangeButton.Content = audiotrack;
        }

        /// <summary>
        /// The index is stored even when it is outside 0 to 3, in which case the image stretch is
        /// left as it was.
        /// </summary>
        void Stretch_Mode_Change(int i)
        {
            strech_FLG = i; //ini用にfl保存
            switch (i)
            {
                case 0:
                    Image_Media.Stretch = System.Windows.Media.Stretch.None;
                    break;
                case 1:
                    Image_Media.Stretch = System.Windows.Media.Stretch.Fill;
                    break;
                case 2:
                    Image_Media.Stretch = System.Windows.Media.Stretch.Uniform;
                    break;
                case 3:
                    Image_Media.Stretch = System.Windows.Media.Stretch.UniformToFill;
                    break;
            }
        }

        /// <summary>
        /// Layout 1 uses large controls for full screen and layout 2 small ones for a normal
        /// window; other values change nothing. The slider margins leave room for the step and
        /// volume buttons at each size.
        /// </summary>
        void Button_layout(int i)
        {
            switch (i)
            {
                case 1:     //画面最大表示の場合
                    OpenButton.Width = 160;
                    OpenButton.Height = 100;
                    CloseButton.Width = 160;
                    CloseButton.Height = 100;
                    PlayButton.Margin = new Thickness(0, 100, 0, 0);
                    PlayButton.Width = 160;
                    PlayButton.Height = 100;
                    textRate.Margin = new Thickness(0, 100, 30, 0);
                    textRate.Width = 100;
                    textRate.Height = 50;
                    AudioTrackChangeButton.Margin = new Thickness(0, 0, 86, 35);
                    AudioTrackChangeButton.Width = 50;
                    AudioTrackChangeButton.Height = 50;
                    checkboxMute.Width = 50;
                    checkboxMute.Height = 50;

                    Button_Vol_UP.Height = 150;
                    Button_Vol_Down.Height = 150;
                    sliderVolume.Margin = new Thickness(0, 150, 0, 185);

                    Button_Pos_R.Width = 150;
                    Button_Pos_F.Width = 150;
                    sliderPosition.Margin = new Thickness(150, 0, 185, 0);
                    break;
                case 2:     //画面通常表示のの場合
                    OpenButton.Width = 80;
                    OpenButton.Height = 25;
                    CloseButton.Width = 80;
                    CloseButton.Height = 25;
                    PlayButton.Margin = new Thickness(0, 25, 0, 0);
                    PlayButton.Width = 80;
                    PlayButton.Height = 25;
                    textRate.Margin = new Thickness(0, 25, 30, 0);
                    textRate.Width = 50;
                    textRate.Height = 25;
                    AudioTrackChangeButton.Margin = new Thickness(0, 0, 51, 35);
                    AudioTrackChangeButton.Width = 15;
                    AudioTrackChangeButton.Height = 15;
                    checkboxMute.Width = 15;
                    checkboxMute.Height = 15;

                    Button_Vol_UP.Height = 30;
                    Button_Vol_Down.Height = 30;
                    sliderVolume.Margin = new Thickness(0, 30, 0, 65);

                    Button_Pos_R.Width = 50;
                    Button_Pos_F.Width = 50;
                    sliderPosition.Margin = new Thickness(50, 0, 85, 0);
                    break;

            }
        }

        /// <summary>
        /// Controls appear only when the window is taller than 90 and wider than 120. The cross
        /// cursor and the visible flag are set even when the window is too small. The slider is
        /// synced to the player before it appears.
        /// </summary>
        void ControlButtonVisible()
        {
            this.Activate();
            if ((this.Height > 90) && (this.Width > 120))
            {
                this.OpenButton.Visibility = Visibility.Visible;
                this.OpenButton.Opacity = init_visibility;
                this.PlayButton.Visibility = Visibility.Visible;
                this.PlayButton.Opacity = init_visibility;
                this.CloseButton.Visibility = Visibility.Visible;
                this.CloseButton.Opacity = init_visibility;
                this.sliderVolume.Visibility = Visibility.Visible;
                this.sliderVolume.Opacity = init_visibility;
                this.AudioTrackChangeButton.Visibility = Visibility.Visible;
                this.AudioTrackChangeButton.Opacity = init_visibility;
                this.checkboxMute.Visibility = Visibility.Visible;
                this.checkboxMute.Opacity = init_visibility;
                this.TitleText.Visibility = Visibility.Visible;
                this.TitleText.Opacity = init_visibility;
                this.textBlock.Visibility = Visibility.Visible;
                this.textBlock.Opacity = init_visibility;
                this.textRate.Visibility = Visibility.Visible;
                this.textRate.Opacity = init_visibility;
                this.sliderPosition.Value = this.myVlcControl.Position;
                this.sliderPosition.Visibility = Visibility.Visible;
                this.sliderPosition.Opacity = init_visibility;
                this.CheckBoxGrip.Visibility = Visibility.Visible;
                this.CheckBoxGrip.Opacity = init_visibility;
                this.Button_Vol_UP.Visibility = Visibility.Visible;
                this.Button_Vol_UP.Opacity = init_visibility;
                this.Button_Vol_Down.Visibility = Visibility.Visible;
                this.Button_Vol_Down.Opacity = init_visibility;
                this.Button_Pos_R.Visibility = Visibility.Visible;
                this.Button_Pos_R.Opacity = init_visibility;
                this.Button_Pos_F.Visibility = Visibility.Visible;
                this.Button_Pos_F.Opacity = init_visibility;
            }
            // OverrideCursor applies to the whole application, so the cursor is set here rather
            // than per control.
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            ControlBotton_Visibility = true;
        }

        /// <summary>
        /// Hides every control and also the cursor, so nothing covers the video.
        /// </summary>
        void ControlButtonHiden()
        {
            this.Activate();
            this.OpenButton.Visibility = Visibility.Hidden;
            this.PlayButton.Visibility = Visibility.Hidden;
            this.CloseButton.Visibility = Visibility.Hidden;
            this.sliderVolume.Visibility = Visibility.Hidden;
            this.AudioTrackChangeButton.Visibility = Visibility.Hidden;
            this.checkboxMute.Visibility = Visibility.Hidden;
            this.TitleText.Visibility = Visibility.Hidden;
            this.textBlock.Visibility = Visibility.Hidden;
            this.textRate.Visibility = Visibility.Hidden;
            this.sliderPosition.Visibility = Visibility.Hidden;
            this.CheckBoxGrip.Visibility = Visibility.Hidden;
            this.Button_Vol_UP.Visibility = Visibility.Hidden;
            this.Button_Vol_Down.Visibility = Visibility.Hidden;
            this.Button_Pos_R.Visibility = Visibility.Hidden;
            this.Button_Pos_F.Visibility = Visibility.Hidden;
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.None;
            ControlBotton_Visibility = false;

        }

        /// <summary>
        /// In full screen, entering the window hides the controls; in every other state it shows
        /// them.
        /// </summary>
        void Window_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Activate();
            if (this.WindowState == System.Windows.WindowState.Maximized)
            {
                if (!(this.WindowStyle == System.Windows.WindowStyle.None))
                {
                    ControlButtonVisible();
                }
                else
                {
                    ControlButtonHiden();
                }
            }
            else
            {
                ControlButtonVisible();
            }
            
        }

        void CuteMP4_MouseLeave(object sender, MouseEventArgs e)
        {

            ControlButtonHiden();
        }


        /// <summary>
        /// Each hover pair works the same way: enter sets the hand cursor, full opacity and a
        /// tooltip listing the shortcut keys; leave sets the cross cursor and init_visibility.
        /// </summary>
        void OpenButton_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.OpenButton.Opacity = 1.0;
            OpenButton.ToolTip = "Open media file.'O'";

        }

        void OpenButton_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.OpenButton.Opacity = init_visibility;
        }

        /// <summary>
        /// The Play button's tooltip names both keys that call Play_pause.
        /// </summary>
        void PlayButton_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.PlayButton.Opacity = 1.0;
            this.PlayButton.ToolTip = "Play or Pause.'P','Space'";
        }

        void PlayButton_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.PlayButton.Opacity = init_visibility;
        }

        void CloseButton_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.CloseButton.Opacity = 1.0;
            this.CloseButton.ToolTip = "Close file and Exit program.'C'";
        }

        void CloseButton_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.CloseButton.Opacity = init_visibility;

        }

        /// <summary>
        /// The volume tooltip lists every key and wheel action that moves the volume slider.
        /// </summary>
        void SliderVolume_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.sliderVolume.Opacity = 1.0;
            this.sliderVolume.ToolTip = "Volume Up/Down.'UP','PageUp','Down','PageDown','MouseWheel'";
        }

        void SliderVolume_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.sliderVolume.Opacity = init_visibility;
        }

        void CheckboxMute_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.checkboxMute.Opacity = 1.0;
            this.checkboxMute.ToolTip = "'Mute.'M";
        }

        void CheckboxMute_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.checkboxMute.Opacity = init_visibility;
        }

        /// <summary>
        /// Hovering the position slider also raises the time text, which sits next to it.
        /// </summary>
        void SliderPosition_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.sliderPosition.Opacity = 1.0;
            this.textBlock.Opacity = 1.0;
            this.sliderPosition.ToolTip = "Playing position.'Left','Right'";
        }

        void SliderPosition_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.sliderPosition.Opacity = init_visibility;
            this.textBlock.Opacity = init_visibility;
        }

        void AudioTrackChangeButton_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.AudioTrackChangeButton.Opacity = 1.0;
            this.AudioTrackChangeButton.ToolTip = "AudioTrack.'A'";
        }

        void AudioTrackChangeButton_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.AudioTrackChangeButton.Opacity = init_visibility;
        }

        /// <summary>
        /// The title has no cursor change; its tooltip shows the full file name.
        /// </summary>
        void TitleText_MouseEnter(object sender, MouseEventArgs e)
        {
            this.TitleText.Opacity = 1.0;
            this.TitleText.ToolTip = PlayingSafeFileName;
        }

        void TitleText_MouseLeave(object sender, MouseEventArgs e)
        {
            this.TitleText.Opacity = init_visibility;
        }

        /// <summary>
        /// The time text also keeps the default cursor and only changes opacity.
        /// </summary>
        void TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            this.textBlock.Opacity = 1.0;
            this.textBlock.ToolTip = "Playing Position / Media Duration. ";
        }

        void TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            this.textBlock.Opacity = init_visibility;
        }

        /// <summary>
        /// The rate label's tooltip lists the number keys and letter keys that set playback speed.
        /// </summary>
        void TextRate_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.textRate.Opacity = 1.0;
            this.textRate.ToolTip = "Play Speed Rate.'1','2','3','4','5','6','Q',W','E','R','T'";
        }

        void TextRate_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.textRate.Opacity = init_visibility;
        }

        /// <summary>
        /// The grip checkbox switches the window's resize grip; V and a menu item flip it too.
        /// </summary>
        void CheckBoxGrip_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.CheckBoxGrip.Opacity = 1.0;
            this.CheckBoxGrip.ToolTip = "Risize Grip.'V'";
        }

        void CheckBoxGrip_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.CheckBoxGrip.Opacity = init_visibility;
        }

        void Button_Vol_UP_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.Button_Vol_UP.Opacity = 1.0;
            this.Button_Vol_UP.ToolTip = "Volume Up.'Up','PageUp','MouseWheel'";
        }

        void Button_Vol_UP_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.Button_Vol_UP.Opacity = init_visibility;
        }

        void Button_Vol_Down_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.Button_Vol_Down.Opacity = 1.0;
            this.Button_Vol_Down.ToolTip = "Volume Down.'Down','PageDown','MouseWheel'";
        }

        void Button_Vol_Down_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.Button_Vol_Down.Opacity = init_visibility;
        }

        /// <summary>
        /// The rewind and forward buttons use the same hover pattern and name the arrow keys, which
        /// seek in larger steps.
        /// </summary>
        void Button_Pos_R_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.Button_Pos_R.Opacity = 1.0;
            this.Button_Pos_R.ToolTip = "Play Position Rewind.'Left'";
        }

        void Button_Pos_R_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.Button_Pos_R.Opacity = init_visibility;
        }

        void Button_Pos_F_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            this.Button_Pos_F.Opacity = 1.0;
            this.Button_Pos_F.ToolTip = "Play Position Forward.'Right'";

        }

        void Button_Pos_F_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Cross;
            this.Button_Pos_F.Opacity = init_visibility;
        }

        /// <summary>
        /// The context menu gets the hand cursor, since the hidden-controls state may have set no
        /// cursor at all.
        /// </summary>
        void ContextMenu_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Double-click switches between full screen and a borderless window at the video's own
        /// size, showing the controls either way.
        /// </summary>
        private void CuteMP4_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.WindowState != System.Windows.WindowState.Maximized || this.WindowStyle != System.Windows.WindowStyle.None)
            {
                ScreenFull();
                ControlButtonVisible();
            }
            else
            {
                this.WindowState = System.Windows.WindowState.Normal;
                this.WindowStyle = System.Windows.WindowStyle.None;
                init_display_size = 1;
                ChangeWindowSize(init_display_size);
                ControlButtonVisible();
            }
        }

        /// <summary>
        /// Each branch checks the live key state rather than e.Key, and the first key found down
        /// wins. With Space held, pressing any other key still pauses.
        /// </summary>
        void CuteMP4_KeyDown(object sender, KeyEventArgs e)
        {
            if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.Space) & KeyStates.Down) > 0)
            {
                Play_pause();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.Return) & KeyStates.Down) > 0)
            {
                FullScreen();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.Up) & KeyStates.Down) > 0)
            {
                // Up and PageUp raise the volume by 0.5, Down and PageDown lower it, and each also
                // stores the new value.
                this.sliderVolume.Value = this.sliderVolume.Value + 0.5;
                init_sliderVolume_Value = this.sliderVolume.Value;
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.Down) & KeyStates.Down) > 0)
            {
                this.sliderVolume.Value = this.sliderVolume.Value - 0.5; init_sliderVolume_Value = this.sliderVolume.Value;
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.Prior) & KeyStates.Down) > 0)
            {
                this.sliderVolume.Value = this.sliderVolume.Value + 0.5;
                init_sliderVolume_Value = this.sliderVolume.Value;
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.Next) & KeyStates.Down) > 0)
            {
                this.sliderVolume.Value = this.sliderVolume.Value - 0.5; init_sliderVolume_Value = this.sliderVolume.Value;
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D1) & KeyStates.Down) > 0)
            {
                // Keys 1 to 6 set rates 1 to 32, each double the one before; Q to T set halves
                // down to 1/32.
                this.myVlcControl.Rate = 1;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D2) & KeyStates.Down) > 0)
            {
                this.myVlcControl.Rate = 2;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D3) & KeyStates.Down) > 0)
            {
                this.myVlcControl.Rate = 4;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D4) & KeyStates.Down) > 0)
            {
                this.myVlcControl.Rate = 8;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D5) & KeyStates.Down) > 0)
            {
                this.myVlcControl.Rate = 16;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D6) & KeyStates.Down) > 0)
            {
                this.myVlcControl.Rate = 32;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D7) & KeyStates.Down) > 0)
            {
                // Keys 7, 8, 9 and 0 size the window to 1, 0.5, 0.3 and 0.2 times the video size.
                ChangeWindowSize(1);
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D8) & KeyStates.Down) > 0)
            {
                ChangeWindowSize(0.5);
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D9) & KeyStates.Down) > 0)
            {
                ChangeWindowSize(0.3);
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D0) & KeyStates.Down) > 0)
            {
                ChangeWindowSize(0.2);
            }

            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.OemMinus) & KeyStates.Down) > 0)
            {
                //ウィンドウサイズ任意入力
                Input_init_display_size();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.Q) & KeyStates.Down) > 0)
            {
                myVlcControl.Rate = 0.5f;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.W) & KeyStates.Down) > 0)
            {
                myVlcControl.Rate = 0.25f;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.E) & KeyStates.Down) > 0)
            {
                myVlcControl.Rate = 0.125f;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.R) & KeyStates.Down) > 0)
            {
                myVlcControl.Rate = 0.0625f;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.T) & KeyStates.Down) > 0)
            {
                myVlcControl.Rate = 0.03125f;
                Set_textRate();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.O) & KeyStates.Down) > 0)
            {
                Open_File();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.P) & KeyStates.Down) > 0)
            {
                Play_pause();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.A) & KeyStates.Down) > 0)
            {
                AudioTrackChange();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.S) & KeyStates.Down) > 0)
            {
                // S restarts the file, D toggles the controls, F toggles full screen, G toggles
                // the border and C exits through Shutdown.
                Replay();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.D) & KeyStates.Down) > 0)
            {
                if (!ControlBotton_Visibility)
                {

                    ControlButtonVisible();
                }
                else
                {
                    ControlButtonHiden();
                }
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.F) & KeyStates.Down) > 0)
            {
                FullScreen();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.G) & KeyStates.Down) > 0)
            {
                WindowStyle_Change();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.C) & KeyStates.Down) > 0)
            {
                System.Windows.Application.Current.Shutdown();
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.M) & KeyStates.Down) > 0)
            {
                // Flipping IsChecked fires the checkbox's Checked or Unchecked handler, which does
                // the actual muting or grip change.
                this.checkboxMute.IsChecked = (!this.checkboxMute.IsChecked);
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.V) & KeyStates.Down) > 0)
            {
                this.CheckBoxGrip.IsChecked = (!this.CheckBoxGrip.IsChecked);
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.Left) & KeyStates.Down) > 0)
            {
                // Arrow keys step by 0.001 of the length, 7.2 seconds of a two-hour file, and
                // leave PositionChanged detached as the step buttons do.
                this.sliderPosition.Value = this.sliderPosition.Value - 0.001;
                this.myVlcControl.Position = (float)this.sliderPosition.Value;
                this.myVlcControl.PositionChanged -= VlcControlOnPositionChanged;
                this.myPositionChanging = false;
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.Right) & KeyStates.Down) > 0)
            {
                this.sliderPosition.Value = this.sliderPosition.Value + 0.001;
                this.myVlcControl.Position = (float)this.sliderPosition.Value;
                this.myVlcControl.PositionChanged -= VlcControlOnPositionChanged;
                this.myPositionChanging = false;
            }
            else if ((System.Windows.Input.Keyboard.GetKeyStates(System.Windows.Input.Key.Oem3) & KeyStates.Down) > 0)
            {
                // Cycles the stretch index 0, 1, 2, 3 and back to 0.
                this.strech_FLG = this.strech_FLG + 1;
                if (this.strech_FLG == 4)
                {
                    this.strech_FLG = 0;
                }
                Stretch_Mode_Change(strech_FLG);
            }

        }

        /// <summary>
        /// Doubles the rate until it reaches 32, then wraps to 1/32: 8, 16, 32, 1/32, 1/16 and so
        /// on.
        /// </summary>
        void TextRate_Click(object sender, RoutedEventArgs e)
        {
            if (this.myVlcControl.Rate < 32)
            {
                this.myVlcControl.Rate = this.myVlcControl.Rate * 2;
            }
            else
            {
                this.myVlcControl.Rate = 0.03125f;
            }
            Set_textRate();
        }

        /// <summary>
        /// Exact float comparisons work because every rate set in this window is a power of two,
        /// which a float stores exactly. Any other rate leaves the label unchanged.
        /// </summary>
        void Set_textRate()
        {
            if (this.myVlcControl.Rate == 0.03125f)
            {
                this.textRate.Content = "x 1/32";
            }
            else if (this.myVlcControl.Rate == 0.0625f)
            {
                this.textRate.Content = "x 1/16";
            }
            else if (this.myVlcControl.Rate == 0.125f)
            {
                this.textRate.Content = "x 1/8";
            }
            else if (this.myVlcControl.Rate == 0.25f)
            {
                this.textRate.Content = "x 1/4";
            }
            else if (this.myVlcControl.Rate == 0.5f)
            {
                this.textRate.Content = "x 1/2";
            }
            else if (this.myVlcControl.Rate == 1)
            {
                this.textRate.Content = "x 1";
            }
            else if (this.myVlcControl.Rate == 2)
            {
                this.textRate.Content = "x 2";
            }
            else if (this.myVlcControl.Rate == 4)
            {
                this.textRate.Content = "x 4";
            }
            else if (this.myVlcControl.Rate == 8)
            {
                this.textRate.Content = "x 8";
            }
            else if (this.myVlcControl.Rate == 16)
            {
                this.textRate.Content = "x 16";
            }
            else if (this.myVlcControl.Rate == 32)
            {
                this.textRate.Content = "x 32";
            }
            else if (this.myVlcControl.Rate == 0.03125)
            {
                this.textRate.Content = "x 1/32";
            }
        }

        /// <summary>
        /// Stores the ratio of window width to video width. A 640-wide window on a 1280-wide video
        /// gives 0.5, and full screen stores 0. The sleep blocks the UI thread for
        /// init_display_delay each time.
        /// </summary>
        void Init_display_size_calc()
        {
           
            if (this.myVlcControl.Media != null)
            {
                if (this.WindowStyle == System.Windows.WindowStyle.None && this.WindowState == System.Windows.WindowState.Maximized)
                {
                    // Full screen gets the large layout; any other state gets the small layout
                    // once the ratio is read.
                    init_display_size = 0;
                    Button_layout(1);
                }
                else
                {
                    Thread.Sleep(init_display_delay);
                    try
                    {
                        
                        // Reading the size can throw while libVLC has no video size yet; the catch
                        // then retries with a longer delay.
                        Size a = myVlcControl.VideoProperties.Size;
                        init_display_size = this.Width / a.Width;
                        Button_layout(2);
                        
                        if (init_display_delay > 10)
                        {
                            init_display_delay = init_display_delay - 10;
                        }
                    }
                    catch(Exception e)
                    {
                        init_display_delay = init_display_delay + 50;
                        // Retries stop at 5000 ms: after about 100 failures in a row starting near
                        // 0, the program shuts down. Shutdown does not return at once, so the
                        // method returns here instead of retrying.
                        if (init_display_delay >= 5000)
                        {
                            System.Windows.MessageBox.Show("Delay Over. Quit program.err_2"
                                , "Unkown error", MessageBoxButton.OK, MessageBoxImage.Hand);
                            System.Console.WriteLine(e.Message);
                            err_CD = 2;
                            System.Windows.Application.Current.Shutdown();
                            return;
                        }
                        // Each retry is a recursive call, so the call depth grows by one per
                        // failure until it succeeds or the delay reaches the limit.
                        Init_display_size_calc();
                    }
                }
            }
        }


        //ContextMenu _______________________________________

        void About_this(object sender, RoutedEventArgs e)
        {
            // Builds the About text from the executable's version resource and its last write
            // time.
            string aboutTitle = "About " + myVer.ProductName.ToString();
            string aboutStr = "Copyright: " + myVer.LegalCopyright.ToString() + "\n" 
                                             + "Version: " + myVer.FileVersion.ToString() + "\n" +
                                            "Update: " + myInfo.LastWriteTime.ToString()  + "\n" +
                                            "Mail: " + myMail + "\n";

            System.Windows.MessageBox.Show(aboutStr, aboutTitle
                , MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Toggles the controls, then toggles full screen, which itself hides the controls when
        /// entering it.
        /// </summary>
        void MenuItem_fullScreen(object sender, RoutedEventArgs e)
        {
            if (!ControlBotton_Visibility)
            {
                ControlButtonVisible();
            }
            else{
                ControlButtonHiden();

            }
           FullScreen();
        }

        /// <summary>
        /// Shows or hides the controls, the same toggle as the D key.
        /// </summary>
        void MenuItem_Display_Control(object sender, RoutedEventArgs e)
        {
            if (!ControlBotton_Visibility)
            {
                ControlButtonVisible();
            }
            else
            {
                ControlButtonHiden();
            }
        }

        void MenuItem_WindowStyle_Change(object sender, RoutedEventArgs e)
        {
            WindowStyle_Change();
        }

        void MenuItem_Replay(object sender, RoutedEventArgs e)
        {
            Replay();
        }

        void MenuItem_NormalScreen(object sender, RoutedEventArgs e)
        {
            // The normal, maximum and minimum items all return at once while the transparency flag
            // is 1. Each one otherwise puts a border back.
            if (AllowsTransparency_FLG == 1)
            {
                return;
            }
            this.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            this.WindowState = System.Windows.WindowState.Normal;
            // Returning to normal also resets the size to the video's own pixel size.
            init_display_size = 1;
            ChangeWindowSize(init_display_size);
        }

        void MenuItem_MaxmumScreen(object sender, RoutedEventArgs e)
        {
            if (AllowsTransparency_FLG == 1)
            {
                return;
            }
            this.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            this.WindowState = System.Windows.WindowState.Maximized;
        }

        void MenuItem_MinimumScreen(object sender, RoutedEventArgs e)
        {
            if (AllowsTransparency_FLG == 1)
            {
                return;
            }
            this.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        /// <summary>
        /// Only flips the saved flag; the window's transparency itself changes at the next start,
        /// as the constructor applies it.
        /// </summary>
        void MenuItem_Window_Mode(object sender, RoutedEventArgs e)
        {
            if (AllowsTransparency_FLG == 0)
            {
                AllowsTransparency_FLG = 1;
            }
            else
            {
                AllowsTransparency_FLG = 0;
            }
        }

        /// <summary>
        /// Takes effect at once, unlike the transparency toggle.
        /// </summary>
        void MenuItem_Topmost(object sender, RoutedEventArgs e)
        {
            if (topmost_FLG == 0)
            {
                topmost_FLG = 1;
                this.Topmost = true;
            }
            else
            {
                topmost_FLG = 0;
                this.Topmost = false;
            }
        }


        void MenuItem_Pause(object sender, RoutedEventArgs e)
        {
            Play_pause();
        }

        void MenuItem_Replaye(object sender, RoutedEventArgs e)
        {
            Replay();
        }

        void MenuItem_ChangeAudioTrack(object sender, RoutedEventArgs e)
        {
            AudioTrackChange();
        }

        /// <summary>
        /// Flips the checkboxes so their Checked and Unchecked handlers do the work, as the keys
        /// do.
        /// </summary>
        void MenuItem_Mute(object sender, RoutedEventArgs e)
        {
            this.checkboxMute.IsChecked = (!this.checkboxMute.IsChecked);
        }

        void MenuItem_Open(object sender, RoutedEventArgs e)
        {
            Open_File();
        }

        void MenuItem_Close(object sender, RoutedEventArgs e)
        {
            System.Windows.Application.Current.Shutdown();
        }

        void MenuItem_rg(object sender, RoutedEventArgs e)
        {
            this.CheckBoxGrip.IsChecked = (!this.CheckBoxGrip.IsChecked);
        }

        void MenuItem_m1(object sender, RoutedEventArgs e)
        {
            // Each size item stores the multiple first, so it is both applied now and remembered
            // for the next file and the next start.
            init_display_size = 1;
            ChangeWindowSize(init_display_size);
        }

        void MenuItem_S1_2(object sender, RoutedEventArgs e)
        {
            init_display_size = 0.5;
            ChangeWindowSize(init_display_size);
        }
        void MenuItem_S1_3(object sender, RoutedEventArgs e)
        {
            init_display_size = 0.3;
            ChangeWindowSize(init_display_size);
        }
        void MenuItem_S1_4(object sender, RoutedEventArgs e)
        {
            init_display_size = 0.2;
            ChangeWindowSize(init_display_size);
        }
        /// <summary>
        /// Same custom size dialog as the minus key.
        /// </summary>
        void MenuItem_SX(object sender, RoutedEventArgs e)
        {
            //ウィンドウサイズ任意入力
            Input_init_display_size();
        }


        /// <summary>
        /// Each rate item sets one fixed power-of-two rate, and the label follows.
        /// </summary>
        void MenuItem_Rate_Change_1(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 1;
            Set_textRate();
        }

        void MenuItem_Rate_Change_2(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 2;
            Set_textRate();
        }

        void MenuItem_Rate_Change_4(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 4;
            Set_textRate();
        }

        void MenuItem_Rate_Change_8(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 8;
            Set_textRate();
        }

        void MenuItem_Rate_Change_16(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 16;
            Set_textRate();
        }

        void MenuItem_Rate_Change_32(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 32;
            Set_textRate();
        }

        void MenuItem_Rate_Change_1_2(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 0.5f;
            Set_textRate();
        }

        void MenuItem_Rate_Change_1_4(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 0.25f;
            Set_textRate();
        }

        void MenuItem_Rate_Change_1_8(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 0.125f;
            Set_textRate();
        }

        void MenuItem_Rate_Change_1_16(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 0.0625f;
            Set_textRate();

        }

        void MenuItem_Rate_Change_1_32(object sender, RoutedEventArgs e)
        {
            myVlcControl.Rate = 0.03125f;
            Set_textRate();
        }

        /// <summary>
        /// These four items only choose what EndReached does when the media finishes; "quit" shuts
        /// the program at that point.
        /// </summary>
        void MenuItem_Quit(object sender, RoutedEventArgs e)
        {
            loop_FLG = 0;
        }

        void MenuItem_Replay_Loop(object sender, RoutedEventArgs e)
        {
            loop_FLG = 1;
        }
        void MenuItem_Play_Next_name(object sender, RoutedEventArgs e)
        {
            loop_FLG = 2;
        }
        void MenuItem_Play_Next_time(object sender, RoutedEventArgs e)
        {
            loop_FLG = 3;
        }

        /// <summary>
        /// The stretch items pass fixed indexes, which are also stored for saving.
        /// </summary>
        void MenuItem_Strecth_None(object sender, RoutedEventArgs e)
        {
            Stretch_Mode_Change(0);
        }
        void MenuItem_Strecth_Fill(object sender, RoutedEventArgs e)
        {
            Stretch_Mode_Change(1);
        }
        void MenuItem_Strecth_uniform(object sender, RoutedEventArgs e)
        {
            Stretch_Mode_Change(2);
        }
        void MenuItem_Strecth_uniformToFill(object sender, RoutedEventArgs e)
        {
            Stretch_Mode_Change(3);
        }

        /// <summary>
        /// Opens the settings dialog, then applies its changes to the running window.
        /// </summary>
        void MenuItem_Set_parameters(object sender, RoutedEventArgs e)
        {
            Set_parameters();
        }

        //end ContextMenu------------------------------------------

        void ChangeWindowSize(double multi)
        {
            // Sets the window to the video's pixel size times multi, with 0 meaning full screen. A
            // 1280x720 video at 0.3 gives 384x216, big enough for the controls. A 320x240 video at
            // 0.2 gives 64x48, below the size ControlButtonVisible needs.
            if (multi == 0)
            {
                ScreenFull();
                return;

            }

            Thread.Sleep(init_display_delay);
            try
            {
                init_display_size = multi;
                // Restores from maximized first so the Height and Width set below apply to the
                // normal window.
                this.WindowState = System.Windows.WindowState.Normal;

                Size a = myVlcControl.VideoProperties.Size;
                double d = a.Height * init_display_size;   //change to original Height
                double e = a.Width * init_display_size;   //change to original Width
                this.Height = d;
                this.Width = e;
                Button_layout(2);
                if (init_display_delay > 10)
                {
                    init_display_delay = init_display_delay - 10;
                }

            }
            catch (Exception er)
            {
                init_display_delay = init_display_delay + 50;
                if (init_display_delay >= 5000)
                {
                    System.Windows.MessageBox.Show("Delay Over. Quit program.err_3"
                        , "Unkown error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    System.Console.WriteLine(er.Message);
                    err_CD = 3;
                    System.Windows.Application.Current.Shutdown();
                    return;
                }
                // Retries the same multiple after a 50 ms longer sleep, recursing like
                // Init_display_size_calc, with its own error code.
                ChangeWindowSize(init_display_size);
            }
        }

        /// <summary>
        /// Refreshes the current ratio first so the dialog starts from the window's actual scale.
        /// The window is resized only when the entered value differs.
        /// </summary>
        void Input_init_display_size()
        {
            Init_display_size_calc();
            CuteMP4.Form_init_display_size formS = new Form_init_display_size(init_display_size);
            formS.ShowDialog();
            if (init_display_size != formS.size_rate)  // Formの入力に変更がない場合は処理自体入らない
            {
                init_display_size = formS.size_rate;
                ChangeWindowSize(init_display_size);
            }
            formS.Dispose();
        }

        /// <summary>
        /// The grip checkbox controls whether the window can be resized by dragging its corner.
        /// </summary>
        void CheckBoxGrip_Checked(object sender, RoutedEventArgs e)
        {
            this.ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip;
        }

        void CheckBoxGrip_Unchecked(object sender, RoutedEventArgs e)
        {
            this.ResizeMode = System.Windows.ResizeMode.NoResize;
        }

        /// <summary>
        /// Writes the runtime values into the settings object, without saving, so the dialog shows
        /// the current state. After the dialog closes, the new values are read back and only the
        /// ones that changed are applied.
        /// </summary>
        void Set_parameters()
        {
            global::CuteMP4.Properties.Settings.Default.AllowsTransparency_FLG = AllowsTransparency_FLG;
            global::CuteMP4.Properties.Settings.Default.strech_FLG = strech_FLG;
            global::CuteMP4.Properties.Settings.Default.continue_FLG = continue_FLG;
            global::CuteMP4.Properties.Settings.Default.init_visibility = init_visibility;
            global::CuteMP4.Properties.Settings.Default.topmost_FLG = topmost_FLG;
            global::CuteMP4.Properties.Settings.Default.loop_FLG = loop_FLG;
            // Refreshes init_display_size from the window so the dialog sees the current scale.
            Init_display_size_calc();
            global::CuteMP4.Properties.Settings.Default.init_display_size = init_display_size;

            CuteMP4.Form_settings form = new Form_settings();
            form.ShowDialog();
            form.Dispose();

            libVlcDllsPath = global::CuteMP4.Properties.Settings.Default.libVlcDllsPath;
            libVlcPluginsPath = global::CuteMP4.Properties.Settings.Default.libVlcPluginsPath;

            // A new transparency setting cannot be applied to a shown window, so only the flag is
            // taken and the user is told it applies next time.
            if (AllowsTransparency_FLG != global::CuteMP4.Properties.Settings.Default.AllowsTransparency_FLG)
            {
                System.Windows.MessageBox.Show("Window Style is Changed. Apply next time."
                    , "CuteMP4 Information", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                AllowsTransparency_FLG = global::CuteMP4.Properties.Settings.Default.AllowsTransparency_FLG;

            }
            if (topmost_FLG != global::CuteMP4.Properties.Settings.Default.topmost_FLG)
            {
                // Topmost and the flag move together, so flipping Topmost gives the new state when
                // both values are 0 or 1.
                Topmost = !Topmost;
                topmost_FLG = global::CuteMP4.Properties.Settings.Default.topmost_FLG;
            }
            if (strech_FLG != global::CuteMP4.Properties.Settings.Default.strech_FLG)
            {
                strech_FLG = global::CuteMP4.Properties.Settings.Default.strech_FLG;
                Stretch_Mode_Change(global::CuteMP4.Properties.Settings.Default.strech_FLG);
            }


            continue_FLG = global::CuteMP4.Properties.Settings.Default.continue_FLG;
            init_visibility = global::CuteMP4.Properties.Settings.Default.init_visibility;
            loop_FLG = global::CuteMP4.Properties.Settings.Default.loop_FLG;
            // A changed size is applied at once, with 0 going to full screen through
            // ChangeWindowSize.
            if (init_display_size != global::CuteMP4.Properties.Settings.Default.init_display_size)
            {
                init_display_size = global::CuteMP4.Properties.Settings.Default.init_display_size; 
                ChangeWindowSize(global::CuteMP4.Properties.Settings.Default.init_display_size);
            }

        }

        /// <summary>
        /// Win32 SendInput, used by the timer to inject one synthetic mouse event.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern uint SendInput(uint nInputs, INPUT[] pInputs, int cbSize);

        /// <summary>
        /// Mirrors the Win32 INPUT structure with only its mouse member. MOUSEINPUT is the largest
        /// member of the native union, so Marshal.SizeOf of this struct matches the size SendInput
        /// expects. A type of 0 is INPUT_MOUSE.
        /// </summary>
        struct INPUT
        {
            public int    type;
            public MOUSEINPUT  mi;
        }

        /// <summary>
        /// Field order and types follow the Win32 MOUSEINPUT layout that SendInput reads.
        /// </summary>
        struct MOUSEINPUT
        {
            public int dx;
            public int dy;
            public int mouseData;
            public int dwFlags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// Values of the Win32 MOUSEEVENTF flags for MOUSEINPUT.dwFlags.
        /// </summary>
        const int MOUSEEVENTF_ABSOLUTE = 0x8000;
        const int MOUSEEVENTF_MOVED = 0x0001;
        const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        const int MOUSEEVENTF_LEFTUP = 0x0004;
        const int MOUSEEVENTF_RIGHTDOWN = 0x0008;
        const int MOUSEEVENTF_RIGHTUP = 0x0010;
        const int MOUSEEVENTF_MIDDLEDOWN = 0x0020;
        const int MOUSEEVENTF_MIDDLEUP = 0x0040;
        const int MOUSEEVENTF_WHEEL = 0x0080;
        const int MOUSEEVENTF_XDOWN = 0x0100;
        const int MOUSEEVENTF_XUP = 0x0200;
        private const int screen_length = 0x10000;

        /// <summary>
        /// Flags for SetThreadExecutionState. Without Continuous, DisplayRequired only resets the
        /// display idle timer once, which is why the timer calls it on every tick.
        /// </summary>
        [Flags]
        public enum ExecutionState : uint
        {
            Null = 0x00000000,
            SystemRequired = 0x00000001,
            DisplayRequired = 0x00000002,
            Continuous = 0x80000000,
        }
        [DllImport("kernel32.dll")]
        static extern ExecutionState SetThreadExecutionState(ExecutionState esFlags);
        


        /// <summary>
        /// Every 10 seconds this resets the display idle timer and sends a relative mouse move of
        /// zero. The move counts as user input but leaves the cursor where it is.
        /// </summary>
        public void OnTick_Timer(object sender, EventArgs e)
        {
            SetThreadExecutionState(ExecutionState.DisplayRequired);
            INPUT[] inp = new INPUT[1];
            inp[0].mi.dx = 0;
            inp[0].mi.dy = 0;
            // No absolute flag is set, so dx and dy are relative, and zero keeps the pointer
            // still.
            inp[0].mi.dwFlags = MOUSEEVENTF_MOVED;
            SendInput(1, inp, Marshal.SizeOf(inp[0]));
            // Playlog runs here on the UI thread, since it reads myVlcControl and the window
            // through Init_display_size_calc, which are WPF dispatcher objects.
            Playlog();
        }

    }

}
