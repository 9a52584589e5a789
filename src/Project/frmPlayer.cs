/*
 * Implements a desktop media player window that browses media by library, folder and file and
 * plays it through the embedded media player control. A library is a name paired with a root
 * folder, kept one per line as name,path in Libraries.txt next to the executable. Choosing a
 * library fills the folder list from its subfolders. Choosing a folder fills the file list with
 * files whose extensions appear in lstFileTypes, shuffled or sorted, and choosing a file builds a
 * path and hands it to the player. Selections, volume, rate and toggles are saved to the
 * application settings on almost every change, and a background worker takes file paths from a
 * named pipe while a timer moves the seek bar during playback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Media_Player
{
    public partial class frmPlayer : Form
    {
        #region Library Initialisation ;
        /// <summary>
        /// Stores the arguments for the Load handler and fills the extension list after
        /// InitializeComponent has created and wired the designer controls. The list drives both
        /// the filtering in GetFiles and the registry loop in tsmiUpdateFileAssociations_Click, so
        /// an extension added here is both listed and associated.
        /// </summary>
        public frmPlayer(string[] args) {
            InitializeComponent();

            // Arguments is null or empty on a normal start; frmPlayer_Load tests its length to
            // choose between opening a passed file and restoring the saved library.
            Arguments = args;

            // Each entry keeps its leading dot and is matched with EndsWith ignoring case, so a
            // file named Song.MP3 matches ".mp3"; the order of entries does not affect filtering.
            lstFileTypes.Add(".3g2");
            lstFileTypes.Add(".3gp");
            lstFileTypes.Add(".3gp2");
            lstFileTypes.Add(".3gpp");
            lstFileTypes.Add(".aac");
            lstFileTypes.Add(".ac3");
            lstFileTypes.Add(".adt");
            lstFileTypes.Add(".adts");
            lstFileTypes.Add(".aif");
            lstFileTypes.Add(".aifc");
            lstFileTypes.Add(".aiff");
            lstFileTypes.Add(".alac");
            lstFileTypes.Add(".amr");
            lstFileTypes.Add(".amv");
            lstFileTypes.Add(".ape");
            lstFileTypes.Add(".asf");
            lstFileTypes.Add(".asx");
            lstFileTypes.Add(".au");
            lstFileTypes.Add(".avi");
            lstFileTypes.Add(".caf");
            lstFileTypes.Add(".cda");
            lstFileTypes.Add(".divx");
            lstFileTypes.Add(".dts");
            lstFileTypes.Add(".dv");
            lstFileTypes.Add(".dvr-ms");
            lstFileTypes.Add(".evo");
            lstFileTypes.Add(".f4v");
            lstFileTypes.Add(".flac");
            lstFileTypes.Add(".flv");
            lstFileTypes.Add(".hdmov");
            lstFileTypes.Add(".it");
            lstFileTypes.Add(".ivf");
            lstFileTypes.Add(".m1v");
            lstFileTypes.Add(".m2p");
            lstFileTypes.Add(".m2t");
            lstFileTypes.Add(".m2ts");
            lstFileTypes.Add(".m2v");
            lstFileTypes.Add(".m3u");
            lstFileTypes.Add(".m4a");
            lstFileTypes.Add(".m4v");
            lstFileTypes.Add(".mid");
            lstFileTypes.Add(".midi");
            lstFileTypes.Add(".mka");
            lstFileTypes.Add(".mkv");
            lstFileTypes.Add(".mo3");
            lstFileTypes.Add(".mod");
            lstFileTypes.Add(".mov");
            lstFileTypes.Add(".mp2");
            lstFileTypes.Add(".mp2v");
            lstFileTypes.Add(".mp3");
            lstFileTypes.Add(".mp4");
            lstFileTypes.Add(".mp4v");
            lstFileTypes.Add(".mpa");
            lstFileTypes.Add(".mpc");
            lstFileTypes.Add(".mpe");
            lstFileTypes.Add(".mpeg");
            lstFileTypes.Add(".mpg");
            lstFileTypes.Add(".mpv2");
            lstFileTypes.Add(".mpv4");
            lstFileTypes.Add(".mtm");
            lstFileTypes.Add(".mts");
            lstFileTypes.Add(".ofr");
            lstFileTypes.Add(".ofs");
            lstFileTypes.Add(".oga");
            lstFileTypes.Add(".ogg");
            lstFileTypes.Add(".ogm");
            lstFileTypes.Add(".ogv");
            lstFileTypes.Add(".opus");
            lstFileTypes.Add(".pva");
            lstFileTypes.Add(".ra");
            lstFileTypes.Add(".rm");
            lstFileTypes.Add(".rmi");
            lstFileTypes.Add(".rmvb");
            lstFileTypes.Add(".s3m");
            lstFileTypes.Add(".snd");
            lstFileTypes.Add(".spx");
            lstFileTypes.Add(".tak");
            lstFileTypes.Add(".tp");
            lstFileTypes.Add(".tpr");
            lstFileTypes.Add(".ts");
            lstFileTypes.Add(".tta");
            lstFileTypes.Add(".umx");
            lstFileTypes.Add(".vob");
            lstFileTypes.Add(".wav");
            lstFileTypes.Add(".wax");
            lstFileTypes.Add(".webm");
            lstFileTypes.Add(".wpl");
            lstFileTypes.Add(".wm");
            lstFileTypes.Add(".wma");
            lstFileTypes.Add(".wmd");
            lstFileTypes.Add(".wms");
            lstFileTypes.Add(".wmv");
            lstFileTypes.Add(".wmx");
            lstFileTypes.Add(".wmz");
            lstFileTypes.Add(".wv");
            lstFileTypes.Add(".wvx");
            lstFileTypes.Add(".xm");
        }
        #endregion

        #region Form Init ;
        /// <summary>
        /// Drag state for moving the form by a title area: while DragForm is true, MouseX and
        /// MouseY hold the cursor's offset from the form's top-left corner.
        /// </summary>
        private bool DragForm;
        private int MouseX;
        private int MouseY;

        /// <summary>
        /// These initialisers read the saved settings when the form is constructed, before the
        /// constructor body runs; the handlers below write each value back to
        /// Properties.Settings.Default whenever it changes.
        /// </summary>
        private string strFileLocation = Application.StartupPath;
        /// <summary>
        /// Root folder of the active library; every folder and file path, except those set by
        /// OpenFromFile, is built from it with a backslash separator.
        /// </summary>
        private string dirRootFolder = Properties.Settings.Default.dirRootFolder;
        /// <summary>
        /// Volume runs from 0 to 100, the same range as tbVolume, and is passed to the player
        /// unchanged.
        /// </summary>
        private int Volume = Properties.Settings.Default.Volume;
        /// <summary>
        /// Playback speed as a multiplier, 1.0 for normal; cboxRate offers 0.05 to 2.0 in steps of
        /// 0.05, and the handlers convert between this number and the percentage text.
        /// </summary>
        private double Rate = Properties.Settings.Default.Rate;
        private string SelectedLibrary = Properties.Settings.Default.SelectedLibrary;
        /// <summary>
        /// Holds one of three things: the name of a subfolder of dirRootFolder, the text ***ROOT
        /// FOLDER*** for files lying directly in the root, or, after OpenFromFile, a full directory
        /// path.
        /// </summary>
        private string SelectedFolder = Properties.Settings.Default.SelectedFolder;
        /// <summary>
        /// Only the file name is stored; the full path is rebuilt each time from SelectedFolder
        /// and, in library mode, dirRootFolder.
        /// </summary>
        private string SelectedFile = Properties.Settings.Default.SelectedFile;
        private string[] Arguments;
        /// <summary>
        /// True while playing a file passed in from outside; GetFiles, PlayFile, PlayNext and
        /// PlayPrevious then treat SelectedFolder as an absolute path and ignore dirRootFolder.
        /// Choosing a folder in cboxFolders sets it back to false.
        /// </summary>
        private bool OpenedFromFile;
        /// <summary>
        /// Stays true until the first timer tick that finds playback running; that tick pauses a
        /// file restored from settings instead of letting it play on.
        /// </summary>
        private bool Loading = true;
        /// <summary>
        /// One name,path string per library, the same lines that SaveLibraries writes;
        /// cboxLibraries holds only the names.
        /// </summary>
        private List<string> Libraries = new List<string>();
        /// <summary>
        /// When Search is true, GetFiles filters with the wildcard pattern strSearch; SearchFolder
        /// and strSearchFolder do the same for GetFolders. Both stay in force until the next
        /// search.
        /// </summary>
        private bool Search;
        private bool SearchFolder;
        private string strSearch = String.Empty;
        private string strSearchFolder = String.Empty;
        /// <summary>
        /// Extensions that count as media, each with its leading dot; filled once in the
        /// constructor.
        /// </summary>
        private List<string> lstFileTypes = new List<string>();

        /// <summary>
        /// Public and static so a sorting form can set them without a reference to this form.
        /// GetFiles switches on the exact SortBy text, and a value matching none of its cases
        /// leaves the file list empty.
        /// </summary>
        public static string SortBy = Properties.Settings.Default.SortBy;
        /// <summary>
        /// Checked and reset by btnShuffle_Click after the sorting dialog closes.
        /// </summary>
        public static bool SortCancelled = false;
        #endregion

        #region Form Traffic Control ;
        /// <summary>
        /// Window style bit and class style bit that are ORed into CreateParams below; their names
        /// give their meaning.
        /// </summary>
        private const int WS_MINIMISEBOX = 0x20000;
        private const int CS_DBLCLKS = 0x8;

        /// <summary>
        /// Starts from the base form's parameters so every other style is kept, then adds the
        /// minimise-box style and the double-click class style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = cp.Style | WS_MINIMISEBOX;
                cp.ClassStyle = cp.ClassStyle | CS_DBLCLKS;
                return cp;
            }
        }
        #endregion

        #region Form Controls ;
        /// <summary>
        /// Leaves full screen before minimising and saves that choice, so the next start does not
        /// come back in full screen.
        /// </summary>
        private void btnMinimise_Click(object sender, EventArgs e) {
            chkFullScreen.Checked = false;
            Properties.Settings.Default.chkFullScreen = chkFullScreen.Checked;
            Properties.Settings.Default.Save();
            this.SendToBack();
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Records where on the form the cursor grabbed it; for example, a cursor at screen point
        /// (500, 300) over a form at (400, 250) gives offsets 100 and 50.
        /// </summary>
        private void pbMenuBar_MouseDown(object sender, MouseEventArgs e) {
            DragForm = true;
            MouseX = Cursor.Position.X - this.Left;
            MouseY = Cursor.Position.Y - this.Top;
        }

        /// <summary>
        /// Moves the form so the grabbed point stays under the cursor; continuing the example, a
        /// cursor at (600, 320) puts the form at left 500 and top 270.
        /// </summary>
        private void pbMenuBar_MouseMove(object sender, MouseEventArgs e) {
            if (DragForm == true) {
                this.Top = Cursor.Position.Y - MouseY;
                this.Left = Cursor.Position.X - MouseX;
            }
        }

        /// <summary>
        /// Releasing the button ends the drag, so later mouse moves no longer shift the form.
        /// </summary>
        private void pbMenuBar_MouseUp(object sender, MouseEventArgs e) {
            DragForm = false;
        }

        /// <summary>
        /// Same drag start as pbMenuBar_MouseDown, so either control can be used to move the form.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e) {
            DragForm = true;
            MouseX = Cursor.Position.X - this.Left;
            MouseY = Cursor.Position.Y - this.Top;
        }

        /// <summary>
        /// Same offset rule as pbMenuBar_MouseMove.
        /// </summary>
        private void lblTitle_MouseMove(object sender, MouseEventArgs e) {
            if (DragForm == true) {
                this.Top = Cursor.Position.Y - MouseY;
                this.Left = Cursor.Position.X - MouseX;
            }
        }

        private void lblTitle_MouseUp(object sender, MouseEventArgs e) {
            DragForm = false;
        }

        /// <summary>
        /// nButton 1 is the left button. In full screen a left click toggles play and pause; in
        /// every mode it also toggles the side panel and the seek bar, so hiding them gives the
        /// video the whole window.
        /// </summary>
        private void Player_ClickEvent(object sender, AxWMPLib._WMPOCXEvents_ClickEvent e) {
            if (e.nButton == 1) {
                if (Player.fullScreen == true) {
                    this.PlayPause();
                }
                pnlControls.Visible = !pnlControls.Visible;
                tbPlayer.Visible = !tbPlayer.Visible;
            }
        }
        #endregion

        #region Methods ;
        /// <summary>
        /// Rebuilds the caption from the current fields, for example "Media Player - Movies -
        /// Season 1 - ep1.mkv - Volume: 80% - Rate: 1.5". It does not watch for changes, so callers
        /// invoke it after changing any of these values.
        /// </summary>
        private void UpdateTitle() {
            this.Text = "Media Player - " + cboxLibraries.Text + " - " + SelectedFolder + " - " + SelectedFile + " - Volume: " + Volume + "% - Rate: " + Rate;
        }

        /// <summary>
        /// Opens the first argument as a file outside any library, running its body through Invoke
        /// because the pipe worker calls it from a background thread; on the UI thread the delegate
        /// runs in place. Arguments after the first are ignored, and a path that does not exist
        /// changes nothing beyond the folder check.
        /// </summary>
        public void OpenFromFile(string[] Arguments) {
            this.Invoke((MethodInvoker)delegate {
                #region Check Folder ;
                // With no usable root folder or no library at all, the user must create one before
                // anything else; otherwise the folder list of the current library is refreshed.
                if (Directory.Exists(dirRootFolder) == false || cboxLibraries.Items.Count == 0) {
                    SetRootFolder();
                    SaveLibraries();
                } else {
                    GetFolders();
                }
                #endregion
                // Set before GetFiles so that it lists the file's own directory and clears the
                // folder list.
                OpenedFromFile = true;

                #region Play File ;
                if (File.Exists(Arguments[0])) {
                    #region Updating Info ;
                    // For a path such as C:\Media\Clips\a.mp4, SelectedFolder becomes
                    // C:\Media\Clips and SelectedFile becomes a.mp4.
                    SelectedFolder = new FileInfo(Arguments[0]).DirectoryName;
                    SelectedFile = new FileInfo(Arguments[0]).Name;

                    // Applies the saved volume to both the player and the slider so the two agree.
                    Player.settings.volume = Volume;
                    tbVolume.Value = Volume;

                    Player.settings.rate = Rate;

                    // GetFiles clears the player URL and stops playback, so the URL is assigned
                    // only after it, further down.
                    GetFiles();

                    UpdateTitle();
                    #endregion

                    #region Update UI ;
                    // If this changes the selected index it raises cboxFiles_SelectedIndexChanged,
                    // which saves the name and plays the same path through PlayFile.
                    cboxFiles.SelectedItem = SelectedFile;

                    // "N/A" marks that no library is in use; btnOpenLibrary, btnOpenFolder and
                    // btnOpenFile test for this text to decide how to build paths.
                    cboxLibraries.Text = "N/A";
                    cboxFolders.Text = SelectedFolder;
                    cboxFiles.Text = SelectedFile;

                    var ratestring = String.Format(CultureInfo.InvariantCulture, "{0:P0}", Rate); //this will convert the decimal in a percentage with no decimal places
                    ratestring = ratestring.Replace(" ", String.Empty); //this will remove the white space between the number and percentage symbol
                    cboxRate.SelectedItem = ratestring;

                    // Sets the file's full path on the player directly, independent of the folder
                    // and file lists.
                    Player.URL = Arguments[0];

                    // Shows and raises the window so that a file opened from outside is visible
                    // even if the form was minimised or hidden.
                    this.Show();
                    ShowInTaskbar = true;
                    this.WindowState = FormWindowState.Normal;
                    this.BringToFront();
                    #endregion
                }
                #endregion
            });
        }
        #endregion

        #region Form Events ;
        /// <summary>
        /// Starts the pipe listener, loads the libraries, then either opens the passed file or
        /// restores the last library, folder and file from the settings.
        /// </summary>
        private void frmPlayer_Load(object sender, EventArgs e) {
            this.WindowState = FormWindowState.Normal;
            this.CenterToScreen();

            // The worker waits on a named pipe in the background; starting it here lets a
            // connecting client hand over a file as soon as the form is up.
            sysWorker.RunWorkerAsync();

            #region Load Libraries ;
            // Fills cboxLibraries and Libraries; selecting the saved library raises
            // cboxLibraries_SelectedIndexChanged, which sets dirRootFolder and lists its folders.
            LoadLibraries(Properties.Settings.Default.SelectedLibrary);
            #endregion

            #region Check if Opened from File ;
            if (Arguments != null && Arguments.Length > 0) {
                OpenedFromFile = true;
                // OpenFromFile does the folder check and plays the file itself, so this branch
                // skips the restore below.
                OpenFromFile(Arguments);
            } else {
                OpenedFromFile = false;

                #region Updating Info ;
                // Restores the saved volume and rate to the player and the controls before any
                // file is loaded.
                Player.settings.volume = Volume;
                tbVolume.Value = Volume;

                Player.settings.rate = Rate;

                var ratestring = String.Format(CultureInfo.InvariantCulture, "{0:P0}", Rate); //this will convert the decimal in a percentage with no decimal places
                ratestring = ratestring.Replace(" ", String.Empty); //this will remove the white space between the number and percentage symbol
                cboxRate.SelectedItem = ratestring;
                #endregion

                #region Check Folders ;
                // Same rule as in OpenFromFile: without a valid root folder or any library, the
                // user must pick one now.
                if (Directory.Exists(dirRootFolder) == false || cboxLibraries.Items.Count == 0) {
                    SetRootFolder();
                    this.SaveLibraries();
                } else {
                    GetFolders();

                    // The root entry selects files lying directly in the root folder, so the paths
                    // below leave out the subfolder part.
                    if (SelectedFolder == "***ROOT FOLDER***") {
                        if (Directory.Exists(dirRootFolder) == true && SelectedFolder.Length > 0) {
                            cboxFolders.SelectedItem = SelectedFolder;
                            cboxFiles.Items.Clear();
                            // Clearing the URL and stopping makes sure nothing from before plays
                            // while the file list is rebuilt.
                            Player.URL = "";
                            Player.Ctlcontrols.stop();

                            GetFiles();

                            #region Checking and Playing File ;
                            // The saved file is played only if it still exists; otherwise the list
                            // is shown with nothing playing.
                            if (File.Exists(dirRootFolder + "\\" + SelectedFile) == true && SelectedFile.Length > 0) {
                                cboxFiles.SelectedItem = SelectedFile;
                                UpdateTitle();
                                // Loading is still true, so the first timer tick after playback
                                // starts pauses this restored file until the user resumes it.
                                PlayFile();
                            }
                            #endregion
                        }
                    } else {
                        if (Directory.Exists(dirRootFolder + "\\" + SelectedFolder) == true && SelectedFolder.Length > 0) {
                            cboxFolders.SelectedItem = SelectedFolder;
                            cboxFiles.Items.Clear();
                            Player.URL = "";
                            Player.Ctlcontrols.stop();

                            this.GetFiles();

                            #region Checking and Playing File ;
                            if (File.Exists(dirRootFolder + "\\" + SelectedFolder + "\\" + SelectedFile) == true && SelectedFile.Length > 0) {
                                // With shuffle on, the saved file is moved to the front of the
                                // freshly shuffled list, so PlayNext continues through the rest of
                                // the new order from it.
                                if (chkShuffle.Checked == true) {
                                    cboxFiles.Items.Remove(SelectedFile);
                                    cboxFiles.Items.Insert(0, SelectedFile);
                                }
                                // On a drop-down list, setting Text selects the matching item,
                                // which raises cboxFiles_SelectedIndexChanged and plays the file
                                // in addition to the PlayFile call below.
                                cboxFiles.Text = SelectedFile;

                                UpdateTitle();
                                PlayFile();
                            }
                            #endregion
                        }
                    }
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Refills cboxFolders with the root entry followed by the immediate subfolders of
        /// dirRootFolder, or only those matching strSearchFolder while a folder search is active.
        /// Any exception, such as a missing root folder, is swallowed and leaves the lists as far
        /// as they got.
        /// </summary>
        private void GetFolders() {
            try {
                this.Invoke((MethodInvoker)delegate {
                    // The file list is cleared too, because its entries belong to the previous
                    // folder.
                    cboxFolders.SelectedItem = "";
                    cboxFiles.Items.Clear();

                    cboxFolders.Items.Clear();
                    // The root entry is always added first, so index 0 of cboxFolders always means
                    // the root folder itself.
                    cboxFolders.Items.Add("***ROOT FOLDER***");
                    DirectoryInfo dirInfo = new DirectoryInfo(dirRootFolder);

                    if (SearchFolder == true) {
                        // The pattern uses file-system wildcards; for example "*live*" keeps
                        // folders whose names contain "live", and only the top level is searched.
                        foreach (DirectoryInfo dir in dirInfo.GetDirectories(strSearchFolder, SearchOption.TopDirectoryOnly)) {
                            cboxFolders.Items.Add(dir.Name);
                        }
                    } else {
                        foreach (DirectoryInfo dir in dirInfo.GetDirectories()) {
                            cboxFolders.Items.Add(dir.Name);
                        }
                    }

                    #region Dropdown Width ;
                    // Widens the drop-down to fit the longest entry plus 20 pixels, never narrower
                    // than the box; for example, a 300-pixel name in a 252-pixel box gives 320.
                    cboxFolders.DropDownWidth = cboxFolders.Width;
                    foreach (string s in cboxFolders.Items) {
                        if (cboxFolders.DropDownWidth < TextRenderer.MeasureText(s, cboxFolders.Font).Width) {
                            cboxFolders.DropDownWidth = TextRenderer.MeasureText(s, cboxFolders.Font).Width + 20;
                        }
                    }
                    #endregion
                });
            } catch { }
        }

        /// <summary>
        /// Rebuilds cboxFiles: it stops the player, reads paths from the folder chosen by
        /// OpenedFromFile and SelectedFolder, filters them by strSearch if a search is active,
        /// orders them by shuffle or SortBy, then keeps only names ending in an extension from
        /// lstFileTypes. Only names are stored, so callers rebuild full paths themselves. Errors
        /// such as a missing folder are swallowed, leaving an empty or partial list.
        /// </summary>
        private void GetFiles() {
            try {
                this.Invoke((MethodInvoker)delegate {
                    cboxFiles.Items.Clear();
                    // Clearing the URL stops whatever was playing from the old list; callers set a
                    // new URL afterwards.
                    Player.URL = "";
                    Player.Ctlcontrols.stop();
                    List<string> lstTemp = new List<string>();
                    List<string> lstResult = new List<string>();
                    Random rnd = new Random();

                    if (chkShuffle.Checked == true) {
                        // A file opened from outside has no library folders, so the folder list is
                        // emptied and SelectedFolder is read as an absolute path.
                        if (OpenedFromFile == true) {
                            cboxFolders.Items.Clear();
                            if (Search == true) {
                                lstTemp.AddRange(Directory.GetFiles(SelectedFolder, strSearch, SearchOption.TopDirectoryOnly)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                            } else {
                                lstTemp.AddRange(Directory.GetFiles(SelectedFolder)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                            }
                        } else {
                            if (SelectedFolder == "***ROOT FOLDER***") {
                                if (Search == true) {
                                    lstTemp.AddRange(Directory.GetFiles(dirRootFolder, strSearch, SearchOption.TopDirectoryOnly));
                                } else {
                                    lstTemp.AddRange(Directory.GetFiles(dirRootFolder));
                                }
                            } else {
                                if (Search == true) {
                                    lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder, strSearch, SearchOption.TopDirectoryOnly));
                                } else {
                                    lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder));
                                }
                            }
                        }
                        // Each round draws a random remaining path and removes it, so every order
                        // is equally likely; for example, [a, b, c] with draws 1, 0, 0 yields [b,
                        // a, c].
                        while (lstTemp.Count > 0) {
                            var x = rnd.Next(0, lstTemp.Count);
                            lstResult.Add(lstTemp[x]);
                            lstTemp.RemoveAt(x);
                        }
                        
                        
                        // Filtering comes after shuffling and looks only at the name, so files
                        // with other extensions are read but never listed.
                        foreach (string myFile in lstResult) {
                            FileInfo info = new FileInfo(myFile);
                            foreach (string media in lstFileTypes) {
                                if (info.Name.EndsWith(media, StringComparison.CurrentCultureIgnoreCase)) {
                                    cboxFiles.Items.Add(info.Name);
                                }
                            }
                        }
                    } else {
                        // SortBy must equal one of these labels exactly; every case repeats the
                        // same folder choice and differs only in how the paths are ordered.
                        switch (SortBy) {
                            case "Name (Ascending)":
                                if (OpenedFromFile == true) {
                                    cboxFolders.Items.Clear();
                                    if (Search == true) {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder, strSearch, SearchOption.TopDirectoryOnly)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    } else {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    }
                                } else {
                                    if (SelectedFolder == "***ROOT FOLDER***") {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder, strSearch, SearchOption.TopDirectoryOnly));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder));
                                        }
                                    } else {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder, strSearch, SearchOption.TopDirectoryOnly));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder));
                                        }
                                    }
                                }
                                
                                // Sorted with NaturalStringComparer on full paths; all paths from
                                // one call share the same folder prefix, so the file names decide
                                // the order.
                                lstTemp.Sort(new NaturalStringComparer());
                                
                                foreach (string myFile in lstTemp) {
                                    FileInfo info = new FileInfo(myFile);
                                    foreach (string media in lstFileTypes) {
                                        if (info.Name.EndsWith(media, StringComparison.CurrentCultureIgnoreCase)) {
                                            cboxFiles.Items.Add(info.Name);
                                        }
                                    }
                                }
                                break;
                            case "Name (Descending)":
                                if (OpenedFromFile == true) {
                                    cboxFolders.Items.Clear();
                                    if (Search == true) {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder, strSearch, SearchOption.TopDirectoryOnly)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    } else {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    }
                                } else {
                                    if (SelectedFolder == "***ROOT FOLDER***") {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder, strSearch, SearchOption.TopDirectoryOnly));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder));
                                        }
                                    } else {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder, strSearch, SearchOption.TopDirectoryOnly));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder));
                                        }
                                    }
                                }

                                lstTemp.Sort(new NaturalStringComparer());
                                // Reversing the ascending name order gives the descending one.
                                lstTemp.Reverse();
                                
                                foreach (string myFile in lstTemp) {
                                    FileInfo info = new FileInfo(myFile);
                                    foreach (string media in lstFileTypes) {
                                        if (info.Name.EndsWith(media, StringComparison.CurrentCultureIgnoreCase)) {
                                            cboxFiles.Items.Add(info.Name);
                                        }
                                    }
                                }
                                break;
                            case "Date Created (Ascending)":
                                if (OpenedFromFile == true) {
                                    cboxFolders.Items.Clear();
                                    if (Search == true) {
                                        // OrderBy reads each file's creation time through a new
                                        // FileInfo; files with equal times keep their listing
                                        // order because LINQ ordering is stable.
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderBy(F => new FileInfo(F).CreationTime)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    } else {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder).OrderBy(F => new FileInfo(F).CreationTime)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    }
                                } else {
                                    if (SelectedFolder == "***ROOT FOLDER***") {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder, strSearch, SearchOption.TopDirectoryOnly).OrderBy(F => new FileInfo(F).CreationTime));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder).OrderBy(F => new FileInfo(F).CreationTime));
                                        }
                                    } else {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderBy(F => new FileInfo(F).CreationTime));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder).OrderBy(F => new FileInfo(F).CreationTime));
                                        }
                                    }
                                }
                                foreach (string myFile in lstTemp) {
                                    FileInfo info = new FileInfo(myFile);
                                    foreach (string media in lstFileTypes) {
                                        if (info.Name.EndsWith(media, StringComparison.CurrentCultureIgnoreCase)) {
                                            cboxFiles.Items.Add(info.Name);
                                        }
                                    }
                                }
                                break;
                            case "Date Created (Descending)":
                                if (OpenedFromFile == true) {
                                    cboxFolders.Items.Clear();
                                    if (Search == true) {
                                        // Same as the ascending case, with the newest creation
                                        // time first.
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderByDescending(F => new FileInfo(F).CreationTime)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    } else {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder).OrderByDescending(F => new FileInfo(F).CreationTime)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    }
                                } else {
                                    if (SelectedFolder == "***ROOT FOLDER***") {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder, strSearch, SearchOption.TopDirectoryOnly).OrderByDescending(F => new FileInfo(F).CreationTime));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder).OrderByDescending(F => new FileInfo(F).CreationTime));
                                        }
                                    } else {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderByDescending(F => new FileInfo(F).CreationTime));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder).OrderByDescending(F => new FileInfo(F).CreationTime));
                                        }
                                    }
                                }
                                foreach (string myFile in lstTemp) {
                                    FileInfo info = new FileInfo(myFile);
                                    foreach (string media in lstFileTypes) {
                                        if (info.Name.EndsWith(media, StringComparison.CurrentCultureIgnoreCase)) {
                                            cboxFiles.Items.Add(info.Name);
                                        }
                                    }
                                }
                                break;
                            case "Date Modified (Ascending)":
                                if (OpenedFromFile == true) {
                                    cboxFolders.Items.Clear();
                                    if (Search == true) {
                                        // LastWriteTime is the time the file was last modified, so
                                        // the least recently changed files come first.
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderBy(F => new FileInfo(F).LastWriteTime)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    } else {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder).OrderBy(F => new FileInfo(F).LastWriteTime)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    }
                                } else {
                                    if (SelectedFolder == "***ROOT FOLDER***") {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder, strSearch, SearchOption.TopDirectoryOnly).OrderBy(F => new FileInfo(F).LastWriteTime));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder).OrderBy(F => new FileInfo(F).LastWriteTime));
                                        }
                                    } else {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderBy(F => new FileInfo(F).LastWriteTime));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder).OrderBy(F => new FileInfo(F).LastWriteTime));
                                        }
                                    }
                                }
                                foreach (string myFile in lstTemp) {
                                    FileInfo info = new FileInfo(myFile);
                                    foreach (string media in lstFileTypes) {
                                        if (info.Name.EndsWith(media, StringComparison.CurrentCultureIgnoreCase)) {
                                            cboxFiles.Items.Add(info.Name);
                                        }
                                    }
                                }
                                break;
                            case "Date Modified (Descending)":
                                if (OpenedFromFile == true) {
                                    cboxFolders.Items.Clear();
                                    if (Search == true) {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderByDescending(F => new FileInfo(F).LastWriteTime)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    } else {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder).OrderByDescending(F => new FileInfo(F).LastWriteTime)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    }
                                } else {
                                    if (SelectedFolder == "***ROOT FOLDER***") {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder, strSearch, SearchOption.TopDirectoryOnly).OrderByDescending(F => new FileInfo(F).LastWriteTime));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder).OrderByDescending(F => new FileInfo(F).LastWriteTime));
                                        }
                                    } else {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderByDescending(F => new FileInfo(F).LastWriteTime));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder).OrderByDescending(F => new FileInfo(F).LastWriteTime));
                                        }
                                    }
                                }
                                foreach (string myFile in lstTemp) {
                                    FileInfo info = new FileInfo(myFile);
                                    foreach (string media in lstFileTypes) {
                                        if (info.Name.EndsWith(media, StringComparison.CurrentCultureIgnoreCase)) {
                                            cboxFiles.Items.Add(info.Name);
                                        }
                                    }
                                }
                                break;
                            case "Size (Ascending)":
                                if (OpenedFromFile == true) {
                                    cboxFolders.Items.Clear();
                                    if (Search == true) {
                                        // Length is the file size in bytes, so the smallest files
                                        // come first.
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderBy(F => new FileInfo(F).Length)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    } else {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder).OrderBy(F => new FileInfo(F).Length)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    }
                                } else {
                                    if (SelectedFolder == "***ROOT FOLDER***") {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder, strSearch, SearchOption.TopDirectoryOnly).OrderBy(F => new FileInfo(F).Length));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder).OrderBy(F => new FileInfo(F).Length));
                                        }
                                    } else {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderBy(F => new FileInfo(F).Length));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder).OrderBy(F => new FileInfo(F).Length));
                                        }
                                    }
                                }
                                foreach (string myFile in lstTemp) {
                                    FileInfo info = new FileInfo(myFile);
                                    foreach (string media in lstFileTypes) {
                                        if (info.Name.EndsWith(media, StringComparison.CurrentCultureIgnoreCase)) {
                                            cboxFiles.Items.Add(info.Name);
                                        }
                                    }
                                }
                                break;
                            case "Size (Descending)":
                                if (OpenedFromFile == true) {
                                    cboxFolders.Items.Clear();
                                    if (Search == true) {
                                        // Largest files first; equal sizes keep their listing
                                        // order.
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderByDescending(F => new FileInfo(F).Length)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    } else {
                                        lstTemp.AddRange(Directory.GetFiles(SelectedFolder).OrderByDescending(F => new FileInfo(F).Length)); //if open files all the way from the file and no folders, so all files will be in the selected folder.
                                    }
                                } else {
                                    if (SelectedFolder == "***ROOT FOLDER***") {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder, strSearch, SearchOption.TopDirectoryOnly).OrderByDescending(F => new FileInfo(F).Length));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder).OrderByDescending(F => new FileInfo(F).Length));
                                        }
                                    } else {
                                        if (Search == true) {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder, strSearch, SearchOption.TopDirectoryOnly).OrderByDescending(F => new FileInfo(F).Length));
                                        } else {
                                            lstTemp.AddRange(Directory.GetFiles(dirRootFolder + "\\" + SelectedFolder).OrderByDescending(F => new FileInfo(F).Length));
                                        }
                                    }
                                }
                                foreach (string myFile in lstTemp) {
                                    FileInfo info = new FileInfo(myFile);
                                    foreach (string media in lstFileTypes) {
                                        if (info.Name.EndsWith(media, StringComparison.CurrentCultureIgnoreCase)) {
                                            cboxFiles.Items.Add(info.Name);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    #region Settings ;
                    // Reapplies the stored volume and rate so the player matches the fields once
                    // the list has been rebuilt.
                    Player.settings.volume = Volume;
                    Player.settings.rate = Rate;
                    #endregion

                    #region Dropdown Width ;
                    // Same width rule as in GetFolders: the longest name plus 20 pixels, never
                    // narrower than the box.
                    cboxFiles.DropDownWidth = cboxFiles.Width;
                    foreach (string s in cboxFiles.Items) {
                        if (cboxFiles.DropDownWidth < TextRenderer.MeasureText(s, cboxFiles.Font).Width) {
                            cboxFiles.DropDownWidth = TextRenderer.MeasureText(s, cboxFiles.Font).Width + 20;
                        }
                    }
                    #endregion
                });
            } catch { }
        }

        /// <summary>
        /// Builds the full path from the same three cases used in GetFiles and assigns it to the
        /// player; for example root D:\Music, folder Rock and file a.mp3 give D:\Music\Rock\a.mp3.
        /// Volume and rate are applied after the URL is set.
        /// </summary>
        private void PlayFile() {
            #region Opened from File, Play ;
            if (OpenedFromFile == true) {
                Player.URL = SelectedFolder + "\\" + SelectedFile;
            } else {
                #region Not Opened from File, Play ;
                if (SelectedFolder == "***ROOT FOLDER***") {
                    Player.URL = dirRootFolder + "\\" + SelectedFile;
                } else {
                    Player.URL = dirRootFolder + "\\" + SelectedFolder + "\\" + SelectedFile;
                }
                #endregion
            }
            #endregion

            #region Settings ;
            Player.settings.volume = Volume;
            Player.settings.rate = Rate;
            #endregion
        }

        /// <summary>
        /// Creates a library interactively: the folder dialog repeats until an existing folder is
        /// chosen, then the name box repeats until a non-empty name not already in cboxLibraries is
        /// typed, so Cancel only shows the prompt again. It saves the folder and name to the
        /// settings and adds the library to both lists, but writing Libraries.txt is left to the
        /// caller's SaveLibraries.
        /// </summary>
        private void SetRootFolder() {
            string name = "";
            // Emptying dirRootFolder makes the existence test fail, so the folder dialog always
            // appears at least once.
            dirRootFolder = "";

            //we have to make sure that we are forcing the user to select a folder. It doesn't work if they click X or cancel, so it's looped to get a valid file path.
            while (Directory.Exists(dirRootFolder) == false) {
                fbdRootFolder.ShowDialog();

                dirRootFolder = fbdRootFolder.SelectedPath;
            }

            // name starts empty, so the prompt appears at least once; a duplicate or empty answer
            // asks again.
            while (cboxLibraries.Items.Contains(name) == true || name.Length == 0) {
                name = Microsoft.VisualBasic.Interaction.InputBox("Enter a name for the new library.", "Library Name");
            }

            Properties.Settings.Default.dirRootFolder = dirRootFolder;
            Properties.Settings.Default.SelectedLibrary = name;
            Properties.Settings.Default.Save();

            cboxLibraries.Items.Add(name);
            // Stored in the same name,path form that LoadLibraries reads back and
            // cboxLibraries_SelectedIndexChanged splits.
            Libraries.Add(name + "," + dirRootFolder);
            // Selecting the new name raises cboxLibraries_SelectedIndexChanged, which points
            // dirRootFolder at it and lists its folders; the GetFolders call below lists them once
            // more.
            cboxLibraries.SelectedItem = name;

            GetFolders();
        }

        /// <summary>
        /// Moves to the file after SelectedFile in the list's current order, which already reflects
        /// shuffle or sort; if SelectedFile is not listed, IndexOf returns -1 and the first file is
        /// played. At the end of the list, with Loop on and at least one file, it starts again at
        /// index 0, reshuffling first when Shuffle is on; otherwise it shows a message.
        /// </summary>
        private void PlayNext() {
            ArrayList strlist = new ArrayList();

            foreach (string f in cboxFiles.Items) {
                strlist.Add(f);
            }

            int intCurrentSong = strlist.IndexOf(SelectedFile);
            if (intCurrentSong < (strlist.Count - 1)) {
                SelectedFile = strlist[intCurrentSong + 1].ToString();

                #region Save Info ;
                Properties.Settings.Default.SelectedFile = SelectedFile;
                Properties.Settings.Default.Save();
                #endregion

                // Selecting the item raises cboxFiles_SelectedIndexChanged, which also saves and
                // plays the file; the explicit steps below repeat this.
                cboxFiles.SelectedItem = SelectedFile;

                UpdateTitle();

                #region Play ;
                if (OpenedFromFile == true) {
                    Player.URL = SelectedFolder + "\\" + SelectedFile;
                } else {
                    #region Not Opened from File, Play ;
                    if (SelectedFolder == "***ROOT FOLDER***") {
                        Player.URL = dirRootFolder + "\\" + SelectedFile;
                    } else {
                        Player.URL = dirRootFolder + "\\" + SelectedFolder + "\\" + SelectedFile;
                    }
                    #endregion
                }
                #endregion

                #region Settings and Play ;
                Player.settings.volume = Volume;
                Player.settings.rate = Rate;
                // Position 0 and an explicit play start the new file from its beginning.
                Player.Ctlcontrols.currentPosition = 0;
                Player.Ctlcontrols.play();
                #endregion
            } else {
                // Setting SelectedIndex to 0 raises cboxFiles_SelectedIndexChanged, which plays
                // the first file of the list.
                if (chkLoop.Checked == true & cboxFiles.Items.Count >= 1) {
                    if (chkShuffle.Checked == true) {
                        GetFiles();
                    }
                    cboxFiles.SelectedIndex = 0;
                } else {
                    MessageBox.Show("You have reached the last item in this folder!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Mirror of PlayNext towards the start of the list, but without wrapping: at index 0, or
        /// when SelectedFile is missing (-1 minus 1 is -2), it only shows a message. Volume and
        /// rate are reapplied in every case.
        /// </summary>
        private void PlayPrevious() {
            ArrayList strlist = new ArrayList();

            foreach (string f in cboxFiles.Items) {
                strlist.Add(f);
            }

            int intCurrentSong = strlist.IndexOf(SelectedFile);
            if ((intCurrentSong - 1) >= 0) {
                SelectedFile = strlist[intCurrentSong - 1].ToString();

                #region Save Info ;
                Properties.Settings.Default.SelectedFile = SelectedFile;
                Properties.Settings.Default.Save();
                #endregion

                // As in PlayNext, selecting the item also triggers playback through
                // cboxFiles_SelectedIndexChanged.
                cboxFiles.SelectedItem = SelectedFile;

                UpdateTitle();

                #region Play ;
                if (OpenedFromFile == true) {
                    Player.URL = SelectedFolder + "\\" + SelectedFile;
                } else {
                    #region Not Opened from File, Play ;
                    if (SelectedFolder == "***ROOT FOLDER***") {
                        Player.URL = dirRootFolder + "\\" + SelectedFile;
                    } else {
                        Player.URL = dirRootFolder + "\\" + SelectedFolder + "\\" + SelectedFile;
                    }
                    #endregion
                }
                #endregion
            } else {
                MessageBox.Show("You have reached the first item in this folder!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            #region Settings ;
            Player.settings.volume = Volume;
            Player.settings.rate = Rate;
            #endregion
        }

        /// <summary>
        /// Used when a track ends with Loop on and Auto Play off; resets the seek bar and the
        /// player position to 0 and plays the same file again.
        /// </summary>
        private void RestartCurrentItem() {
            #region Restart Current Item ;
            tbPlayer.Value = 0;

            #region Settings and Play ;
            Player.settings.volume = Volume;
            Player.settings.rate = Rate;
            Player.Ctlcontrols.currentPosition = tbPlayer.Value;
            Player.Ctlcontrols.play();
            #endregion
            #endregion
        }

        /// <summary>
        /// Acts only while the player reports Playing. The first such tick after startup pauses a
        /// restored file, though not one opened from outside, and clears Loading; later ticks copy
        /// the position to the seek bar, refresh the time labels and apply the full-screen
        /// checkbox. Exceptions thrown here are ignored so the timer keeps running.
        /// </summary>
        private void sysTimer_Tick(object sender, EventArgs e) {
            if (Player.playState == WMPLib.WMPPlayState.wmppsPlaying) {
                #region Deal with Loading Regions ;
                try {
                    if (Loading == true) {
                        if (OpenedFromFile == false) {
                            Player.Ctlcontrols.pause();
                        }
                        Loading = false;
                    } else {
                        // Convert.ToInt32 rounds to the nearest whole second, so 61.7 seconds puts
                        // the thumb at 62; Maximum was set to the rounded duration when playback
                        // started.
                        tbPlayer.Value = Convert.ToInt32(Player.Ctlcontrols.currentPosition);

                        lblProgress.Text = "Current Time: " + Player.Ctlcontrols.currentPositionString;
                        lblDuration.Text = "Duration: " + Player.Ctlcontrols.currentItem.durationString;
                        Player.fullScreen = chkFullScreen.Checked;
                    }
                } catch {
                    //do nothing
                }
                #endregion
            }
        }

        /// <summary>
        /// Reacts to the player's state: at media end it chooses the next track, a restart or a
        /// stop; on Playing or Paused it sizes the seek bar to the track and starts the timer; on
        /// Stopped it leaves full screen and resets the bar.
        /// </summary>
        private void Player_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e) {
            #region End of Track ;
            if (Player.playState == WMPLib.WMPPlayState.wmppsMediaEnded) {
                if (chkAutoPlay.Checked == true) {
                    // BeginInvoke runs PlayNext after this event handler returns, so the new URL
                    // is not set from inside the player's own notification.
                    this.BeginInvoke((MethodInvoker)PlayNext);
                } else {
                    if (chkLoop.Checked == true) {
                        this.BeginInvoke((MethodInvoker)RestartCurrentItem);
                    } else {
                        // Neither Auto Play nor Loop is on, so the track stays ended and the bar
                        // returns to the start.
                        tbPlayer.Value = 0;
                        sysTimer.Stop();
                    }
                }
            }
            #endregion

            #region Play / Stop ;
            // Uses the non-short-circuit |, which evaluates both comparisons and gives the same
            // result as ||.
            if (Player.playState == WMPLib.WMPPlayState.wmppsPlaying | Player.playState == WMPLib.WMPPlayState.wmppsPaused) {
                tbPlayer.Minimum = 0;
                // Maximum is the duration in whole seconds, so one trackbar step is one second; a
                // track of 3:25 gives 205.
                tbPlayer.Maximum = Convert.ToInt32(Player.Ctlcontrols.currentItem.duration);
                sysTimer.Start();

                // The checkbox decides full screen again every time playback starts or pauses.
                Player.fullScreen = chkFullScreen.Checked;
            } else if (Player.playState == WMPLib.WMPPlayState.wmppsStopped) {
                Player.fullScreen = false;
                tbPlayer.Value = 0;
                sysTimer.Stop();
            }
            #endregion
        }

        /// <summary>
        /// Scrolling seeks to the bar's value, which is measured in seconds.
        /// </summary>
        private void tbPlayer_Scroll(object sender, EventArgs e) {
            Player.Ctlcontrols.currentPosition = tbPlayer.Value;
        }

        /// <summary>
        /// Jumps straight to the clicked spot instead of stepping: it pauses, maps the click's x
        /// position to a time in proportion to the bar's width, clamps it to the bar's range and
        /// seeks. For example, a bar 978 pixels wide with Maximum 205 and a click at x 489 gives
        /// 102.5, which Convert.ToInt32 rounds to 102, so playback seeks to 102 seconds.
        /// </summary>
        private void tbPlayer_MouseDown(object sender, MouseEventArgs e) {
            #region Track Control ;
            Player.Ctlcontrols.pause();
            var position = (Convert.ToDouble(e.X) / Convert.ToDouble(tbPlayer.Width)) * (tbPlayer.Maximum - tbPlayer.Minimum);
            if (Convert.ToInt32(position) < tbPlayer.Minimum) {
                tbPlayer.Value = 0;
                Player.Ctlcontrols.currentPosition = 0;
            } else if (Convert.ToInt32(position) > tbPlayer.Maximum) {
                tbPlayer.Value = tbPlayer.Maximum;
                Player.Ctlcontrols.currentPosition = Player.currentMedia.duration;
            } else {
                tbPlayer.Value = Convert.ToInt32(position);
                Player.Ctlcontrols.currentPosition = tbPlayer.Value;
            }
            #endregion
        }

        /// <summary>
        /// Repeats the mapping and clamping of tbPlayer_MouseDown on every move while the left
        /// button is held, so the position follows the drag.
        /// </summary>
        private void tbPlayer_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) //this is to make sure that the left mouse button is clicked before allowing someone to change the track
            {
                #region Track Control ;
                Player.Ctlcontrols.pause();
                var position = (Convert.ToDouble(e.X) / Convert.ToDouble(tbPlayer.Width)) * (tbPlayer.Maximum - tbPlayer.Minimum);
                if (Convert.ToInt32(position) < tbPlayer.Minimum) {
                    tbPlayer.Value = 0;
                    Player.Ctlcontrols.currentPosition = 0;
                } else if (Convert.ToInt32(position) > tbPlayer.Maximum) {
                    tbPlayer.Value = tbPlayer.Maximum;
                    Player.Ctlcontrols.currentPosition = Player.currentMedia.duration;
                } else {
                    tbPlayer.Value = Convert.ToInt32(position);
                    Player.Ctlcontrols.currentPosition = tbPlayer.Value;
                }
                #endregion
            }
        }

        /// <summary>
        /// Always resumes playback after a click or a drag, even if the media was paused before the
        /// click.
        /// </summary>
        private void tbPlayer_MouseUp(object sender, MouseEventArgs e) {
            #region Track Control ;
            Player.Ctlcontrols.play();
            #endregion
        }

        /// <summary>
        /// Space toggles play and pause directly on the player; the keyboard's next and previous
        /// media keys step through the file list with the same rules as the buttons. Unlike
        /// PlayPause, the space toggle does not touch sysTimer, which Player_PlayStateChange starts
        /// when play begins.
        /// </summary>
        private void Player_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                #region Play / Pause ;
                if (Player.playState == WMPLib.WMPPlayState.wmppsPlaying) {
                    Player.Ctlcontrols.pause();
                } else if (Player.playState == WMPLib.WMPPlayState.wmppsPaused | Player.playState == WMPLib.WMPPlayState.wmppsStopped) {
                    Player.Ctlcontrols.play();
                }
                #endregion
            }
            if (e.KeyCode == Keys.MediaNextTrack) //when the Next button next to the play/pause button of the keyboard is pressed
            {
                #region Forward ;
                PlayNext();
                #endregion
            }
            if (e.KeyCode == Keys.MediaPreviousTrack) //when the Previous button next to the play/pause button of the keyboard is pressed
            {
                #region Rewind ;
                PlayPrevious();
                #endregion
            }
        }
        #endregion

        #region Commands and Options ;
        /// <summary>
        /// Moves focus back to the form whenever the button would take it.
        /// </summary>
        private void btnMinimise_Enter(object sender, EventArgs e) {
            this.Focus();
        }

        private void btnClose_Enter(object sender, EventArgs e) {
            this.Focus();
        }

        /// <summary>
        /// Runs on a background thread: it creates a named pipe server named from Program.MX,
        /// blocks until a client connects, and reads lines until the client disconnects or the
        /// stream ends. Each line counts as one argument, and OpenFromFile, which marshals to the
        /// UI thread itself, opens the first. Disposing the pipe at the end frees the name for the
        /// next listen.
        /// </summary>
        private void sysWorker_DoWork(object sender, DoWorkEventArgs e) {
            using (var s = new System.IO.Pipes.NamedPipeServerStream(Program.MX.ToString()))
            using (var sr = new StreamReader(s)) {
                s.WaitForConnection();
                List<string> Args = new List<string>();

                while (s.IsConnected == true && sr.EndOfStream == false) {
                    Args.Add(sr.ReadLine());
                }

                // A connection that sent no lines opens nothing.
                if (Args != null && Args.Count >= 1) {
                    OpenFromFile(Args.ToArray());
                }
            }
        }

        /// <summary>
        /// Starts listening again after every connection, so files can be handed over for the
        /// form's whole life; a DoWork that ended with an exception also arrives here and restarts
        /// the loop.
        /// </summary>
        private void sysWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            sysWorker.RunWorkerAsync();
        }
        #endregion

        #region Library Options ;

        /// <summary>
        /// Overwrites Libraries.txt beside the executable with one name,path line per library.
        /// Write errors, such as missing permission on the application folder, are ignored, so the
        /// change then lasts only until exit.
        /// </summary>
        private void SaveLibraries() {
            #region Save Library ;
            try {
                File.WriteAllLines(Application.StartupPath + "\\Libraries.txt", Libraries.ToArray());
            } catch {
                //do nothing
            }
            #endregion
        }

        /// <summary>
        /// Reads Libraries.txt, creating it empty if it is missing, and fills Libraries with the
        /// raw lines and cboxLibraries with the part before the first comma. The library whose name
        /// equals the saved SelectedLibrary setting is selected, which raises
        /// cboxLibraries_SelectedIndexChanged. Any error stops loading silently.
        /// </summary>
        private void LoadLibraries(string SelectedLibrary) {
            #region Load Libraries ;
            try {
                #region Load ;
                // Starts Libraries empty so that the lines read below are its only contents.
                Libraries.Clear();

                List<string> split = new List<string>();

                if (File.Exists(Application.StartupPath + "\\Libraries.txt") == false) {
                    // File.Create returns an open stream; closing it at once releases the file for
                    // the read that follows.
                    File.Create(Application.StartupPath + "\\Libraries.txt").Close();
                }

                foreach (string s in File.ReadAllLines(Application.StartupPath + "\\Libraries.txt")) {
                    split.Clear();
                    // Splits on every comma, but only the first piece, the name, is used here, so
                    // the path part may contain commas.
                    split.AddRange(s.Split(','));
                    Libraries.Add(s);
                    cboxLibraries.Items.Add(split[0]);

                    if (Properties.Settings.Default.SelectedLibrary == split[0]) {
                        cboxLibraries.SelectedItem = split[0];
                    }
                }
                #endregion

                #region Dropdown Width ;
                // Widens the drop-down to the longest library name, without the 20-pixel margin
                // the other lists add.
                cboxLibraries.DropDownWidth = cboxLibraries.Width;
                foreach (string s in cboxLibraries.Items) {
                    if (cboxLibraries.DropDownWidth < TextRenderer.MeasureText(s, cboxLibraries.Font).Width) {
                        cboxLibraries.DropDownWidth = TextRenderer.MeasureText(s, cboxLibraries.Font).Width;
                    }
                }

                #endregion
            } catch {
                //do nothing
            }
            #endregion
        }

        /// <summary>
        /// Finds the selected name in Libraries and switches the root folder to its path; splitting
        /// with a limit of 2 keeps commas inside the path, so "Music,D:\A,B" gives the name Music
        /// and the path D:\A,B. It then relists folders, clears the current media and selection,
        /// and saves the choice. A name not found in Libraries changes nothing.
        /// </summary>
        private void cboxLibraries_SelectedIndexChanged(object sender, EventArgs e) {
            List<string> split = new List<string>();

            foreach (string s in Libraries) {
                split.Clear();
                split.AddRange(s.Split(new char[] { ',' }, 2));

                if (Convert.ToString(cboxLibraries.SelectedItem) == split[0]) {
                    dirRootFolder = split[1];
                    this.GetFolders();

                    Player.URL = "";
                    cboxFiles.SelectedItem = "";
                    cboxFolders.SelectedItem = "";

                    UpdateTitle();

                    // SelectedItem cannot be null at this point, because it just matched split[0].
                    SelectedLibrary = cboxLibraries.SelectedItem.ToString();
                    Properties.Settings.Default.SelectedLibrary = cboxLibraries.SelectedItem.ToString();
                    Properties.Settings.Default.Save();

                    // Moves focus to the folder list so the next choice can be made at once.
                    cboxFolders.Focus();
                }
            }
        }

        /// <summary>
        /// Creates a library through SetRootFolder, then clears the folder and file selections in
        /// the controls, the fields and the settings, since they belonged to the previous library,
        /// and finally writes Libraries.txt.
        /// </summary>
        private void btnAddLibrary_Click(object sender, EventArgs e) {
            #region Add Library ;
            SetRootFolder();

            Player.URL = "";
            cboxFiles.SelectedItem = "";
            cboxFolders.SelectedItem = "";

            cboxFiles.Text = "";
            cboxFolders.Text = "";

            SelectedFolder = "";
            SelectedFile = "";

            UpdateTitle();

            Properties.Settings.Default.SelectedFile = "";
            Properties.Settings.Default.SelectedFolder = "";
            Properties.Settings.Default.Save();

            SaveLibraries();
            #endregion
        }

        /// <summary>
        /// Removes only the selected library: it deletes the first Libraries line starting with its
        /// name and a comma, drops the name from the box, clears every list, selection and saved
        /// setting, and rewrites Libraries.txt. The folder on disk is left untouched.
        /// </summary>
        private void btnRemoveLibrary_Click(object sender, EventArgs e) {
            #region Remove Library ;
            if (cboxLibraries.Items.Count > 0 && Convert.ToString(cboxLibraries.SelectedItem).Length > 0) {
                foreach (string line in Libraries) {
                    // Matching the name plus a comma keeps Music from also matching Music2; the
                    // loop breaks right after Remove, so the list is not enumerated again after it
                    // changes.
                    if (line.StartsWith(cboxLibraries.SelectedItem.ToString() + ",")) {
                        Libraries.Remove(line);
                        break;
                    }
                }

                cboxLibraries.Items.Remove(cboxLibraries.SelectedItem);
                cboxLibraries.SelectedItem = "";
                cboxLibraries.Text = "";

                cboxFolders.Items.Clear();
                cboxFiles.Items.Clear();
                Player.URL = "";
                cboxFiles.SelectedItem = "";
                cboxFolders.SelectedItem = "";

                cboxFiles.Text = "";
                cboxFolders.Text = "";

                SelectedLibrary = "";
                SelectedFolder = "";
                SelectedFile = "";

                UpdateTitle();

                Properties.Settings.Default.SelectedFile = "";
                Properties.Settings.Default.SelectedFolder = "";
                Properties.Settings.Default.SelectedLibrary = "";
                Properties.Settings.Default.Save();

                SaveLibraries();
            }
            #endregion
        }

        /// <summary>
        /// Choosing a folder returns to library mode, stores the folder and rebuilds the file list
        /// for it. A null selection, as after Items.Clear, keeps the previous SelectedFolder.
        /// </summary>
        private void cboxFolders_SelectedIndexChanged(object sender, EventArgs e) {
            OpenedFromFile = false;

            if (cboxFolders.SelectedItem != null) {
                SelectedFolder = cboxFolders.SelectedItem.ToString();
            }

            Player.URL = "";
            UpdateTitle();

            Properties.Settings.Default.SelectedFolder = SelectedFolder;
            Properties.Settings.Default.Save();

            GetFiles();
            cboxFiles.Focus();
        }

        /// <summary>
        /// Every selection change, whether made by the user or by code setting SelectedItem,
        /// SelectedIndex or Text, saves the file name and plays it through PlayFile, then gives the
        /// player focus so space and the media keys reach Player_PreviewKeyDown.
        /// </summary>
        private void cboxFiles_SelectedIndexChanged(object sender, EventArgs e) {
            if (cboxFiles.SelectedItem != null) {
                SelectedFile = cboxFiles.SelectedItem.ToString();
            }

            UpdateTitle();

            Properties.Settings.Default.SelectedFile = SelectedFile;
            Properties.Settings.Default.Save();

            this.PlayFile();

            Player.Focus();
        }

        /// <summary>
        /// Turns the percentage text into a decimal string by moving digits rather than by
        /// arithmetic: with three digits a point goes after the first, two digits are prefixed by
        /// "0.", and one digit by "0.0". For example "150%" gives 1.50, "95%" gives 0.950 and "5%"
        /// gives 0.050. Parsing with the invariant culture makes the point the decimal separator
        /// whatever the system locale.
        /// </summary>
        private void cboxRate_SelectedIndexChanged(object sender, EventArgs e) {
            string value = cboxRate.SelectedItem.ToString().Replace("%", "");
            if (value.Length > 2) {
                value = value.Substring(0, 1) + "." + value.Substring(1);
            } else if (value.Length > 1) {
                value = "0." + value + "0";
            } else {
                value = "0.0" + value + "0";
            }

            // The player and the field get the same parsed value, which is then shown in the title
            // and saved.
            Player.settings.rate = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            Rate = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            UpdateTitle();
            Properties.Settings.Default.Rate = Rate;
            Properties.Settings.Default.Save();
        }
        #endregion

        #region Form Options ;
        private void btnNext_Click(object sender, EventArgs e) {
            PlayNext();
        }

        private void btnPrevious_Click(object sender, EventArgs e) {
            PlayPrevious();
        }

        private void btnPlayPause_Click(object sender, EventArgs e) {
            PlayPause();
        }

        /// <summary>
        /// Toggles between playing and paused, and also starts play from Stopped; the timer is
        /// paused along with playback so the seek bar stops moving. In any other state, such as
        /// while media is still loading, nothing happens.
        /// </summary>
        private void PlayPause() {
            if (Player.playState == WMPLib.WMPPlayState.wmppsPlaying) {
                Player.Ctlcontrols.pause();
                sysTimer.Enabled = false;
            } else if (Player.playState == WMPLib.WMPPlayState.wmppsPaused || Player.playState == WMPLib.WMPPlayState.wmppsStopped) {
                Player.Ctlcontrols.play();
                sysTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Stops playback and the timer; Player_PlayStateChange also resets the bar when the
        /// Stopped state arrives.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e) {
            Player.Ctlcontrols.stop();
            sysTimer.Enabled = false;
        }

        /// <summary>
        /// With Shuffle off it first shows the sorting form as a modal dialog. Unless SortCancelled
        /// was set, the list is rebuilt, reshuffled when Shuffle is on or sorted by SortBy
        /// otherwise, and the first file is selected, which plays it. A set SortCancelled is
        /// cleared so the next click works normally.
        /// </summary>
        private void btnShuffle_Click(object sender, EventArgs e) {
            if (chkShuffle.Checked == false) {
                frmSorting frm = new frmSorting();
                frm.ShowDialog(this);
            }

            if (SortCancelled == false) {
                GetFiles();
                if (cboxFiles.Items.Count >= 1) {
                    cboxFiles.SelectedIndex = 0;
                }
            } else {
                SortCancelled = false;
            }
        }
        /// <summary>
        /// The slider's 0 to 100 range maps straight onto the player's volume, and the value is
        /// saved on every move.
        /// </summary>
        private void tbVolume_Scroll(object sender, EventArgs e) {
            Volume = tbVolume.Value;
            Player.settings.volume = Volume;

            UpdateTitle();
            Properties.Settings.Default.Volume = Volume;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The checkbox is also data-bound to this setting; the handler adds an explicit Save so
        /// the change is written at once.
        /// </summary>
        private void chkShuffle_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.chkShuffle = chkShuffle.Checked;
            Properties.Settings.Default.Save();
        }

        private void chkLoop_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.chkLoop = chkLoop.Checked;
            Properties.Settings.Default.Save();
        }

        private void chkAutoPlay_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.chkAutoPlay = chkAutoPlay.Checked;
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Points each extension in lstFileTypes at this executable under HKEY_CLASSES_ROOT. Only
        /// extensions that already have a key are changed: the extension's default value is set to
        /// a ProgID made of a fixed prefix and the upper-case extension, and that ProgID's
        /// shell\Open\command gets the command built below. Writing to this hive needs sufficient
        /// rights; any failure stops the loop silently and no completion message appears.
        /// </summary>
        private void tsmiUpdateFileAssociations_Click(object sender, EventArgs e) {
            try {
                var AssemblyLocation = Assembly.GetEntryAssembly().Location;
                // The quoted executable path followed by "%1", into which the shell puts the
                // opened file, so that file arrives as the first command-line argument.
                var shellcommand = ("\"" + AssemblyLocation + "\"" + " \"%1\"");

                foreach (string media in lstFileTypes) {
                    // Opening the key for writing returns null when the extension has no key, and
                    // such extensions are skipped.
                    var rkextkey = Registry.ClassesRoot.OpenSubKey(media, true);
                    if (rkextkey != null) {
                        rkextkey.SetValue(@"", @"RalraRix" + media.ToUpper());
                        string subkeyname = @"RalraRix" + media.ToUpper() + @"\shell\Open\command";
                        using (RegistryKey rkapp = Registry.ClassesRoot.CreateSubKey(subkeyname)) {
                            rkapp.SetValue(@"", shellcommand);
                        }
                        rkextkey.Close();
                    }
                }

                MessageBox.Show("Update Completed.", "Media Player", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } catch {
                //do nothing
            }
        }

        /// <summary>
        /// Saves all settings on close, including the checkbox values kept current by data binding.
        /// </summary>
        private void frmPlayer_FormClosing(object sender, FormClosingEventArgs e) {
            Properties.Settings.Default.Save();
        }

        private void btnPreviousFolder_Click(object sender, EventArgs e) {
            PreviousFolder();
        }

        /// <summary>
        /// Steps to the folder before SelectedFolder in cboxFolders; from the first subfolder this
        /// reaches the root entry at index 0. Setting SelectedItem raises
        /// cboxFolders_SelectedIndexChanged, which rebuilds the file list. At index 0, or when
        /// SelectedFolder is not listed, it only shows a message.
        /// </summary>
        private void PreviousFolder() {
            ArrayList strlist = new ArrayList();

            foreach (string f in cboxFolders.Items) {
                strlist.Add(f);
            }

            int intCurrentFolder = strlist.IndexOf(SelectedFolder);
            if ((intCurrentFolder - 1) >= 0) {
                SelectedFolder = strlist[intCurrentFolder - 1].ToString();

                #region Save Info ;
                Properties.Settings.Default.SelectedFolder = SelectedFolder;
                Properties.Settings.Default.Save();
                #endregion

                cboxFolders.SelectedItem = SelectedFolder;

                UpdateTitle();
            } else {
                MessageBox.Show("You have reached the first folder in this library!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnNextFolder_Click(object sender, EventArgs e) {
            NextFolder();
        }

        /// <summary>
        /// Steps to the folder after SelectedFolder; when SelectedFolder is not listed, IndexOf
        /// gives -1 and the root entry at index 0 is chosen. At the last folder, or with an empty
        /// list, it shows a message.
        /// </summary>
        private void NextFolder() {
            ArrayList strlist = new ArrayList();

            foreach (string f in cboxFolders.Items) {
                strlist.Add(f);
            }

            int intCurrentFolder = strlist.IndexOf(SelectedFolder);
            if (intCurrentFolder < (strlist.Count - 1)) {
                SelectedFolder = strlist[intCurrentFolder + 1].ToString();

                #region Save Info ;
                Properties.Settings.Default.SelectedFolder = SelectedFolder;
                Properties.Settings.Default.Save();
                #endregion

                cboxFolders.SelectedItem = SelectedFolder;

                UpdateTitle();
            } else {
                MessageBox.Show("You have reached the last folder in this library!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tsmiPlayPause_Click(object sender, EventArgs e) {
            PlayPause();
        }

        /// <summary>
        /// Stops playback only; the timer stops when Player_PlayStateChange sees the Stopped state.
        /// </summary>
        private void tsmiStop_Click(object sender, EventArgs e) {
            Player.Ctlcontrols.stop();
        }

        private void tsmiPlayNext_Click(object sender, EventArgs e) {
            PlayNext();
        }

        private void tsmiPlayPrevious_Click(object sender, EventArgs e) {
            PlayPrevious();
        }

        private void tsmiNextFolder_Click(object sender, EventArgs e) {
            NextFolder();
        }

        private void tsmiPreviousFolder_Click(object sender, EventArgs e) {
            PreviousFolder();
        }

        private void tsmiExit_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnPreviousLibrary_Click(object sender, EventArgs e) {
            PreviousLibrary();
        }

        /// <summary>
        /// Uses the order of cboxLibraries, which is alphabetical because the box is sorted.
        /// Selecting the neighbour raises cboxLibraries_SelectedIndexChanged, which switches the
        /// root folder and relists folders; at the first library only a message is shown.
        /// </summary>
        private void PreviousLibrary() {
            ArrayList strlist = new ArrayList();

            foreach (string f in cboxLibraries.Items) {
                strlist.Add(f);
            }

            int intCurrentLibrary = strlist.IndexOf(SelectedLibrary);
            if ((intCurrentLibrary - 1) >= 0) {
                SelectedLibrary = strlist[intCurrentLibrary - 1].ToString();

                #region Save Info ;
                Properties.Settings.Default.SelectedLibrary = SelectedLibrary;
                Properties.Settings.Default.Save();
                #endregion

                cboxLibraries.SelectedItem = SelectedLibrary;

                UpdateTitle();
            } else {
                MessageBox.Show("You have reached the first library!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnNextLibrary_Click(object sender, EventArgs e) {
            NextLibrary();
        }

        /// <summary>
        /// When SelectedLibrary is not listed, IndexOf gives -1 and the first library is chosen; at
        /// the last library only a message is shown.
        /// </summary>
        private void NextLibrary() {
            ArrayList strlist = new ArrayList();

            foreach (string f in cboxLibraries.Items) {
                strlist.Add(f);
            }

            int intCurrentLibrary = strlist.IndexOf(SelectedLibrary);
            if (intCurrentLibrary < (strlist.Count - 1)) {
                SelectedLibrary = strlist[intCurrentLibrary + 1].ToString();

                #region Save Info ;
                Properties.Settings.Default.SelectedLibrary = SelectedLibrary;
                Properties.Settings.Default.Save();
                #endregion

                cboxLibraries.SelectedItem = SelectedLibrary;

                UpdateTitle();
            } else {
                MessageBox.Show("You have reached the last library!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same toggle as the Play / Pause button, so the tray icon still controls playback while
        /// the window is hidden.
        /// </summary>
        private void sysTray_DoubleClick(object sender, EventArgs e) {
            //start or pause
            PlayPause();
        }

        /// <summary>
        /// Opens the library's root folder in Explorer; it does nothing when no library is selected
        /// or when a file opened from outside is showing, marked by "N/A". The path is quoted so
        /// that spaces survive.
        /// </summary>
        private void btnOpenLibrary_Click(object sender, EventArgs e) {
            if (cboxLibraries.Text != null && cboxLibraries.Text != String.Empty && cboxLibraries.Text != "N/A" && Directory.Exists(dirRootFolder)) {
                Process.Start("explorer.exe", "\"" + dirRootFolder + "\"");
            }
        }

        /// <summary>
        /// In library mode the folder path is rebuilt from dirRootFolder and SelectedFolder, with
        /// the root entry meaning the root itself; in "N/A" mode the box already holds a full
        /// directory path.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e) {
            if (cboxFolders.Text != null && cboxFolders.Text != String.Empty) {
                if (cboxLibraries.Text != "N/A") {
                    if (SelectedFolder == "***ROOT FOLDER***") {
                        if (Directory.Exists(dirRootFolder)) {
                            Process.Start("explorer.exe", "\"" + dirRootFolder + "\"");
                        }
                    } else {
                        if (Directory.Exists(dirRootFolder + "\\" + SelectedFolder)) {
                            Process.Start("explorer.exe", "\"" + dirRootFolder + "\\" + SelectedFolder + "\"");
                        }
                    }
                } else if (Directory.Exists(cboxFolders.Text)) {
                    Process.Start("explorer.exe", "\"" + cboxFolders.Text + "\"");
                }
            }
        }

        /// <summary>
        /// Explorer's "/select," option opens the containing folder with the file highlighted; the
        /// path follows the same three cases as PlayFile.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e) {
            if (cboxFolders.Text != null && cboxFolders.Text != String.Empty && cboxFiles.Text != null && cboxFiles.Text != String.Empty) {
                if (cboxLibraries.Text != "N/A") {
                    if (SelectedFolder == "***ROOT FOLDER***") {
                        if (File.Exists(dirRootFolder + "\\" + SelectedFile)) {
                            Process.Start("explorer.exe", "/select, \"" + dirRootFolder + "\\" + SelectedFile + "\"");
                        }
                    } else {
                        if (File.Exists(dirRootFolder + "\\" + SelectedFolder + "\\" + SelectedFile)) {
                            Process.Start("explorer.exe", "/select, \"" + dirRootFolder + "\\" + SelectedFolder + "\\" + SelectedFile + "\"");
                        }
                    }
                } else if (File.Exists(cboxFolders.Text + "\\" + cboxFiles.Text)) {
                    Process.Start("explorer.exe", "/select, \"" + cboxFolders.Text + "\\" + cboxFiles.Text + "\"");
                }
            }
        }

        /// <summary>
        /// Wraps the typed text in asterisks so it matches names containing it anywhere; "live"
        /// becomes "*live*", and Cancel or empty input gives "**", which matches every file.
        /// GetFiles then rebuilds the list with this filter, and selecting the first match plays
        /// it.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            strSearch = "*" + Microsoft.VisualBasic.Interaction.InputBox("Type what you want to search for.", "Search") + "*";
            if (strSearch.Length > 0) {
                Search = true;
                GetFiles();
                if (cboxFiles.Items.Count >= 1) {
                    cboxFiles.SelectedIndex = 0;
                }
            } else {
                Search = false;
                GetFiles();
                if (cboxFiles.Items.Count >= 1) {
                    cboxFiles.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Same wildcard wrapping for folders; the root entry is always listed first, so selecting
        /// index 0 afterwards opens the root folder's own files rather than the first match.
        /// </summary>
        private void btnSearchFolder_Click(object sender, EventArgs e) {
            strSearchFolder = "*" + Microsoft.VisualBasic.Interaction.InputBox("Type what you want to search for.", "Search") + "*";
            if (strSearchFolder.Length > 0) {
                SearchFolder = true;
                GetFolders();
                if (cboxFolders.Items.Count >= 1) {
                    cboxFolders.SelectedIndex = 0;
                }
            } else {
                SearchFolder = false;
                GetFolders();
                if (cboxFolders.Items.Count >= 1) {
                    cboxFolders.SelectedIndex = 0;
                }
            }
        }
        #endregion
    }
}
