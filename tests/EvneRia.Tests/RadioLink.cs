using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using RadioStandIn;

namespace EvneRia.Tests
{
    /// <summary>
    /// A pty pair made by socat, with the radio stand-in serving one end from a memory image that
    /// the test makes; the program is pointed at the other end.
    /// </summary>
    internal class RadioLink : IDisposable
    {
        public readonly string ProgramEnd, RadioEnd, ImagePath;
        private readonly string folder;
        private readonly Process socat;
        private readonly Radio radio;

        public RadioLink(byte[] image, bool withRadio = true)
        {
            folder = Path.Combine(Path.GetTempPath(), "lt778-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            ProgramEnd = Path.Combine(folder, "program");
            RadioEnd = Path.Combine(folder, "radio");
            ImagePath = Path.Combine(folder, "radio.img");
            File.WriteAllBytes(ImagePath, image);
            // socat tells when both ends are ready: "starting data transfer loop".
            socat = Process.Start(new ProcessStartInfo("socat", "-d -d pty,rawer,link=" + RadioEnd + " pty,rawer,link=" + ProgramEnd) { UseShellExecute = false, RedirectStandardError = true });
            Task<bool> ready = Task.Run(() =>
            {
                string line;
                while ((line = socat.StandardError.ReadLine()) != null && !line.Contains("starting data transfer loop"))
                {
                }
                return line != null;
            });
            if (!ready.Wait(10000) || !ready.Result)
            {
                throw new TimeoutException("socat made no pty pair");
            }
            if (withRadio)
            {
                // Started off the UI thread, so that the stand-in answers from its own reader thread.
                radio = new Radio(RadioEnd, ImagePath);
                Task.Run(() => radio.Start()).Wait();
            }
        }

        public byte[] Image
        {
            get { return File.ReadAllBytes(ImagePath); }
        }

        public static byte[] BlankImage()
        {
            return Enumerable.Repeat((byte)0xFF, Radio.BlockCount * 16).ToArray();
        }

        public static void SetBlock(byte[] image, int block, params byte[] data)
        {
            Array.Copy(data, 0, image, block * 16, data.Length);
        }

        public static byte[] Block(byte[] image, int block)
        {
            return image.Skip(block * 16).Take(16).ToArray();
        }

        /// <summary>
        /// Opens the comm dialog from the main window, presses its Read or Write button and waits
        /// for the message that ends the operation; then leaves the dialog with Exit.
        /// </summary>
        public static string Transfer(MainForm main, Ui ui, bool read)
        {
            (read ? main.btnRead : main.btnWrite).PerformClick();
            spComForm com = Ui.ComForm();
            Ui.PumpUntil(() => com.Visible);
            int before = ui.Messages.Count;
            (read ? com.btnCpsRead : com.btnCpsWrite).PerformClick();
            Ui.PumpUntil(() => ui.Messages.Count > before && spComForm.CpsStep == 0);
            com.Controls.OfType<Button>().Single(b => b.Text == spComForm.CpsCancel_ChEn[MainForm.LanguageNum, 0]).PerformClick();
            Ui.PumpUntil(() => Ui.ComForm() == null);
            return ui.Messages.Last();
        }

        public void Dispose()
        {
            if (radio != null)
            {
                radio.Stop();
            }
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(folder, true);
        }
    }
}
