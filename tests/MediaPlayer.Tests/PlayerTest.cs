/*
 * Drives the real player window from xUnit tests that all run on one shared STA thread: Run posts
 * each test body to that thread's queue and blocks until it ends, rethrowing any failure on the
 * caller. Each test instance builds its own temp media folder and clears the library file, saved
 * settings and the player's static sort state. A test calls Library to seed settings, then Start
 * opens the form. While Pump, Until or a modal loop keeps messages flowing, a 50 ms timer answers
 * dialogs from Answers in order and records message boxes in Messages. Dispose closes the form,
 * releases its pipe server and removes the files.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using Media_Player;
using Media_Player.Properties;
using Xunit;

/// <summary>
/// Runs the real frmPlayer on one UI thread, from clean settings and a media folder of short WAV files:
/// root.wav, Rock (track1, track2, track10 and notes.txt) and Jazz (a.wav).
/// Modal dialogs are answered from a timer; message boxes, and dialogs no answer was queued for, are closed and their texts kept in Messages.
/// </summary>
public abstract class PlayerTest : IDisposable
{
    /// <summary>
    /// Built once per process and shared by every test class, so test bodies run one at a time on
    /// the same thread even when classes run in parallel.
    /// </summary>
    private static readonly BlockingCollection<Action> UiQueue = StartUiThread();

    /// <summary>
    /// A fresh folder per test instance, so tests never see each other's files; Dispose deletes it.
    /// </summary>
    protected readonly string Media = Path.Combine(Path.GetTempPath(), "MediaPlayerTest-" + Guid.NewGuid().ToString("N"));
    protected readonly List<string> Messages = new List<string>();
    /// <summary>
    /// Consumed first in, first out, one answer per modal dialog, so answers must be queued in the
    /// order the dialogs appear and before the call that shows them.
    /// </summary>
    protected readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
    /// <summary>
    /// Modal forms already given an answer; the timer ticks every 50 ms while a dialog stays open,
    /// and without this set each tick would spend another queued answer on the same dialog.
    /// </summary>
    private readonly HashSet<Form> answered = new HashSet<Form>();
    protected frmPlayer Form;
    private System.Windows.Forms.Timer answerTimer;

    protected static string LibrariesFile => Path.Combine(Application.StartupPath, "Libraries.txt");

    /// <summary>The settings files the test host saved (Mono keeps them under the local application data folder).</summary>
    protected static IEnumerable<string> SavedSettings => Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories).Where(f => f.Contains("testhost"));

    protected PlayerTest() {
        // Lengths differ on purpose: track2 (0.8 s) is larger than track10 (0.6 s), which is
        // larger than track1 (0.4 s), and the size sort tests rely on this.
        Wav("root.wav", 0.4);
        Wav("Rock/track1.wav", 0.4);
        Wav("Rock/track2.wav", 0.8);
        Wav("Rock/track10.wav", 0.6);
        // A non-media file in Rock, which the file list must leave out.
        File.WriteAllText(Path.Combine(Media, "Rock", "notes.txt"), "not media");
        Wav("Jazz/a.wav", 0.4);
        // Deleted here and in Dispose so every test starts with no saved libraries.
        File.Delete(LibrariesFile);
        Run(() => {
            // Removing the saved user settings and reloading leaves Settings.Default at its
            // defaults; frmPlayer's static sort fields outlive any one form, so they are reset
            // too, or one test's sort would carry into the next.
            foreach (string saved in SavedSettings) {
                File.Delete(saved);
            }
            Settings.Default.Reload();
            frmPlayer.SortBy = Settings.Default.SortBy;
            frmPlayer.SortCancelled = false;
        });
    }

    protected string Rock => Path.Combine(Media, "Rock");

    /// <summary>Writes a silent 8 kHz mono WAV of the given length.</summary>
    protected void Wav(string name, double seconds) {
        string path = Path.Combine(Media, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // 8000 samples a second at 2 bytes each: 0.4 s gives 3200 samples, so 6400 data bytes.
        int bytes = (int)(8000 * seconds) * 2;
        using (var w = new BinaryWriter(File.Create(path))) {
            // The RIFF size counts the 36 header bytes after it plus the data, so 6436 for 0.4 s.
            w.Write("RIFF".ToCharArray()); w.Write(36 + bytes); w.Write("WAVEfmt ".ToCharArray());
            // The fmt chunk: 16 bytes long, PCM (1), one channel, 8000 Hz, 16000 bytes a second,
            // 2-byte blocks, 16 bits a sample.
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
            w.Write("data".ToCharArray()); w.Write(bytes); w.Write(new byte[bytes]);
        }
    }

    /// <summary>A library saved in Libraries.txt and chosen in the settings, as a start before left them.</summary>
    protected void Library(string folder = "", string file = "", string name = "Music", string root = null) {
        // Writes one line, the name and root joined by a comma. Settings are only set in memory,
        // so this must come before Start, which reads them.
        File.WriteAllLines(LibrariesFile, new[] { name + "," + (root ?? Media) });
        Settings.Default.SelectedLibrary = name;
        Settings.Default.dirRootFolder = root ?? Media;
        Settings.Default.SelectedFolder = folder;
        Settings.Default.SelectedFile = file;
    }

    /// <summary>Starts the player as Program.Main does, and lets it load.</summary>
    protected void Start(params string[] args) {
        // A test may start twice, so the earlier window is closed and its pipe server released
        // first.
        Stop();
        if (answerTimer == null) {
            // Created once per test. A Forms timer ticks only while this thread pumps messages, in
            // Pump, in Until or in a modal dialog's own loop, and that is how dialogs shown during
            // load get answered.
            answerTimer = new System.Windows.Forms.Timer { Interval = 50 };
            answerTimer.Tick += AnswerDialogs;
            answerTimer.Start();
        }
        Form = new frmPlayer(args);
        Form.Show();
        // Gives the load, and any dialogs it raised, time to finish.
        Pump(300);
    }

    private void AnswerDialogs(object sender, EventArgs e) {
        // Hidden forms are forgotten, so a dialog instance shown again can take a new answer.
        answered.RemoveWhere(f => f.Visible == false);
        // Copied to a list because closing a form changes OpenForms during the loop.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
            if (f.Visible == false || f is frmPlayer) {
                continue;
            }
            // Forms with a private msgbox_text field count as message boxes: their text is
            // recorded and they are closed without using an answer.
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null) {
                Messages.Add((string)text.GetValue(f));
                f.Close();
            } else if (f.Modal == true && answered.Add(f) == true) {
                if (Answers.Count > 0) {
                    Answers.Dequeue()(f);
                } else {
                    // With no answer queued, the title is recorded and the form closed, so the
                    // test goes on rather than waiting in the modal loop.
                    Messages.Add("unanswered: " + f.Text);
                    f.Close();
                }
            }
        }
    }

    /// <summary>Answers the folder browser with a folder, as a user who picks it and clicks OK.</summary>
    protected void AnswerFolder(string path) {
        Answers.Enqueue(f => {
            Find<FolderBrowserDialog>("fbdRootFolder").SelectedPath = path;
            All(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
        });
    }

    /// <summary>Answers an input box (or the sort dialog's list) with a text, then clicks OK.</summary>
    protected void AnswerText(string text) {
        Answers.Enqueue(f => {
            // The first text box or combo box found depth first gets the text.
            Control input = All(f).First(c => c is TextBox || c is ComboBox);
            if (input is ComboBox box) {
                box.SelectedItem = text;
            } else {
                input.Text = text;
            }
            ((Button)f.AcceptButton).PerformClick();
        });
    }

    protected void AnswerCancel() {
        Answers.Enqueue(f => ((Button)f.CancelButton).PerformClick());
    }

    /// <summary>
    /// Walks all nested controls depth first, each parent before its children.
    /// </summary>
    private static IEnumerable<Control> All(Control parent) {
        foreach (Control c in parent.Controls) {
            yield return c;
            foreach (Control child in All(c)) {
                yield return child;
            }
        }
    }

    protected T Find<T>(string name) where T : Component {
        // Controls.Find searches nested controls by Name. Menu items, dialogs and workers are not
        // controls, so the fallback reads frmPlayer's private field of that name, and a name that
        // matches neither throws.
        Control[] found = Form.Controls.Find(name, true);
        if (found.Length > 0) {
            return (T)(object)found[0];
        }
        return (T)typeof(frmPlayer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
    }

    protected void Click(string name) {
        // Anything that is not a tool strip item is cast to Button, so passing a check box name
        // here throws.
        Component c = Find<Component>(name);
        if (c is ToolStripItem item) {
            item.PerformClick();
        } else {
            ((Button)c).PerformClick();
        }
        Pump(100);
    }

    protected AxWindowsMediaPlayer Player => Find<AxWindowsMediaPlayer>("Player");
    protected ComboBox Libraries => Find<ComboBox>("cboxLibraries");
    protected ComboBox Folders => Find<ComboBox>("cboxFolders");
    protected ComboBox Files => Find<ComboBox>("cboxFiles");
    protected CheckBox Check(string name) => Find<CheckBox>(name);

    protected static List<string> Items(ComboBox box) => box.Items.Cast<object>().Select(o => o.ToString()).ToList();

    /// <summary>
    /// Backslashes become slashes so GetFileName finds the name on Mono, where the player's own
    /// paths use backslashes.
    /// </summary>
    protected string PlayerFile => Path.GetFileName(Player.URL.Replace('\\', '/'));

    protected void Choose(ComboBox box, string item) {
        box.SelectedItem = item;
        Pump(100);
    }

    /// <summary>Chooses a folder and a file in it, and takes the start's pause off (Loading) so it plays.</summary>
    protected void Play(string folder, string file) {
        Choose(Folders, folder);
        Choose(Files, file);
        // A chosen file loads paused, so this waits for the pause before Play/Pause resumes it.
        Until(() => Player.playState == WMPLib.WMPPlayState.wmppsPaused);
        Click("btnPlayPause");
    }

    /// <summary>Runs a form's event handler that no control here can raise (a trackbar's scroll, the tray icon's double click, a key press).</summary>
    protected void Handler(string name, object sender, EventArgs e) {
        // Invoked by reflection, so an exception inside the handler arrives wrapped in a
        // TargetInvocationException.
        typeof(frmPlayer).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new[] { sender, e });
        Pump(50);
    }

    /// <summary>Runs the handler that a key press on the player runs.</summary>
    protected void Key(Keys key) {
        Handler("Player_PreviewKeyDown", Player, new PreviewKeyDownEventArgs(key));
    }

    /// <summary>Lets the UI thread handle its messages and timers until the condition holds or the time is up.</summary>
    private static void PumpUntil(Func<bool> condition, int milliseconds) {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        // The condition is checked before each pass; DoEvents runs pending messages and timer
        // ticks, and the short sleep keeps the loop from spinning.
        while (condition() == false && DateTime.Now < end) {
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    protected static void Pump(int milliseconds) {
        // A condition that never holds makes it pump for the whole time.
        PumpUntil(() => false, milliseconds);
    }

    protected static void Until(Func<bool> condition, string what = "condition", int milliseconds = 5000) {
        PumpUntil(condition, milliseconds);
        // The condition is checked once more after the deadline, so one reached on the last pass
        // still passes.
        Assert.True(condition(), what + " not reached");
    }

    /// <summary>Runs a test's body on the UI thread.</summary>
    protected static void Run(Action body) {
        Exception error = null;
        using (var done = new ManualResetEventSlim()) {
            // The exception is caught on the UI thread and kept, because throwing there would end
            // the thread that every later test needs.
            UiQueue.Add(() => {
                try {
                    body();
                } catch (Exception e) {
                    error = e;
                } finally {
                    done.Set();
                }
            });
            // Blocks the test thread until the body has run.
            done.Wait();
        }
        if (error != null) {
            // Rethrown on the test thread with its original stack trace kept.
            ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    private static BlockingCollection<Action> StartUiThread() {
        var queue = new BlockingCollection<Action>();
        var thread = new Thread(() => {
            // Exceptions from event handlers run during DoEvents propagate into the running body,
            // so Run reports them as test failures.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            foreach (Action action in queue.GetConsumingEnumerable()) {
                action();
            }
        });
        // A background thread, so the test host can exit while it waits on the queue.
        thread.IsBackground = true;
        // STA, which the media player's ActiveX control and the Forms dialogs need.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return queue;
    }

    /// <summary>Closes the window and ends its pipe server, which would otherwise wait for ever.</summary>
    private void Stop() {
        if (Form == null) {
            return;
        }
        // CreateDelegate builds a delegate equal to the one the form attached (same target and
        // method), so -= removes it. A worker that finishes after the form is gone then runs none
        // of the form's code.
        Form.sysWorker.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), Form, "sysWorker_RunWorkerCompleted");
        if (Form.IsDisposed == false) {
            Form.Close();
        }
        Form.Dispose();
        // Connecting to the pipe named from Program.MX ends the server's wait for a client, so its
        // worker can finish. A timeout means no server was waiting.
        using (var client = new NamedPipeClientStream(".", Program.MX.ToString(), PipeDirection.Out)) {
            try {
                client.Connect(500);
            } catch (TimeoutException) {
                //the server had ended already
            }
        }
        // Lets the worker's completion be processed.
        Pump(50);
    }

    public void Dispose() {
        // Stop and the timer's disposal touch the form, so they run on the UI thread.
        Run(() => {
            Stop();
            answerTimer?.Dispose();
        });
        File.Delete(LibrariesFile);
        Directory.Delete(Media, true);
    }
}
