/*
 * Tests the main window and its three MDI editing dialogs by driving menus and named controls
 * through Ui, then checking the shared byte image ShareData.DataList. Each test starts from a
 * fresh English main window over a zeroed 0x400-byte image, plants raw bytes or changes a control,
 * and reads back either the bytes or the control texts. A control change is expected to reach the
 * image at once, with no save step. A language switch is expected to retext every open dialog
 * while keeping selections by index.
 */
using System.Windows.Forms;
using Q1;
using Xunit;

namespace Q1.Tests
{
    /// <summary>
    /// The main window and the three dialogs that edit the memory image.
    /// </summary>
    public class DialogTests
    {
        // Main settings start at 0x200; a channel's 16-byte record at 16 + channel * 16; the scan
        // bitmap at 0x1F0.
        const int MainSet = 0x200;
        /// <summary>
        /// Each channel has one bit here, 1 &lt;&lt; channel index in the first byte, so channel
        /// index 2 is 0x04.
        /// </summary>
        const int ScanList = 0x1F0;

        [Fact]
        public void MainWindowStartsAsMdiContainerWithItsMenus()
        {
            using (FormMain main = Ui.Start())
            {
                Assert.True(main.IsMdiContainer);
                Assert.Equal("Programming Software", main.Text);
                Assert.Equal("&Edit", Ui.Item(main, "mnuEdit").Text);
                Assert.Equal("&Setting", Ui.Item(main, "mnuSetting").Text);
            }
        }

        [Fact]
        public void FunctionSetupReplacesOutOfRangeBytesAndWritesChanges()
        {
            using (FormMain main = Ui.Start())
            {
                // 41 is beyond the last TOT index and 3 is past the last voice prompt index.
                ShareData.DataList[MainSet + 32] = 41;   // TOT past 600 s
                ShareData.DataList[MainSet + 31] = 3;    // no such voice prompt
                FormFunction form = Ui.Open<FormFunction>(main, "mnuFunction");
                // Opening the dialog writes the replacement into the image, not only into the
                // combo: TOT falls back to index 12 and the voice prompt to 1.
                Assert.Equal(12, ShareData.DataList[MainSet + 32]);
                Assert.Equal(12, Ui.Find<ComboBox>(form, "cmbTOT").SelectedIndex);
                Assert.Equal(1, ShareData.DataList[MainSet + 31]);

                Ui.Find<ComboBox>(form, "cmbSQ").SelectedIndex = 7;
                Ui.Find<CheckBox>(form, "chkVox").Checked = true;
                // SQ index 7 lands at offset 36 and the VOX check box at offset 41 as 1, without
                // any save step.
                Assert.Equal(7, ShareData.DataList[MainSet + 36]);
                Assert.Equal(1, ShareData.DataList[MainSet + 41]);
                // Turning VOX on enables its level combo.
                Assert.True(Ui.Find<ComboBox>(form, "cmbVoxLevel").Enabled);
            }
        }

        [Fact]
        public void KeySettingWritesCodesAndReplacesUnknownOnes()
        {
            using (FormMain main = Ui.Start())
            {
                // 0x33 is no known key code and is replaced, while 0x09 at PF2 is kept and shown
                // as VOX.
                ShareData.DataList[MainSet + 13] = 0x33;
                ShareData.DataList[MainSet + 14] = 0x09;
                FormKey form = Ui.Open<FormKey>(main, "mnuKey");
                Assert.Equal(0xFF, ShareData.DataList[MainSet + 13]);
                Assert.Equal("VOX", Ui.Find<ComboBox>(form, "cmbPF2").Text);

                Ui.Find<ComboBox>(form, "cmbPF1").SelectedIndex = 3;
                // List index 3 maps to code 0x08, so the stored byte is a key code, not the index.
                Assert.Equal(0x08, ShareData.DataList[MainSet + 13]);
            }
        }

