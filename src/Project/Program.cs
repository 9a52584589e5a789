/*
 * Keeps a single player window. Each launch first tries to send its command-line arguments, one
 * per line, to a process already listening on the named pipe, and then exits. Only when nobody
 * accepts the connection within 500 ms does it open frmPlayer itself with the same arguments.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Windows.Forms;

namespace Media_Player
{
    static class Program
    {
        /// <summary>
        /// The text form of this Guid is the pipe name, so every launch of the program connects to
        /// the same pipe.
        /// </summary>
        public static Guid MX = new Guid("5b0e3c1e-6a57-4c55-9d2f-7a1c0e4d2b61");

        [STAThread]
        static void Main(string[] args) {
            #region Hand the File to the Running Player ;
            try {
                using (var client = new NamedPipeClientStream(".", MX.ToString(), PipeDirection.Out)) {
                    client.Connect(500);
                    using (var sw = new StreamWriter(client)) {
                        foreach (string arg in args) {
                            sw.WriteLine(arg);
                        }
                    }
                }
                // The arguments have gone to the running player, so this launch ends without
                // showing a window.
                return;
            } catch (TimeoutException) {
                //no player runs yet
            }
            #endregion

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPlayer(args));
        }
    }
}
