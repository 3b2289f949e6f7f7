/*
 * Tests reading and writing a radio through the Program menu, with the port combo's text set to a
 * temporary file that holds a 0x400-byte radio memory. Radio builds that file and Port points the
 * main window at it. Reading and writing finish outside the test's call and report through message
 * boxes, so Dialogs answers those boxes and the password window on a timer while WaitFor pumps the
 * message loop. Each test then compares the file, the shared image and the messages shown.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Q1;
using Xunit;

namespace Q1.Tests
{
    /// <summary>
    /// Reading and writing through the main window's Program menu, against radio files of the
    /// stand-in port in stubs/.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// A radio memory: channel 1 at 145.125 MHz with the scan bit set, no password, and a
        /// pattern everywhere else.
        /// </summary>
        static string Radio(string password)
        {
            // (i * 7) wraps modulo 256, so most bytes differ from the zeroed image Start leaves.
            byte[] memory = Enumerable.Range(0, 0x400).Select(i => (byte)(i * 7)).ToArray();
            // Channel index 0's record at 16 uses the same layout the channel dialog writes for
            // 145.125 MHz.
            new byte[] { 0x00, 0x25, 0x51, 0x14, 0x00, 0x25, 0x51, 0x14, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x30, 0xFF, 0xF7 }.CopyTo(memory, 16);
            memory[0x1F0] |= 1;
            // The password takes six bytes at 752 (0x2F0), padded with 0xFF.
            for (int i = 0; i < 6; i++)
                memory[752 + i] = i < password.Length ? (byte)password[i] : (byte)0xFF;
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, memory);
            return path;
        }

        static void Port(FormMain main, string path)
        {
            // The port box is a menu strip item, so it is found like a menu item.
            Ui.Item(main, "cmbPort").Text = path;
        }

        [Fact]
        public void ReadFillsTheImageAndTheOpenDialog()
        {
            string radio = Radio("");
            using (FormMain main = Ui.Start())
            using (Dialogs dialogs = new Dialogs())
            {
                FormChannelEdit channel = Ui.Open<FormChannelEdit>(main, "mnuChannelEdit");
                Port(main, radio);
                Ui.Click(main, "mnuRead");
                // The read ends with a message box, which is the signal to stop waiting.
                Ui.WaitFor(() => dialogs.Shown.Count > 0);

                Assert.Equal(new[] { "Read complete!" }, dialogs.Shown);
                Assert.Equal(File.ReadAllBytes(radio), ShareData.DataList);
                Assert.Equal("145,12500", Ui.Find<TextBox>(channel, "txtRxFreq").Text);
                // The progress bar ends full once the read is done.
                Assert.Equal(100, ((ToolStripProgressBar)Ui.Find<StatusStrip>(main, "statusMain").Items["prgProgram"]).Value);
            }
        }

        [Fact]
        public void WriteStoresTheImageAndTheNewPassword()
        {
            string radio = Radio("");
            byte[] before = File.ReadAllBytes(radio);
            using (FormMain main = Ui.Start())
            using (Dialogs dialogs = new Dialogs())
            {
                for (int i = 0; i < 0x400; i++)
                    ShareData.DataList[i] = (byte)(255 - i);
                // These bytes are set to 0 here, while the band test below sets byte 5 to 1 and
                // gets the band question instead.
                ShareData.DataList[5] = 0;
                ShareData.DataList[0x305] = 0;
                // The handler runs once the password window is visible and submits a new password.
                dialogs.Password = form =>
                {
                    Ui.Find<CheckBox>(form, "chkNewPassword").Checked = true;
                    Ui.Find<TextBox>(form, "txtNewPassword").Text = "4321";
                    Ui.Find<Button>(form, "btnOK").PerformClick();
                };
                Ui.Click(main, "mnuPassword");
                Port(main, radio);
                Ui.Click(main, "mnuWrite");
                Ui.WaitFor(() => dialogs.Shown.Count > 0);

                byte[] after = File.ReadAllBytes(radio);
                Assert.Equal(new[] { "Write complete!" }, dialogs.Shown);
                // The first 752 bytes come from the image.
                Assert.Equal(ShareData.DataList.Take(752), after.Take(752));
                // The new password replaces the six bytes at 752, padded with 0xFF.
                Assert.Equal(new byte[] { (byte)'4', (byte)'3', (byte)'2', (byte)'1', 0xFF, 0xFF }, after.Skip(752).Take(6));
                // Bytes from 768 on keep the file's pattern, so the write does not reach them.
                Assert.Equal(before.Skip(768), after.Skip(768));
            }
        }

        [Fact]
        public void WrongPasswordIsReportedAndNothingRead()
        {
            string radio = Radio("1234");
            using (FormMain main = Ui.Start())
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.Password = form =>
                {
                    // 9999 does not match the radio's 1234.
                    Ui.Find<TextBox>(form, "txtPassword").Text = "9999";
                    Ui.Find<Button>(form, "btnOK").PerformClick();
                };
                Ui.Click(main, "mnuPassword");
                Port(main, radio);
                Ui.Click(main, "mnuRead");
                Ui.WaitFor(() => dialogs.Shown.Count > 0);

                Assert.Equal(new[] { "Password Failure!" }, dialogs.Shown);
                // A failed password leaves the image all zeros.
                Assert.All(ShareData.DataList, b => Assert.Equal(0, b));
            }
        }

        [Fact]
        public void MissingPortIsReportedThenTheFailure()
        {
            using (FormMain main = Ui.Start())
            using (Dialogs dialogs = new Dialogs())
            {
                // No file exists at this path, so two messages are expected: the port prompt and
                // then the failure naming the path.
                Port(main, Path.Combine(Path.GetTempPath(), "no-such-radio"));
                Ui.Click(main, "mnuRead");
                Ui.WaitFor(() => dialogs.Shown.Count > 1);

                Assert.Equal("Please reselect the port!", dialogs.Shown[0]);
                Assert.Contains("no-such-radio", dialogs.Shown[1]);
            }
        }

        [Fact]
        public void OtherBandAnsweredNoLeavesTheRadioUntouched()
        {
            string radio = Radio("");
            byte[] before = File.ReadAllBytes(radio);
            using (FormMain main = Ui.Start())
            using (Dialogs dialogs = new Dialogs())
            {
                ShareData.DataList[5] = 1;
                ShareData.DataList[0x305] = 0;
                // Answers are taken in order by yes/no boxes only; a third message follows the two
                // questions.
                dialogs.Answers.Enqueue(DialogResult.No);   // overwrite?
                dialogs.Answers.Enqueue(DialogResult.No);   // retry?
                Port(main, radio);
                Ui.Click(main, "mnuWrite");
                Ui.WaitFor(() => dialogs.Shown.Count > 2);

                Assert.Equal("Frequency band is different,Overwrite?", dialogs.Shown[0]);
                // After both answers are No, the file is byte for byte as it was.
                Assert.Equal(before, File.ReadAllBytes(radio));
            }
        }
    }
}