        [Fact]
        public void ChannelEditStoresFrequencyTonesAndClearsTheChannel()
        {
            using (FormMain main = Ui.Start())
            {
                FormChannelEdit form = Ui.Open<FormChannelEdit>(main, "mnuChannelEdit");
                Ui.Find<ComboBox>(form, "cmbChannel").SelectedIndex = 2;
                // Channel index 2 starts at 16 + 32 = 48.
                int record = 16 + 2 * 16;

                // English uses ',' as the decimal separator.
                Ui.Enter(Ui.Find<TextBox>(form, "txtRxFreq"), "145,125");
                // 145.125 MHz is 14512500 in 10 Hz steps, stored as BCD low byte first (00 25 51
                // 14). TX copies RX, both tones are 0xFF (none), and byte 13 is 0x30, whose (0x30
                // >> 5) & 3 is 1, the power field shown as High.
                Assert.Equal(new byte[] { 0x00, 0x25, 0x51, 0x14, 0x00, 0x25, 0x51, 0x14, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x30 },
                    Ui.Bytes(record, 14));
                // Entering a frequency also puts the channel in the scan list.
                Assert.Equal(0x04, ShareData.DataList[ScanList] & 0x04);
                Assert.Equal("High", Ui.Find<ComboBox>(form, "cmbTxPower").Text);

                Ui.Enter(Ui.Find<ComboBox>(form, "cmbDecode"), "D754N");
                Ui.Enter(Ui.Find<ComboBox>(form, "cmbEncode"), "88,5");
                // Decode 0x21EC is 0x2000 plus 0x1EC, and 0x1EC (492) is octal 754; encode 0x0375
                // is 885, i.e. 88.5 Hz in tenths, low byte first.
                Assert.Equal(new byte[] { 0xEC, 0x21, 0x75, 0x03 }, Ui.Bytes(record + 8, 4));
                // Reloading the controls from the image proves both tones read back as they were
                // entered.
                form.LoadConfig();
                Assert.Equal("D754N", Ui.Find<ComboBox>(form, "cmbDecode").Text);
                Assert.Equal("88,5", Ui.Find<ComboBox>(form, "cmbEncode").Text);

                // An empty frequency erases the whole 16-byte record to 0xFF and drops the
                // channel's scan bit.
                Ui.Enter(Ui.Find<TextBox>(form, "txtRxFreq"), "");
                Assert.All(Ui.Bytes(record, 16), b => Assert.Equal(0xFF, b));
                Assert.Equal(0, ShareData.DataList[ScanList] & 0x04);
            }
        }

        [Fact]
        public void LanguageSwitchRetextsOpenWindowsAndKeepsSelections()
        {
            using (FormMain main = Ui.Start())
            {
                FormFunction function = Ui.Open<FormFunction>(main, "mnuFunction");
                FormKey key = Ui.Open<FormKey>(main, "mnuKey");
                FormChannelEdit channel = Ui.Open<FormChannelEdit>(main, "mnuChannelEdit");
                Ui.Find<ComboBox>(function, "cmbTOT").SelectedIndex = 5;
                Ui.Find<ComboBox>(key, "cmbPF1").SelectedIndex = 2;
                Ui.Enter(Ui.Find<TextBox>(channel, "txtRxFreq"), "145,125");
                Ui.Find<ComboBox>(channel, "cmbTxPower").SelectedIndex = 0;

                // The Chinese texts use '.' as the decimal separator.
                Ui.Click(main, "mnuChinese");
                Assert.Equal("编程软件", main.Text);
                Assert.True(((ToolStripMenuItem)Ui.Item(main, "mnuChinese")).Checked);
                Assert.Equal("功能设定", function.Text);
                Assert.Equal(5, Ui.Find<ComboBox>(function, "cmbTOT").SelectedIndex);
                Assert.Equal("中文", Ui.Find<ComboBox>(function, "cmbVoice").Items[1]);
                Assert.Equal("扫描", Ui.Find<ComboBox>(key, "cmbPF1").Text);
                // The frequency text is rebuilt from the image with five decimals and the new
                // separator.
                Assert.Equal("145.12500", Ui.Find<TextBox>(channel, "txtRxFreq").Text);
                // TX power keeps index 0, which reads 低 in Chinese.
                Assert.Equal("低", Ui.Find<ComboBox>(channel, "cmbTxPower").Text);

                Ui.Click(main, "mnuEnglish");
                Assert.Equal("Function Setup", function.Text);
                Assert.Equal("145,12500", Ui.Find<TextBox>(channel, "txtRxFreq").Text);
            }
        }

        [Fact]
        public void KeySettingRefillsBothListsOnLanguageSwitch()
        {
            using (FormMain main = Ui.Start())
            {
                FormKey form = Ui.Open<FormKey>(main, "mnuKey");
                Ui.Find<ComboBox>(form, "cmbPF2").SelectedIndex = 3;
                Ui.Click(main, "mnuChinese");
                // The PF2 list is rebuilt with its six entries, and index 3 stays selected. Its
                // byte at offset 14 is still 0x08, the same code index 3 gives for PF1.
                Assert.Equal(6, Ui.Find<ComboBox>(form, "cmbPF2").Items.Count);
                Assert.Equal("扰频器", Ui.Find<ComboBox>(form, "cmbPF2").Text);
                Assert.Equal(0x08, ShareData.DataList[MainSet + 14]);
            }
        }

