/*
 * These tests check that MainForm builds a default settings file on first start, saves and reloads
 * the chosen port and language, and opens the comm dialog from Read and Write. The tests share
 * MainForm's static port and language fields and the settings file on disk, so each test first
 * deletes the file and some also reset the statics. Ui.Run runs each body on the single UI thread,
 * and the Ui instance answers dialogs and closes every open form when disposed.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvneRia.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartMakesTheDefaultSettingsFileAndReadsIt()
        {
            // With no file present, the form has to create the default one. The statics are set to
            // non-default values so the asserts show they were read from that file.
            File.Delete(MainForm.IniFileName);
            MainForm.sp1PortName = null;
            MainForm.LanguageNum = 1;
            Ui.Run(() =>
            {
                using (new Ui())
                using (MainForm main = new MainForm())
                {
                    // The file holds three CR-separated lines: the port, 9600 and the language
                    // name.
                    Assert.Equal("COM5\r9600\rChinese\r", File.ReadAllText(MainForm.IniFileName));
                    Assert.Equal("COM5", MainForm.sp1PortName);
                    Assert.Equal(0, MainForm.LanguageNum);
                    Assert.Equal("读频", main.btnRead.Text);
                }
            });
        }

        [Fact]
        public void ChosenPortAndLanguageAreUsedSavedAndReadBackAtTheNextStart()
        {
            File.Delete(MainForm.IniFileName);
            Ui.Run(() =>
            {
                using (new Ui())
                {
                    using (MainForm main = new MainForm())
                    {
                        // Setting the port text updates the static port field at once, and
                        // selecting index 1 switches the captions to English.
                        main.cmbPort.Text = "/dev/ttyUSB0";
                        main.cmbLanguage.SelectedIndex = 1;
                        Assert.Equal("/dev/ttyUSB0", MainForm.sp1PortName);
                        Assert.Equal("Write", main.btnWrite.Text);
                    }
                    // The file is checked only after the form is disposed, where the choices must
                    // already have been saved.
                    Assert.Equal("/dev/ttyUSB0\r9600\rEnglish\r", File.ReadAllText(MainForm.IniFileName));

                    // The statics are cleared so the second form can take its values only from the
                    // saved file.
                    MainForm.sp1PortName = null;
                    MainForm.LanguageNum = 0;
                    using (MainForm main = new MainForm())
                    {
                        Assert.Equal("/dev/ttyUSB0", MainForm.sp1PortName);
                        Assert.Equal(1, MainForm.LanguageNum);
                        Assert.Equal("Read", main.btnRead.Text);
                    }
                }
            });
            // The file is removed so the next test starts from the defaults.
            File.Delete(MainForm.IniFileName);
        }

        [Fact]
        public void ReadAndWriteOpenTheCommDialogWithTheirOwnButtonAndExitClosesIt()
        {
            File.Delete(MainForm.IniFileName);
            Ui.Run(() =>
            {
                using (new Ui())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    main.btnRead.PerformClick();
                    // ComForm returns the single open spComForm, or null when none is open.
                    spComForm com = Ui.ComForm();
                    Ui.PumpUntil(() => com.Visible);
                    Assert.True(com.btnCpsRead.Visible);
                    Assert.False(com.btnCpsWrite.Visible);
                    Assert.Equal("读频", com.btnCpsRead.Text);

                    // While the dialog is open, a second Read opens no other one.
                    main.btnRead.PerformClick();
                    Assert.Single(Application.OpenForms.OfType<spComForm>());

                    // Exit is found by its Chinese caption, because the default file selects
                    // language 0.
                    com.Controls.OfType<Button>().Single(b => b.Text == "退出").PerformClick();
                    Ui.PumpUntil(() => Ui.ComForm() == null);
                    // Closing the dialog puts SpFormTop back to 0.
                    Assert.Equal(0, MainForm.SpFormTop);

                    main.btnWrite.PerformClick();
                    com = Ui.ComForm();
                    Ui.PumpUntil(() => com.Visible);
                    Assert.True(com.btnCpsWrite.Visible);
                    Assert.False(com.btnCpsRead.Visible);
                    Assert.Equal("写频", com.btnCpsWrite.Text);
                }
            });
        }
    }
}
