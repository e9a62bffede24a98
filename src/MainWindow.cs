/*
 * Starts a Windows Forms app whose window appends the message of each unhandled UI-thread
 * exception to Errorlog.txt in the startup folder.
 */
namespace PSTConverterWizard
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    public partial class MainWindow : Form
    {
        private string c133cc54bfb02f9580bdeb2239e30c6af = Application.StartupPath;

        public MainWindow()
        {
            // Only the message text is logged, not the stack trace.
            Application.ThreadException += (sender, e) => this.AddLoggingData(e.Exception.Message);
        }

        [STAThread]
        public static void Main()
        {
            Application.Run(new MainWindow());
        }

        private void AddLoggingData(string error)
        {
            // Any exception raised while logging is caught and discarded.
            try
            {
                StreamWriter writer;
                FileStream stream = null;
                string path = this.c133cc54bfb02f9580bdeb2239e30c6af + "\\" + "Errorlog.txt";
                FileInfo info = new FileInfo(path);
                // First write creates the file; later writes append to it.
                if (!info.Exists)
                {
                    stream = info.Create();
                }
                else
                {
                    stream = new FileStream(path, FileMode.Append);
                }
                writer = new StreamWriter(stream);
                writer.WriteLine(error);
                // Closing the writer flushes it and also closes the stream.
                writer.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