        [Fact]
        public void ZeroToneFallsBackTo67HzInBothLanguages()
        {
            using (FormMain main = Ui.Start())
            {
                FormChannelEdit form = Ui.Open<FormChannelEdit>(main, "mnuChannelEdit");
                Ui.Enter(Ui.Find<TextBox>(form, "txtRxFreq"), "145,125");
                Ui.Enter(Ui.Find<ComboBox>(form, "cmbDecode"), "0");
                // A tone of 0 is stored as 67.0 Hz, 670 = 0x029E, low byte first, in the record of
                // channel index 0 at 16.
                Assert.Equal(new byte[] { 0x9E, 0x02 }, Ui.Bytes(16 + 8, 2));
                Assert.Equal("67,0", Ui.Find<ComboBox>(form, "cmbDecode").Text);

                Ui.Click(main, "mnuChinese");
                Ui.Enter(Ui.Find<ComboBox>(form, "cmbEncode"), "0");
                Assert.Equal(new byte[] { 0x9E, 0x02 }, Ui.Bytes(16 + 10, 2));
                // After the switch the fallback text uses the Chinese '.' separator.
                Assert.Equal("67.0", Ui.Find<ComboBox>(form, "cmbEncode").Text);
            }
        }

        [Fact]
        public void ChannelEditStoresWhatItShows()
        {
            using (FormMain main = Ui.Start())
            {
                FormChannelEdit form = Ui.Open<FormChannelEdit>(main, "mnuChannelEdit");
                Ui.Find<ComboBox>(form, "cmbChannel").SelectedIndex = 2;
                int record = 16 + 2 * 16;

                // 136.2 * 100000 is just under 13620000 in binary.
                Ui.Enter(Ui.Find<TextBox>(form, "txtRxFreq"), "136,2");
                // The bytes read as BCD 13620000, so the value just under it is rounded, not
                // truncated to 13619999.
                Assert.Equal(new byte[] { 0x00, 0x00, 0x62, 0x13, 0x00, 0x00, 0x62, 0x13 }, Ui.Bytes(record, 8));
                Assert.Equal(0, ShareData.DataList[record + 15] & 0x07);
                // The fifth character decides N/I; the rest is ignored.
                Ui.Enter(Ui.Find<ComboBox>(form, "cmbDecode"), "D754IN");
                form.LoadConfig();
                // The reloaded text shows the stored value, not the "136,2" that was typed.
                Assert.Equal("136,20000", Ui.Find<TextBox>(form, "txtRxFreq").Text);
                Assert.Equal("D754I", Ui.Find<ComboBox>(form, "cmbDecode").Text);
                Assert.Equal("1", Ui.Find<ComboBox>(form, "cmbScrambleType").Text);

                // Channel 4 at 145.125 MHz with power field 3.
                new byte[] { 0x00, 0x25, 0x51, 0x14 }.CopyTo(ShareData.DataList, record + 16);
                // (0x70 >> 5) & 3 = 3, a power field outside the list; the record at 64 belongs to
                // channel index 3.
                ShareData.DataList[record + 16 + 13] = 0x70;
                Ui.Find<ComboBox>(form, "cmbChannel").SelectedIndex = 3;
                Assert.Equal("High", Ui.Find<ComboBox>(form, "cmbTxPower").Text);
                // Selecting the channel rewrites the out-of-range field 3 as 1 in the image, the
                // value shown as High.
                Assert.Equal(1, (ShareData.DataList[record + 16 + 13] >> 5) & 3);
            }
        }

        [Fact]
        public void EachDialogOpensOnceAndAgainAfterItCloses()
        {
            using (FormMain main = Ui.Start())
            {
                FormFunction first = Ui.Open<FormFunction>(main, "mnuFunction");
                // A second click on the menu item activates the open dialog instead of creating
                // another.
                Assert.Same(first, Ui.Open<FormFunction>(main, "mnuFunction"));
                first.Close();
                // Pumping messages lets the close finish so the child leaves MdiChildren.
                Application.DoEvents();
                Assert.Empty(main.MdiChildren);
                FormFunction second = Ui.Open<FormFunction>(main, "mnuFunction");
                Assert.NotSame(first, second);
            }
        }
    }
}
