/*
 * A second instance is simulated by holding the mutex named Program.MutexId while calling Main.
 * Main must then show a "running" message box in either language and open no MainForm.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EvneRia.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ASecondStartOnlySaysThatTheProgramIsRunning()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                using (Mutex running = new Mutex(true, Program.MutexId))
                {
                    // Main is private and static, so it is invoked through reflection.
                    typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    Assert.Contains(ui.Titles, t => t == "Application Running" || t == "应用程序运行");
                    Assert.Empty(Application.OpenForms.OfType<MainForm>());
                }
            });
        }
    }
}
