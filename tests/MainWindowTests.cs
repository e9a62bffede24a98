/*
 * Checks that starting the app opens a MainWindow and that thread exceptions raised afterward land
 * in Errorlog.txt, one message per line.
 */
namespace PSTConverterWizard
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class MainWindowTests
    {
        [Fact]
        public void MainOpensWindowThatLogsErrors()
        {
            string log = Path.Combine(Application.StartupPath, "Errorlog.txt");
            // Deleting any earlier log limits the final comparison to this run's messages.
            File.Delete(log);
            Form open = null;
            // Idle fires while a message loop runs, so this grabs and closes the form Main shows.
            Application.Idle += (sender, e) =>
            {
                open = Application.OpenForms[0];
                open.Close();
            };
            MainWindow.Main();
            Application.OnThreadException(new Exception("first"));
            Application.OnThreadException(new Exception("second"));
            Assert.IsType<MainWindow>(open);
            Assert.Equal(new[] { "first", "second" }, File.ReadAllLines(log));
        }
    }
}
