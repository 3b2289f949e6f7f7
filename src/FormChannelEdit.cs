/*
 * Edits one channel's 16-byte record inside the shared byte image ShareData.DataList, using the
 * controls built by InitializeComponent. Loading goes through LoadLanguage on form load, then
 * LoadConfig on every activation and channel change, which turns packed BCD frequencies, tone
 * words and bit fields into text and selections. The frequency boxes and the two editable tone
 * combos write back through CheckValue and FormatValue when Enter is pressed or focus leaves them.
 * The drop-down lists and check boxes write their own bits as soon as they change. An empty Rx
 * frequency marks a channel as unused: its record becomes 0xFF and the other controls are
 * disabled. All texts follow ShareData.English, which also picks de-DE (decimal comma) or zh-CN
 * (decimal point) for writing and parsing numbers.
 */
#region 引用命名空间

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

#endregion

namespace Q1
{
    public partial class FormChannelEdit : Form
    {
        # region Windows 窗体设计器生成的代码

        /// <summary>
        /// Only builds the controls; nothing is read from ShareData until the Load event runs
        /// LoadLanguage, so a caller can set CurrentChannel between construction and showing.
        /// </summary>
        public FormChannelEdit()
        {
            InitializeComponent();
        }

        # endregion

        #region 变量和类型声明

        /// <summary>
        /// Zero-based index of the channel being edited, used both as cmbChannel's selected index
        /// and as the record number in ShareData.DataList. Index n starts at byte 16 + n * 16, so
        /// index 2 starts at byte 48. It is -1 until a caller or cmbChannel sets it.
        /// </summary>
        private int currentChannel = -1;
        
        /// <summary>
        /// Set when the user types into cmbDecode or cmbEncode, and cleared whenever FormatValue
        /// has stored a value. A Leave event therefore re-encodes only text that the user typed.
        /// One flag serves both combos.
        /// </summary>
        private bool comboTextChange = false;

        #endregion

        #region 属性方法

        /// <summary>
        /// 当前选中的信道号
        /// </summary>
        public int CurrentChannel
        {
            get
            {
                return currentChannel;
            }
            // The setter stores the index with no range check and no reload; the value takes
            // effect when LoadLanguage or LoadConfig next runs. cmbChannel only offers indices 0
            // to 15.
            set
            {
                currentChannel = value;
            }
        }       

        #endregion
        #region 语言选择相关方法(包括加载和切换语言)

        /// <summary>
        /// 根据语言选择不同字符
        /// </summary>
        public void LoadLanguage()
        {
            // Captions are chosen from ShareData.English on each call, so calling LoadLanguage
            // again after that flag changes switches the whole form, item lists included, to the
            // other language.
            if (ShareData.English)  //英文版
            {
                //窗体
                this.Text = "Channel Edit";
                //按钮
                btnClose.Text = "&Close";
                // btnHelp is hidden and disabled by InitializeComponent; its caption is still kept
                // in the current language.
                btnHelp.Text = "&Help";
                //控件
                lblChannel.Text = "Channel";
                lblRxFreq.Text = "Rx Frequency";
                lblTxFreq.Text = "Tx Frequency";
                lblDecode.Text = "CTCSS/DCS Decode";
                lblEncode.Text = "CTCSS/DCS Encode";
                lblTxPower.Text = "Tx Power";
                lblSpace.Text = "Channel Spacing";
                lblBusyLock.Text = "Busy Channel Lock-out";
                lblScrambleType.Text = "Scramble Type";
                lblCdcssMode.Text = "Cdcss Mode";
                chkScanAdd.Text = "Scan Add";
                chkCompandor.Text = "Compandor";
            }
            else  //中文版
            {
                //窗体
                this.Text = "信道编辑";
                //按钮
                btnClose.Text = "关闭(&C)";
                btnHelp.Text = "帮助(&H)";
                //控件
                lblChannel.Text = "信道";
                lblRxFreq.Text = "接收频率";
                lblTxFreq.Text = "发射频率";
                lblDecode.Text = "CTCSS/DCS解码";
                lblEncode.Text = "CTCSS/DCS编码";
                lblTxPower.Text = "发射功率";
                lblSpace.Text = "宽/窄带";
                lblBusyLock.Text = "繁忙锁定";
                lblScrambleType.Text = "扰频组别";
                lblCdcssMode.Text = "数字亚音模式";
                chkScanAdd.Text = "扫描添加";
                chkCompandor.Text = "压扩";
            }
            //加载Combo
            InitCombo(3);
            // Combos 3 to 9 are cleared and refilled in the current language. Refilling drops
            // their selections and their text, which is why the data is reloaded below.
            InitCombo(4);
            InitCombo(5);
            InitCombo(6);
            InitCombo(7);
            InitCombo(8);
            InitCombo(9);
            //加载数据
            cmbChannel.SelectedIndex = currentChannel;
            // This must run after the item lists are rebuilt, because LoadConfig selects items by
            // index and by FindString on the new language's texts. Setting
            // cmbChannel.SelectedIndex just above also raises cmbChannel_SelectedIndexChanged when
            // the index differs, and that handler calls LoadConfig as well.
            LoadConfig();
        }

        /// <summary>
        /// 初始化Combo内容
        /// </summary>
        /// <param name="index">Combo编号(3-9)</param>
        private void InitCombo(int index)
        {
            // The numbers continue the column numbers that CheckValue uses for Rx (1) and Tx (2):
            // 3 is decode, 4 encode, 5 Tx power, 6 spacing, 7 busy lock, 8 scramble and 9 CDCSS
            // mode. Only 3 to 9 are mapped to a combo.
            if (index < 3) return;

            ComboBox cmb = null;

            switch (index)
            {
                case 3:
                    cmb = cmbDecode;
                    break;
                case 4:
                    cmb = cmbEncode;
                    break;
                case 5:
                    cmb = cmbTxPower;
                    break;
                case 6:
                    cmb = cmbSpace;
                    break;
                case 7:
                    cmb = cmbBusyLock;
                    break;
                case 8:
                    cmb = cmbScrambleType;
                    break;
                case 9:
                    cmb = cmbCdcssMode;
                    break;
            }
            // Clearing first lets a language switch call this again without duplicating the items.
            cmb.Items.Clear();

            CultureInfo cultureInfo = null;
            if (ShareData.English)
            {
                // Tones are formatted with the same cultures that LoadConfig and FormatValue use,
                // so list items and the text for a stored tone look the same: 67.0 becomes "67,0"
                // under de-DE in English mode and "67.0" under zh-CN.
                cultureInfo = new CultureInfo("de-DE");
            }
            else
            {
                cultureInfo = new CultureInfo("zh-CN");
            }

            switch (index)
            {
                case 3:
                case 4:
                    // Item 0 must be the no-tone entry. FormatValue compares the text against
                    // Items[0] to decide that both tone bytes become 0xFF.
                    if (ShareData.English)
                        cmb.Items.Add("None");
                    else
                        cmb.Items.Add("无");
                    // CTCSS tones in ascending order with one decimal. FormatValue clamps typed
                    // tones to 67.0..254.1, which are the first and last of these.
                    cmb.Items.Add((67.00).ToString("F1", cultureInfo));
                    cmb.Items.Add((69.30).ToString("F1", cultureInfo));
                    cmb.Items.Add((71.90).ToString("F1", cultureInfo));
                    cmb.Items.Add((74.40).ToString("F1", cultureInfo));
                    cmb.Items.Add((77.00).ToString("F1", cultureInfo));
                    cmb.Items.Add((79.70).ToString("F1", cultureInfo));
                    cmb.Items.Add((82.50).ToString("F1", cultureInfo));
                    cmb.Items.Add((85.40).ToString("F1", cultureInfo));
                    cmb.Items.Add((88.50).ToString("F1", cultureInfo));
                    cmb.Items.Add((91.50).ToString("F1", cultureInfo));
                    cmb.Items.Add((94.80).ToString("F1", cultureInfo));
                    cmb.Items.Add((97.40).ToString("F1", cultureInfo));
                    cmb.Items.Add((100.00).ToString("F1", cultureInfo));
                    cmb.Items.Add((103.50).ToString("F1", cultureInfo));
                    cmb.Items.Add((107.20).ToString("F1", cultureInfo));
                    cmb.Items.Add((110.90).ToString("F1", cultureInfo));
                    cmb.Items.Add((114.80).ToString("F1", cultureInfo));
                    cmb.Items.Add((118.80).ToString("F1", cultureInfo));
                    cmb.Items.Add((123.00).ToString("F1", cultureInfo));
                    cmb.Items.Add((127.30).ToString("F1", cultureInfo));
                    cmb.Items.Add((131.80).ToString("F1", cultureInfo));
                    cmb.Items.Add((136.50).ToString("F1", cultureInfo));
                    cmb.Items.Add((141.30).ToString("F1", cultureInfo));
                    cmb.Items.Add((146.20).ToString("F1", cultureInfo));
                    cmb.Items.Add((151.40).ToString("F1", cultureInfo));
                    cmb.Items.Add((156.70).ToString("F1", cultureInfo));
                    cmb.Items.Add((159.80).ToString("F1", cultureInfo));
                    cmb.Items.Add((162.20).ToString("F1", cultureInfo));
                    cmb.Items.Add((165.50).ToString("F1", cultureInfo));
                    cmb.Items.Add((167.90).ToString("F1", cultureInfo));
                    cmb.Items.Add((171.30).ToString("F1", cultureInfo));
                    cmb.Items.Add((173.80).ToString("F1", cultureInfo));
                    cmb.Items.Add((177.30).ToString("F1", cultureInfo));
                    cmb.Items.Add((179.90).ToString("F1", cultureInfo));
                    cmb.Items.Add((183.50).ToString("F1", cultureInfo));
                    cmb.Items.Add((186.20).ToString("F1", cultureInfo));
                    cmb.Items.Add((189.90).ToString("F1", cultureInfo));
                    cmb.Items.Add((192.80).ToString("F1", cultureInfo));
                    cmb.Items.Add((196.60).ToString("F1", cultureInfo));
                    cmb.Items.Add((199.50).ToString("F1", cultureInfo));
                    cmb.Items.Add((203.50).ToString("F1", cultureInfo));
                    cmb.Items.Add((206.50).ToString("F1", cultureInfo));
                    cmb.Items.Add((210.70).ToString("F1", cultureInfo));
                    cmb.Items.Add((218.10).ToString("F1", cultureInfo));
                    cmb.Items.Add((225.70).ToString("F1", cultureInfo));
                    cmb.Items.Add((229.10).ToString("F1", cultureInfo));
                    cmb.Items.Add((233.60).ToString("F1", cultureInfo));
                    cmb.Items.Add((241.80).ToString("F1", cultureInfo));
                    cmb.Items.Add((250.30).ToString("F1", cultureInfo));
                    cmb.Items.Add((254.10).ToString("F1", cultureInfo));

                    // DCS codes are three octal digits with an N suffix for normal polarity.
                    // FormatValue packs the digits into 9 bits, so D023N becomes 0x13 in the low
                    // tone byte with 0x20 in the high one.
                    cmb.Items.Add("D017N");
                    cmb.Items.Add("D023N");
                    cmb.Items.Add("D025N");
                    cmb.Items.Add("D026N");
                    cmb.Items.Add("D031N");
                    cmb.Items.Add("D032N");
                    cmb.Items.Add("D036N");
                    cmb.Items.Add("D043N");
                    cmb.Items.Add("D047N");
                    cmb.Items.Add("D050N");
                    cmb.Items.Add("D051N");
                    cmb.Items.Add("D053N");
                    cmb.Items.Add("D054N");
                    cmb.Items.Add("D055N");
                    cmb.Items.Add("D065N");
                    cmb.Items.Add("D071N");
                    cmb.Items.Add("D072N");
                    cmb.Items.Add("D073N");
                    cmb.Items.Add("D074N");
                    cmb.Items.Add("D114N");
                    cmb.Items.Add("D115N");
                    cmb.Items.Add("D116N");
                    cmb.Items.Add("D122N");
                    cmb.Items.Add("D125N");
                    cmb.Items.Add("D131N");
                    cmb.Items.Add("D132N");
                    cmb.Items.Add("D134N");
                    cmb.Items.Add("D135N");
                    cmb.Items.Add("D143N");
                    cmb.Items.Add("D145N");
                    cmb.Items.Add("D152N");
                    cmb.Items.Add("D155N");
                    cmb.Items.Add("D156N");
                    cmb.Items.Add("D162N");
                    cmb.Items.Add("D165N");
                    cmb.Items.Add("D172N");
                    cmb.Items.Add("D174N");
                    cmb.Items.Add("D205N");
                    cmb.Items.Add("D212N");
                    cmb.Items.Add("D217N");
                    cmb.Items.Add("D223N");
                    cmb.Items.Add("D225N");
                    cmb.Items.Add("D226N");
                    cmb.Items.Add("D243N");
                    cmb.Items.Add("D244N");
                    cmb.Items.Add("D245N");
                    cmb.Items.Add("D246N");
                    cmb.Items.Add("D251N");
                    cmb.Items.Add("D252N");
                    cmb.Items.Add("D254N");
                    cmb.Items.Add("D255N");
                    cmb.Items.Add("D261N");
                    cmb.Items.Add("D263N");
                    cmb.Items.Add("D265N");
                    cmb.Items.Add("D266N");
                    cmb.Items.Add("D271N");
                    cmb.Items.Add("D274N");
                    cmb.Items.Add("D305N");
                    cmb.Items.Add("D306N");
                    cmb.Items.Add("D311N");
                    cmb.Items.Add("D315N");
                    cmb.Items.Add("D325N");
                    cmb.Items.Add("D331N");
                    cmb.Items.Add("D332N");
                    cmb.Items.Add("D343N");
                    cmb.Items.Add("D345N");
                    cmb.Items.Add("D346N");
                    cmb.Items.Add("D351N");
                    cmb.Items.Add("D356N");
                    cmb.Items.Add("D364N");
                    cmb.Items.Add("D365N");
                    cmb.Items.Add("D371N");
                    cmb.Items.Add("D411N");
                    cmb.Items.Add("D412N");
                    cmb.Items.Add("D413N");
                    cmb.Items.Add("D423N");
                    cmb.Items.Add("D425N");
                    cmb.Items.Add("D431N");
                    cmb.Items.Add("D432N");
                    cmb.Items.Add("D445N");
                    cmb.Items.Add("D446N");
                    cmb.Items.Add("D452N");
                    cmb.Items.Add("D454N");
                    cmb.Items.Add("D455N");
                    cmb.Items.Add("D462N");
                    cmb.Items.Add("D464N");
                    cmb.Items.Add("D465N");
                    cmb.Items.Add("D466N");
                    cmb.Items.Add("D503N");
                    cmb.Items.Add("D506N");
                    cmb.Items.Add("D516N");
                    cmb.Items.Add("D523N");
                    cmb.Items.Add("D526N");
                    cmb.Items.Add("D532N");
                    cmb.Items.Add("D534N");
                    cmb.Items.Add("D546N");
                    cmb.Items.Add("D565N");
                    cmb.Items.Add("D606N");
                    cmb.Items.Add("D612N");
                    cmb.Items.Add("D624N");
                    cmb.Items.Add("D627N");
                    cmb.Items.Add("D631N");
                    cmb.Items.Add("D632N");
                    cmb.Items.Add("D645N");
                    cmb.Items.Add("D654N");
                    cmb.Items.Add("D662N");
                    cmb.Items.Add("D664N");
                    cmb.Items.Add("D703N");
                    cmb.Items.Add("D712N");
                    cmb.Items.Add("D723N");
                    cmb.Items.Add("D731N");
                    cmb.Items.Add("D732N");
                    cmb.Items.Add("D734N");
                    cmb.Items.Add("D743N");
                    cmb.Items.Add("D754N");
                    cmb.Items.Add("D765N");

                    cmb.Items.Add("D017I");
                    cmb.Items.Add("D023I");
                    cmb.Items.Add("D025I");
                    cmb.Items.Add("D026I");
                    cmb.Items.Add("D031I");
                    cmb.Items.Add("D032I");
                    cmb.Items.Add("D036I");
                    cmb.Items.Add("D043I");
                    cmb.Items.Add("D047I");
                    cmb.Items.Add("D050I");
                    cmb.Items.Add("D051I");
                    cmb.Items.Add("D053I");
                    cmb.Items.Add("D054I");
                    cmb.Items.Add("D055I");
                    cmb.Items.Add("D065I");
                    cmb.Items.Add("D071I");
                    cmb.Items.Add("D072I");
                    cmb.Items.Add("D073I");
                    cmb.Items.Add("D074I");
                    cmb.Items.Add("D114I");
                    cmb.Items.Add("D115I");
                    cmb.Items.Add("D116I");
                    cmb.Items.Add("D122I");
                    cmb.Items.Add("D125I");
                    cmb.Items.Add("D131I");
                    cmb.Items.Add("D132I");
                    cmb.Items.Add("D134I");
                    cmb.Items.Add("D135I");
                    cmb.Items.Add("D143I");
                    cmb.Items.Add("D145I");
                    cmb.Items.Add("D152I");
                    cmb.Items.Add("D155I");
                    cmb.Items.Add("D156I");
                    cmb.Items.Add("D162I");
                    cmb.Items.Add("D165I");
                    cmb.Items.Add("D172I");
                    cmb.Items.Add("D174I");
                    cmb.Items.Add("D205I");
                    cmb.Items.Add("D212I");
                    cmb.Items.Add("D217I");
                    cmb.Items.Add("D223I");
                    cmb.Items.Add("D225I");
                    cmb.Items.Add("D226I");
                    cmb.Items.Add("D243I");
                    cmb.Items.Add("D244I");
                    cmb.Items.Add("D245I");
                    cmb.Items.Add("D246I");
                    cmb.Items.Add("D251I");
                    cmb.Items.Add("D252I");
                    cmb.Items.Add("D254I");
                    cmb.Items.Add("D255I");
                    cmb.Items.Add("D261I");
                    cmb.Items.Add("D263I");
                    cmb.Items.Add("D265I");
                    cmb.Items.Add("D266I");
                    cmb.Items.Add("D271I");
                    cmb.Items.Add("D274I");
                    cmb.Items.Add("D305I");
                    cmb.Items.Add("D306I");
                    cmb.Items.Add("D311I");
                    cmb.Items.Add("D315I");
                    cmb.Items.Add("D325I");
                    cmb.Items.Add("D331I");
                    cmb.Items.Add("D332I");
                    cmb.Items.Add("D343I");
                    cmb.Items.Add("D345I");
                    cmb.Items.Add("D346I");
                    cmb.Items.Add("D351I");
                    cmb.Items.Add("D356I");
                    cmb.Items.Add("D364I");
                    cmb.Items.Add("D365I");
                    cmb.Items.Add("D371I");
                    cmb.Items.Add("D411I");
                    cmb.Items.Add("D412I");
                    cmb.Items.Add("D413I");
                    cmb.Items.Add("D423I");
                    cmb.Items.Add("D425I");
                    cmb.Items.Add("D431I");
                    cmb.Items.Add("D432I");
                    cmb.Items.Add("D445I");
                    cmb.Items.Add("D446I");
                    cmb.Items.Add("D452I");
                    cmb.Items.Add("D454I");
                    cmb.Items.Add("D455I");
                    cmb.Items.Add("D462I");
                    cmb.Items.Add("D464I");
                    cmb.Items.Add("D465I");
                    cmb.Items.Add("D466I");
                    cmb.Items.Add("D503I");
                    cmb.Items.Add("D506I");
                    cmb.Items.Add("D516I");
                    cmb.Items.Add("D523I");
                    cmb.Items.Add("D526I");
                    cmb.Items.Add("D532I");
                    cmb.Items.Add("D534I");
                    cmb.Items.Add("D546I");
                    cmb.Items.Add("D565I");
                    cmb.Items.Add("D606I");
                    cmb.Items.Add("D612I");
                    cmb.Items.Add("D624I");
                    cmb.Items.Add("D627I");
                    cmb.Items.Add("D631I");
                    cmb.Items.Add("D632I");
                    cmb.Items.Add("D645I");
                    cmb.Items.Add("D654I");
                    cmb.Items.Add("D662I");
                    cmb.Items.Add("D664I");
                    cmb.Items.Add("D703I");
                    cmb.Items.Add("D712I");
                    cmb.Items.Add("D723I");
                    cmb.Items.Add("D731I");
                    cmb.Items.Add("D732I");
                    cmb.Items.Add("D734I");
                    cmb.Items.Add("D743I");
                    cmb.Items.Add("D754I");
                    cmb.Items.Add("D765I");

                    break;
                case 5:
                    // List order Low, Middle, High gives indices 0, 1 and 2.
                    // cmbTxPower_SelectedIndexChanged maps these to the power field values 2, 0
                    // and 1 in bits 6-5 of byte 13.
                    if (ShareData.English)
                    {
                        cmb.Items.Add("Low");
                        cmb.Items.Add("Middle");
                        cmb.Items.Add("High");
                    }
                    else
                    {
                        cmb.Items.Add("低");
                        cmb.Items.Add("中");
                        cmb.Items.Add("高");
                    }
                    break;
                case 6:
                    // Index 0 is narrow and index 1 is wide; cmbSpace_SelectedIndexChanged writes
                    // the index directly as bit 0x10 of byte 13.
                    if (ShareData.English)
                    {
                        cmb.Items.Add("12.5K(Narrow)");
                        cmb.Items.Add("25K(Wide)");
                    }
                    else
                    {
                        cmb.Items.Add("12.5K(窄带)");
                        cmb.Items.Add("25K(宽带)");
                    }
                    break;
                case 7:
                    // Indices 0, 1 and 2 map to busy-lock fields 0x00, 0x08 and 0x10 in byte 12,
                    // both in LoadConfig and in cmbBusyLock_SelectedIndexChanged.
                    if (ShareData.English)
                    {
                        cmb.Items.Add("None");
                        cmb.Items.Add("Carrier");
                        cmb.Items.Add("QT/DQT");
                    }
                    else
                    {
                        cmb.Items.Add("关");
                        cmb.Items.Add("载波");
                        cmb.Items.Add("QT/DQT");
                    }
                    break;
                case 8:
                    {
                        // Groups shown as 1 to 8 sit at indices 0 to 7, and the index is the value
                        // kept in the low three bits of byte 15.
                        for (int i = 1; i <= 8; i++)
                        {
                            cmb.Items.Add(i.ToString());
                        }
                        break;
                    }
                case 9:
                    // Index 0 (normal) or 1 (special) is stored as bit 0 of byte 13.
                    if (ShareData.English)
                    {
                        cmb.Items.Add("Normal Code");
                        cmb.Items.Add("Special Code");
                    }
                    else
                    {
                        cmb.Items.Add("正常亚音");
                        cmb.Items.Add("特殊亚音");
                    }
                    break;
            }
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// 加载信道的配置
        /// </summary>
        public void LoadConfig()
        {
            int tmpFreqValue = 0;
            int tmpRow = 0;
            string strTemp = "";
            string strValue = "";
            ushort tmpPos = 0;
            double tmpFreqValue1 = 0;
            byte tmpbyte = 0;

            StringBuilder strAppend = new StringBuilder();

            CultureInfo cultureInfo = null;
            // The culture must agree with the separator appended below, or the parse fails and the
            // frequency is blanked.
            if (ShareData.English)
            {
                cultureInfo = new CultureInfo("de-DE");
            }
            else
            {
                cultureInfo = new CultureInfo("zh-CN");
            }

            // Each channel owns 16 bytes after a 16-byte header, so index 3 starts at byte 64. The
            // other writers add (n / 30) * 32, which is zero for every index cmbChannel offers, so
            // both forms reach the same record.
            tmpPos = (ushort)(16 + currentChannel * 16);

            //获取Rx Frequency
            strTemp = string.Format("{0:X}", ShareData.DataList[tmpPos + 3]);
            // Bytes 0-3 hold the frequency as packed BCD in 10 Hz units, least significant pair
            // first. Byte 3 is printed in hex so its two BCD digits appear as decimal digits; the
            // other bytes are split into nibbles with / 16 and % 16. Example: bytes 00 25 51 43
            // give "43", "5", separator, "1", "2", "5", "0", "0", that is 435.12500.
            strAppend.Append(strTemp);
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 2] / 16);
            strAppend.Append(strTemp);
            // The separator matches the parse culture chosen above: ',' for de-DE in English mode
            // and '.' for zh-CN.
            if (ShareData.English)
            {
                strAppend.Append(",");
            }
            else
            {
                strAppend.Append(".");
            }
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 2] % 16);
            strAppend.Append(strTemp);
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 1] / 16);
            strAppend.Append(strTemp);
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 1] % 16);
            strAppend.Append(strTemp);
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 0] / 16);
            strAppend.Append(strTemp);
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 0] % 16);
            strAppend.Append(strTemp);
            strValue = strAppend.ToString();
            // Emptying the builder lets it be reused for the Tx string and the DCS codes below.
            strAppend.Remove(0, strAppend.Length);
            try
            {
                // An erased record has 0xFF in byte 3, which prints as "FF" and does not parse;
                // the catch turns that into 0, so the range check blanks the box.
                tmpFreqValue1 = double.Parse(strValue, cultureInfo);
            }
            catch
            {
                tmpFreqValue1 = 0;
            }
            // Only 50 to 520 is shown. Anything else, including the 0 from a failed parse, leaves
            // the Rx box empty, and the rest of the method treats an empty Rx box as an unused
            // channel.
            if (tmpFreqValue1 > 520 || tmpFreqValue1 < 50)
            {
                txtRxFreq.Text = "";
            }
            else
            {
                txtRxFreq.Text = strValue;
            }

            //获取Tx Frequency
            strTemp = string.Format("{0:X}", ShareData.DataList[tmpPos + 7]);
            // The Tx frequency uses bytes 4-7 in the same BCD layout as Rx in bytes 0-3.
            strAppend.Append(strTemp);
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 6] / 16);
            strAppend.Append(strTemp);
            if (ShareData.English)
            {
                strAppend.Append(",");
            }
            else
            {
                strAppend.Append(".");
            }
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 6] % 16);
            strAppend.Append(strTemp);
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 5] / 16);
            strAppend.Append(strTemp);
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 5] % 16);
            strAppend.Append(strTemp);
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 4] / 16);
            strAppend.Append(strTemp);
            strTemp = string.Format("{0}", ShareData.DataList[tmpPos + 4] % 16);
            strAppend.Append(strTemp);
            strValue = strAppend.ToString();
            strAppend.Remove(0, strAppend.Length);
            try
            {
                tmpFreqValue1 = double.Parse(strValue, cultureInfo);
            }
            catch
            {
                tmpFreqValue1 = 0;
            }
            if (tmpFreqValue1 > 520 || tmpFreqValue1 < 50)
            {
                txtTxFreq.Text = "";
                // A missing Tx frequency stays editable only when the channel has an Rx frequency.
                // With both empty the box is read-only until CheckValue unlocks it through
                // ChangeState(true).
                if (string.IsNullOrEmpty(txtRxFreq.Text))
                {
                    txtTxFreq.ReadOnly = true;
                }
                else
                {
                    txtTxFreq.ReadOnly = false;
                }
            }
            else
            {
                // A valid Tx frequency makes the box editable even if it was read-only for the
                // previously shown channel.
                txtTxFreq.Text = strValue;
                txtTxFreq.ReadOnly = false;
            }

            //获取Decode
            strValue = "";
            // Tones are shown only for a used channel; an empty Rx box instead wipes the whole
            // 16-byte record to 0xFF in the else branch.
            if (!string.IsNullOrEmpty(txtRxFreq.Text))
            {
                // Byte 8 is the low tone byte and byte 9 holds the flags and high bits. 0xFF in
                // both bytes means no tone.
                if (ShareData.DataList[tmpPos + 8] == 255 && ShareData.DataList[tmpPos + 9] == 255)
                {
                    if (ShareData.English)
                    {
                        strValue = "None";
                    }
                    else
                    {
                        strValue = "无";
                    }
                }
                else if ((ShareData.DataList[tmpPos + 9] & 0x20) > 0)  //DCS
                {
                    // Bit 0x20 of byte 9 marks DCS. The 9-bit code is bit 0 of byte 9 above byte
                    // 8, read as three octal digits from bits 8-6, 5-3 and 2-0. Example: byte 8 =
                    // 0xF5 and byte 9 = 0x21 give 3 + 4, 6 and 5, so the code is D765N.
                    strAppend.Append("D");
                    //获取编码(1位)
                    if ((ShareData.DataList[tmpPos + 9] & 0x01) > 0)
                    {
                        strTemp = string.Format("{0}", ((ShareData.DataList[tmpPos + 8] & 0xc0) / 64 + 4));
                    }
                    else
                    {
                        strTemp = string.Format("{0}", ((ShareData.DataList[tmpPos + 8] & 0xc0) / 64));
                    }
                    strAppend.Append(strTemp);
                    //获取编码(2位)
                    strTemp = string.Format("{0}", ((ShareData.DataList[tmpPos + 8] & 0x38) / 8));
                    strAppend.Append(strTemp);
                    //获取编码(3位)
                    strTemp = string.Format("{0}", (ShareData.DataList[tmpPos + 8] & 0x07));
                    strAppend.Append(strTemp);
                    if ((ShareData.DataList[tmpPos + 9] & 0x80) > 0) //为反码
                    {
                        strAppend.Append("I");
                    }
                    else //为正码
                    {
                        strAppend.Append("N");
                    }
                    strValue = strAppend.ToString();
                    strAppend.Remove(0, strAppend.Length);
                }
                else //CTCSS
                {
                    // CTCSS tones are stored in tenths of a hertz across the low nibble of byte 9
                    // and all of byte 8. Byte 9 = 0x03 and byte 8 = 0x75 give 3 * 256 + 117 = 885,
                    // which is shown as 88.5. Values above 2543 (254.3 Hz) are shown as no tone.
                    tmpFreqValue = (ShareData.DataList[tmpPos + 9] & 0x0F) * 256 + ShareData.DataList[tmpPos + 8];
                    if (tmpFreqValue > 2543)
                    {
                        if (ShareData.English)
                        {
                            strValue = "None";
                        }
                        else
                        {
                            strValue = "无";
                        }
                    }
                    else
                    {
                        // Formatting with the culture gives "88,5" in English mode, the same form
                        // as the list items.
                        strValue = string.Format(cultureInfo, "{0:F1}", tmpFreqValue / 10.0);
                    }
                }
                // Text is assigned rather than an index because these combos are editable and may
                // hold codes that are not in the list.
                cmbDecode.Text = strValue;
                // Enabled is set here because ChangeState(false) or an earlier unused channel may
                // have disabled the combo.
                cmbDecode.Enabled = true;
            }
            else
            {
                cmbDecode.Text = "";
                cmbDecode.Enabled = false;
                // With no Rx frequency the channel counts as unused and its stored record is reset
                // to 0xFF, so merely loading a channel can change ShareData.DataList.
                for (tmpRow = 0; tmpRow < 16; tmpRow++)
                {
                    ShareData.DataList[tmpPos + tmpRow] = 255;
                }
            }
            //获取Encode
            strValue = "";
            if (!string.IsNullOrEmpty(txtRxFreq.Text))
            {
                // Encode uses bytes 10 and 11 with the same layout as decode's bytes 8 and 9.
                if (ShareData.DataList[tmpPos + 10] == 255 && ShareData.DataList[tmpPos + 11] == 255)
                {
                    if (ShareData.English)
                    {
                        strValue = "None";
                    }
                    else
                    {
                        strValue = "无";
                    }
                }
                else if ((ShareData.DataList[tmpPos + 11] & 0x20) > 0)  //DCS
                {
                    strAppend.Append("D");
                    //获取编码(1位)
                    if ((ShareData.DataList[tmpPos + 11] & 0x01) > 0)
                    {
                        strTemp = string.Format("{0}", ((ShareData.DataList[tmpPos + 10] & 0xc0) / 64 + 4));
                    }
                    else
                    {
                        strTemp = string.Format("{0}", ((ShareData.DataList[tmpPos + 10] & 0xc0) / 64));
                    }
                    strAppend.Append(strTemp);
                    //获取编码(2位)
                    strTemp = string.Format("{0}", ((ShareData.DataList[tmpPos + 10] & 0x38) / 8));
                    strAppend.Append(strTemp);
                    //获取编码(3位)
                    strTemp = string.Format("{0}", (ShareData.DataList[tmpPos + 10] & 0x07));
                    strAppend.Append(strTemp);
                    if ((ShareData.DataList[tmpPos + 11] & 0x80) > 0) //为反码
                    {
                        strAppend.Append("I");
                    }
                    else //为正码
                    {
                        strAppend.Append("N");
                    }
                    strValue = strAppend.ToString();
                    strAppend.Remove(0, strAppend.Length);
                }
                else //CTCSS
                {
                    tmpFreqValue = (ShareData.DataList[tmpPos + 11] & 0x0F) * 256 + ShareData.DataList[tmpPos + 10];
                    if (tmpFreqValue > 2543)
                    {
                        if (ShareData.English)
                        {
                            strValue = "None";
                        }
                        else
                        {
                            strValue = "无";
                        }
                    }
                    else
                    {
                        strValue = string.Format(cultureInfo, "{0:F1}", tmpFreqValue / 10.0);
                    }
                }
                cmbEncode.Text = strValue;
                cmbEncode.Enabled = true;
            }
            else
            {
                cmbEncode.Text = "";
                cmbEncode.Enabled = false;
            }

            strValue = "";
            // The remaining fields are shown only for a used channel; otherwise every one of these
            // controls is emptied and disabled in the else branch.
            if (!string.IsNullOrEmpty(txtRxFreq.Text))
            {
                //获取TxPower
                tmpbyte = (byte)((ShareData.DataList[tmpPos + 13] & 0x60) >> 5);
                // The power field is bits 6-5 of byte 13: 0 means Middle, 1 High and 2 Low. A
                // field of 3 shows as High, and its bit 6 is cleared so the image holds High.
                if (tmpbyte > 2)
                {
                    tmpbyte = ShareData.DataList[tmpPos + 13];
                    ShareData.DataList[tmpPos + 13] = (byte)(tmpbyte & 0xbf);
                    if (ShareData.English)
                    {
                        strValue = "High";
                    }
                    else
                    {
                        strValue = "高";
                    }
                }
                else if (tmpbyte == 0)
                {
                    if (ShareData.English)
                    {
                        strValue = "Middle";
                    }
                    else
                    {
                        strValue = "中";
                    }
                }
                else if (tmpbyte == 1)
                {
                    if (ShareData.English)
                    {
                        strValue = "High";
                    }
                    else
                    {
                        strValue = "高";
                    }
                }
                else
                {
                    if (ShareData.English)
                    {
                        strValue = "Low";
                    }
                    else
                    {
                        strValue = "低";
                    }
                }
                cmbTxPower.Enabled = true;
                // FindString returns the first item that starts with the text, so these strings
                // must match the list that InitCombo built in the same language. A changed index
                // raises cmbTxPower_SelectedIndexChanged, which writes the same power field back.
                cmbTxPower.SelectedIndex = cmbTxPower.FindString(strValue);

                //获取ScanAdd
                tmpbyte = (byte)(1 << (currentChannel % 8));
                // Scan membership is one bit per channel in a bitmap at cnScanListStartH * 256 +
                // cnScanListStartL, using byte n / 8 and bit n % 8. Channel index 10 is bit 0x04
                // of the bitmap's second byte.
                if ((ShareData.DataList[ShareData.cnScanListStartH * 256 + ShareData.cnScanListStartL + currentChannel / 8] & tmpbyte) > 0)
                {
                    if (ShareData.English)
                    {
                        strValue = "Add";
                    }
                    else
                    {
                        strValue = "添加";
                    }
                }
                else
                {
                    if (ShareData.English)
                    {
                        strValue = "Delete";
                    }
                    else
                    {
                        strValue = "删除";
                    }
                }
                // The Add/Delete text only carries the result to the check state. A change of
                // Checked raises chkScanAdd_CheckedChanged, which writes the same bit back.
                chkScanAdd.Enabled = true;
                if (ShareData.English)
                {
                    if (strValue == "Add")
                    {
                        chkScanAdd.Checked = true;
                    }
                    else
                    {
                        chkScanAdd.Checked = false;
                    }
                }
                else
                {
                    if (strValue == "添加")
                    {
                        chkScanAdd.Checked = true;
                    }
                    else
                    {
                        chkScanAdd.Checked = false;
                    }
                }
                //获取Compandor
                chkCompandor.Enabled = true;
                // The compandor flag is bit 0x20 of byte 12.
                if ((ShareData.DataList[tmpPos + 12] & 0x20) > 0)
                {
                    chkCompandor.Checked = true;
                }
                else
                {
                    chkCompandor.Checked = false;
                }
                //获取Space
                if ((ShareData.DataList[tmpPos + 13] & 0x10) > 0)
                {
                    if (ShareData.English)
                    {
                        strValue = "25K(Wide)";
                    }
                    else 
                    {
                        strValue = "25K(宽带)";
                    }
                }
                else 
                {
                    if (ShareData.English)  
                    {
                        strValue = "12.5K(Narrow)";	
                    }
                    else
                    {
                        strValue = "12.5K(窄带)";
                    }
                }
                // Bit 0x10 of byte 13 set means 25K wide (index 1); clear means 12.5K narrow
                // (index 0).
                cmbSpace.Enabled = true;
                cmbSpace.SelectedIndex = cmbSpace.FindString(strValue);

                //获取BusyLock
                cmbBusyLock.Enabled = true;
                // Busy lock is bits 4-3 of byte 12: 0x08 selects Carrier and 0x10 selects QT/DQT,
                // while 0x00 and 0x18 both show as None.
                if ((ShareData.DataList[tmpPos + 12] & 0x18) == 0x08)
                {
                    cmbBusyLock.SelectedIndex = 1;
                }
                else if ((ShareData.DataList[tmpPos + 12] & 0x18) == 0x10)
                {
                    cmbBusyLock.SelectedIndex = 2;
                }
                else
                {
                    cmbBusyLock.SelectedIndex = 0;
                }

                //获取Scramble
                cmbScrambleType.Enabled = true;
                // The low three bits of byte 15 give 0 to 7, which is always a valid index into
                // the eight scramble groups.
                cmbScrambleType.SelectedIndex = (ShareData.DataList[tmpPos + 15] & 0x07);

                //获取CdcssMode
                cmbCdcssMode.Enabled = true;
                // CDCSS mode is bit 0 of byte 13: set selects the special code and clear the
                // normal code.
                if ((ShareData.DataList[tmpPos + 13] & 0x01) > 0)
                {
                    cmbCdcssMode.SelectedIndex = 1;
                }
                else
                {
                    cmbCdcssMode.SelectedIndex = 0;
                }
            }
            else
            {
                // Each control is emptied and disabled, so nothing but the Rx box and the channel
                // selector can be used until CheckValue accepts an Rx frequency and calls
                // ChangeState(true).
                cmbTxPower.Text = "";
                cmbTxPower.Enabled = false;
                cmbTxPower.SelectedIndex = -1;
                
                // Unchecking a box that was checked raises chkScanAdd_CheckedChanged, which clears
                // this channel's scan bit.
                chkScanAdd.Checked = false;
                chkScanAdd.Enabled = false;

                chkCompandor.Checked = false;
                chkCompandor.Enabled = false;

                cmbSpace.Text = "";
                cmbSpace.SelectedIndex = -1;
                cmbSpace.Enabled = false;

                cmbBusyLock.Enabled = false;
                cmbBusyLock.SelectedIndex = -1;

                cmbScrambleType.Enabled = false;
                cmbScrambleType.SelectedIndex = -1;

                cmbCdcssMode.Enabled = false;
                cmbCdcssMode.SelectedIndex = -1;
            }            
        }
        /// <summary>
        /// 检查修改内容是否合法
        /// </summary>
        /// <param name="row">信道号</param>
        /// <param name="col">列数(1:Rx Frequency;2:Tx Frequency)</param>
        /// <param name="content">信道频率</param>
        private void CheckValue(int row, int col, string content)
        {
            int offset;

            // An empty Rx erases the whole channel through ClearRow. An empty Tx erases only the
            // Tx frequency (bytes 4-7) and the encode tone (bytes 10-11), and empties the encode
            // text.
            if (string.IsNullOrEmpty(content))
            {
                if (col == 1)
                {
                    ClearRow(row);
                }
                if (col == 2)
                {
                    cmbEncode.Text = "";
                    for (offset = 4; offset < 8; offset++)
                    {
                        // The record start is (row / 30) * 32 + 16 + row * 16. For rows 0 to 15
                        // the first term is zero, which matches LoadConfig's 16 + n * 16.
                        ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + offset] = 0xff;
                    }
                    ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 10] = 0xff;
                    ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 11] = 0xff;
                }
                return;
            }
            string reText = "";
            string tmpStr = "";
            //,与.输入被改变
            CultureInfo cultureInfo = null;
            if (ShareData.English)
            {
                cultureInfo = new CultureInfo("de-DE");
            }
            else
            {
                cultureInfo = new CultureInfo("zh-CN");
            }
           
            // A lone separator gets the warning and is then replaced by the lower limit written
            // with five decimals, so it is stored as that limit.
            if (content.Equals(".") || content.Equals(","))
            {
                if (ShareData.English)
                {
                    reText = "Frequency is out of range.";
                }
                else
                {
                    reText = "频率超出范围！";
                }
                ShowInfo(reText);
                content = string.Format(cultureInfo, "{0:F5}", ShareData.RadioFreqLow);
            }

            double tmpFreqValue = 0;
            byte tmpbyte = 0;
            int tmpValue = 0,tmpInt;
            // Text that fails to parse becomes 0. That is below the lower limit, so it is clamped
            // to the lower limit after the warning.
            try
            {
                tmpFreqValue = double.Parse(content, cultureInfo);
            }
            catch
            {
                tmpFreqValue = 0;
            }
            // Out-of-range values are clamped to the nearer limit rather than rejected: anything
            // above RadioFreqHigh becomes RadioFreqHigh, and anything below RadioFreqLow,
            // including 0, becomes RadioFreqLow.
            if (tmpFreqValue > ShareData.RadioFreqHigh || tmpFreqValue < ShareData.RadioFreqLow)
            {
                if (ShareData.English)
                {
                    reText = "Frequency is out of range.";
                }
                else
                {
                    reText = "频率超出范围！";
                }
                ShowInfo(reText);
                if (tmpFreqValue > ShareData.RadioFreqHigh)
                {
                    tmpFreqValue = ShareData.RadioFreqHigh;
                }
                else
                {
                    tmpFreqValue = ShareData.RadioFreqLow;
                }
            }

            // The value is rewritten with five decimals in the current culture, so "435,125" in
            // English mode shows as "435,12500", the same form that LoadConfig displays.
            content = string.Format(cultureInfo, "{0:F5}", tmpFreqValue);
            //对合法的频率输入格式化
            if (col == 1)
            {
                txtRxFreq.Text = content;
            }
            if (col == 2)
            {
                txtTxFreq.Text = content;
            }
            if (col == 1)
            {
                // An empty decode text means the channel had no Rx frequency until now, so it
                // receives defaults: no tones, High power (index 2), scan on, compandor off, wide
                // spacing (index 1), no busy lock, scramble group 1 and normal CDCSS.
                if (cmbDecode.Text.Equals(""))
                {
                    if (ShareData.English)
                    {
                        cmbDecode.Text = "None";
                        cmbEncode.Text = "None";
                        cmbTxPower.SelectedIndex = 2;
                        chkScanAdd.Checked = true;
                        chkCompandor.Checked = false;
                        cmbSpace.SelectedIndex = 1;
                        cmbBusyLock.SelectedIndex = 0;
                        cmbScrambleType.SelectedIndex = 0;
                        cmbCdcssMode.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbDecode.Text = "无";
                        cmbEncode.Text = "无";
                        cmbTxPower.SelectedIndex = 2;
                        chkScanAdd.Checked = true;
                        chkCompandor.Checked = false;
                        cmbSpace.SelectedIndex = 1;
                        cmbBusyLock.SelectedIndex = 0;
                        cmbScrambleType.SelectedIndex = 0;
                        cmbCdcssMode.SelectedIndex = 0;
                    }
                    // These fixed bytes are written after the selections above, so they replace
                    // whatever those selections' event handlers wrote into bytes 12, 13 and 15.
                    // 0x30 is the High power field 0x20 plus the wide bit 0x10. 0xF0 holds scramble
                    // group 1 (0) in its low three bits.
                    ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 12] = 0x00;
                    ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 13] = 0x30;
                    ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 15] = 0xf0;
                    // The scan bit is also set directly here; it is the same bit that
                    // chkScanAdd_CheckedChanged sets.
                    tmpbyte = (byte)(1 << (row % 8));
                    ShareData.DataList[ShareData.cnScanListStartH * 256 + ShareData.cnScanListStartL + row / 8] = (byte)(ShareData.DataList[ShareData.cnScanListStartH * 256 + ShareData.cnScanListStartL + row / 8] | tmpbyte);
                }
                // BCD packing: the frequency in 10 Hz units is cut into decimal pairs, and each
                // pair's decimal text is parsed as hex so that its digits become nibbles. 435.125
                // gives 43512500, whose pairs 00, 25, 51 and 43 are stored at bytes 0 to 3 as
                // 0x00, 0x25, 0x51 and 0x43.
                tmpValue = (int)Math.Round(tmpFreqValue * 100000);
                tmpStr = string.Format("{0}", tmpValue % 100);
                tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[(row / 30) * 32 + 16 + row * 16] = (byte)tmpInt;
                tmpStr = string.Format("{0}", (tmpValue / 100) % 100);
                tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 1] = (byte)tmpInt;
                tmpStr = string.Format("{0}", (tmpValue / 10000) % 100);
                tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 2] = (byte)tmpInt;
                tmpStr = string.Format("{0}", (tmpValue / 1000000) % 100);
                tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 3] = (byte)tmpInt;
                // A channel with no Tx frequency also gets the Rx value as its Tx frequency, and
                // ChangeState(true) unlocks the other controls.
                if (txtTxFreq.Text.Equals(""))
                {
                    ChangeState(true);
                    txtTxFreq.Text = content;

                    tmpValue = (int)Math.Round(tmpFreqValue * 100000);
                    tmpStr = string.Format("{0}", tmpValue % 100);
                    tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                    ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 4] = (byte)tmpInt;
                    tmpStr = string.Format("{0}", (tmpValue / 100) % 100);
                    tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                    ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 5] = (byte)tmpInt;
                    tmpStr = string.Format("{0}", (tmpValue / 10000) % 100);
                    tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                    ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 6] = (byte)tmpInt;
                    tmpStr = string.Format("{0}", (tmpValue / 1000000) % 100);
                    tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                    ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 7] = (byte)tmpInt;
                }
            }
            if (col == 2)
            {
                // Entering a Tx frequency after Tx was emptied shows the encode tone as none
                // again; the encode bytes were set to 0xFF when Tx was emptied.
                if (cmbEncode.Text.Equals(""))
                {
                    if (ShareData.English)
                    {
                        cmbEncode.Text = "None";
                    }
                    else
                    {
                        cmbEncode.Text = "无";
                    }
                }
                // Tx is packed into bytes 4 to 7 the same way Rx is packed into bytes 0 to 3.
                tmpValue = (int)Math.Round(tmpFreqValue * 100000);
                tmpStr = string.Format("{0}", tmpValue % 100);
                tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 4] = (byte)tmpInt;
                tmpStr = string.Format("{0}", (tmpValue / 100) % 100);
                tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 5] = (byte)tmpInt;
                tmpStr = string.Format("{0}", (tmpValue / 10000) % 100);
                tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 6] = (byte)tmpInt;
                tmpStr = string.Format("{0}", (tmpValue / 1000000) % 100);
                tmpInt = int.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + 7] = (byte)tmpInt;
            }
        }
        /// <summary>
        /// 清除该行的数据
        /// </summary>
        /// <param name="row">行号</param>
        private void ClearRow(int row)
        {
            byte tmpbyte = 0;
            // The Rx text is left as it is; CheckValue calls this only when the Rx text is empty.
            txtTxFreq.Text = "";
            cmbDecode.Text = "";
            cmbEncode.Text = "";
            cmbTxPower.Text = "";
            cmbSpace.Text = "";
            cmbBusyLock.Text = "";
            cmbScrambleType.Text = "";
            cmbCdcssMode.Text = "";
            // Unchecking raises the check-box handlers, which edit bits in this record. The 0xFF
            // fill below runs after them and overwrites bytes 0 to 15, so it has to stay after
            // these lines.
            chkScanAdd.Checked = false;
            chkCompandor.Checked = false;
            for (int offset = 0; offset < 16; offset++)
            {
                ShareData.DataList[(row / 30) * 32 + 16 + row * 16 + offset] = 0xff;
            }
            // The scan bitmap lies outside the record, so this channel's bit is cleared
            // separately. For row 10, byte row / 8 = 1 is ANDed with ~0x04.
            tmpbyte = (byte)(1 << (row % 8));
            ShareData.DataList[ShareData.cnScanListStartH * 256 + ShareData.cnScanListStartL + row / 8] = (byte)(ShareData.DataList[ShareData.cnScanListStartH * 256 + ShareData.cnScanListStartL + row / 8] & (~tmpbyte));
            ChangeState(false);
        }

        /// <summary>
        /// 格式化字符串
        /// </summary>
        /// <param name="strValue">需格式化的值</param>
        /// <param name="col">列数(3:Decode;4:Encode)</param>
        private void FormatValue(string strValue, int col)
        {
            if (col != 3 && col != 4)        //值还不是Decode、Encode值
            {
                return;
            }
            // Empty text is handled as the no-tone entry, which gives 0xFF in both tone bytes.
            if (string.IsNullOrEmpty(strValue))
            {
                if (ShareData.English)
                {
                    strValue = "None";
                }
                else
                {
                    strValue = "无";
                }
            }
            string strTemp = "";
            int index1 = 0;
            int index2 = 0;
            byte index4 = 0;
            double tmpValue = 0;
            StringBuilder strApp = new StringBuilder();

            ComboBox cmb = null;
            CultureInfo cultureInfo = null;
            if (ShareData.English)
            {
                cultureInfo = new CultureInfo("de-DE");
            }
            else
            {
                cultureInfo = new CultureInfo("zh-CN");
            }

            if (col == 3)
            {
                cmb = cmbDecode;
            }
            if (col == 4)
            {
                cmb = cmbEncode;
            }

            // Upper-casing lets "d023i" be read like "D023I" and makes the Items[0] test ignore
            // case.
            strTemp = strValue.ToUpper();
            if (strTemp != cmb.Items[0].ToString().ToUpper())      //对DCS、CTCSS进行判断
            {
                // A leading D selects DCS; any other text is read as a CTCSS tone in hertz.
                if (strTemp.Substring(0, 1) == "D")                  //DCS
                {
                    strApp.Append("D");
                    for (index1 = 1; index1 <= 4; index1++)
                    {
                        if (index1 > strTemp.Length - 1)
                        {
                            if (index1 == 4)
                            {
                                strApp.Append("N");
                            }
                            else
                            {
                                strApp.Append("0");
                            }
                        }
                        else if (index1 == 4)
                        {
                            if (strTemp.Substring(index1, 1) == "I")
                            {
                                strApp.Append("I");
                            }
                            else                                    //其它默认为正码
                            {
                                strApp.Append("N");
                            }
                        }
                        else
                        {
                            if (strTemp.Substring(index1, 1)[0] > '7')   //不合法
                            {
                                strApp.Append("7");
                            }
                            else if (strTemp.Substring(index1, 1)[0] < '0')
                            {
                                strApp.Append("0");
                            }
                            else
                            {
                                strApp.Append(strTemp.Substring(index1, 1));
                            }
                        }
                    }
                    strValue = strApp.ToString();
                    // The normalized code is written back to the combo before it is packed.
                    cmb.Text = strValue;
                    strValue = strValue.Substring(1, 3);
                    // The three digits are read as a decimal number and then rebuilt in octal: 765
                    // becomes (7 * 8 + 6) * 8 + 5 = 501, which is 0x1F5.
                    index1 = int.Parse(strValue);
                    index2 = ((((index1 / 100) * 8) + ((index1 % 100) / 10))) * 8 + (index1 % 10);
                    index1 = (index2 & 0xF00) / 256;
                    index2 = index2 & 0xFF;
                    index1 = index1 | 0x20;
                    index4 = (byte)index2;    //取低8位
                    if (strApp[4] == 'I')    //反码
                    {
                        index1 = index1 | 0x80;
                    }
                }
                else                               //CTCSS
                {
                    // The text is parsed with the current culture, so in English mode a tone is
                    // typed with a comma, as in the list.
                    try
                    {
                        tmpValue = double.Parse(strTemp, cultureInfo);
                    }
                    catch
                    {
                        tmpValue = 0;
                    }
                    // Zero, negative or unparsable text falls back to 67.0, the lowest listed
                    // tone, written as the list writes it in this language.
                    if (tmpValue <= 0)
                    {
                        strTemp = (67.0).ToString("F1", cultureInfo);
                        cmb.Text = strTemp;
                    }
                    else
                    {
                        // Positive values are clamped to 67.0..254.1 and cut, not rounded, to one
                        // decimal, so 88.57 becomes 88.5.
                        if (tmpValue < 67)
                        {
                            tmpValue = 67;
                        }
                        else if (tmpValue > 254.1)
                        {
                            tmpValue = 254.1;
                        }
                        index1 = (int)(tmpValue * 10);
                        tmpValue = index1 / 10.0;
                        strValue = string.Format(cultureInfo, "{0:F1}", tmpValue);
                        cmb.Text = strValue;
                        strTemp = strValue;
                    }
                    // The value in tenths is split into the stored form that LoadConfig reads:
                    // 88.5 gives 885 = 0x375, so the high byte is 3 and the low byte 0x75. The
                    // high byte carries no 0x20 flag, which is how LoadConfig tells CTCSS from
                    // DCS.
                    index2 = (int)(double.Parse(strTemp, cultureInfo) * 10);
                    index1 = index2 / 256;
                    index2 = index2 & 0xFF;
                    index4 = (byte)index2;
                }
            }
            else
            {
                // No tone is stored as 0xFF in both bytes, which LoadConfig shows as None.
                index4 = 0xFF;
                index1 = 0xFF;
            }
            // Bytes 8-9 hold the decode tone and bytes 10-11 the encode tone, both for the channel
            // in currentChannel.
            if (col == 3)    //Decode
            {
                ShareData.DataList[16 + ((currentChannel / 30) * 32) + currentChannel * 16 + 8] = index4;
                ShareData.DataList[16 + ((currentChannel / 30) * 32) + currentChannel * 16 + 9] = (byte)index1;
            }
            else
            {
                ShareData.DataList[16 + ((currentChannel / 30) * 32) + currentChannel * 16 + 10] = index4;
                ShareData.DataList[16 + ((currentChannel / 30) * 32) + currentChannel * 16 + 11] = (byte)index1;
            }
        }

        /// <summary>
        /// 状态切换
        /// </summary>
        /// <param name="flag">flag为True:控件可供输入;flase:控件不可输入</param>
        private void ChangeState(bool flag)
        {
            // Tx is made read-only rather than disabled. The Rx box and the channel selector are
            // not touched, so an unused channel can still be given a frequency.
            txtTxFreq.ReadOnly = !flag;
            cmbDecode.Enabled = flag;
            cmbEncode.Enabled = flag;
            cmbTxPower.Enabled = flag;
            cmbSpace.Enabled = flag;
            cmbBusyLock.Enabled = flag;
            cmbScrambleType.Enabled = flag;
            cmbCdcssMode.Enabled = flag;
            chkScanAdd.Enabled = flag;
            chkCompandor.Enabled = flag;
        }

        /// <summary>
        /// 弹出提示框并设置语言
        /// </summary>
        /// <param name="info">需显示的内容(已设相应语言)</param>
        private void ShowInfo(string info)
        {
            // The caption follows ShareData.English; the message text is passed in already in the
            // right language.
            if (ShareData.English)
            {
                MessageBox.Show(info, "System prompts", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(info, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region 事件处理程序

        private void FormChannelEdit_Load(object sender, EventArgs e)
        {
            // Loading happens here rather than in the constructor, so a CurrentChannel set before
            // the form is shown is the channel displayed.
            LoadLanguage();
        }

        /// <summary>
        /// The cast requires MdiParent to be a FormMain. CloseChild is called with 3 when this form
        /// closes.
        /// </summary>
        private void FormChannelEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((FormMain)this.MdiParent).CloseChild(3);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Escape reaches this same handler through the form's CancelButton. Edits were already
            // written into ShareData.DataList as they were made, and closing does not undo them.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //切换信道
        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the index changes before the reload; every handler writes to the record
            // selected by currentChannel.
            currentChannel = cmbChannel.SelectedIndex;
            LoadConfig();
        }

        //输入Rx Frequency
        private void txtRxFreq_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace and both separators pass; any other key is swallowed by
            // setting Handled. Whether the separator suits the culture is decided later, in
            // CheckValue.
            if ((e.KeyChar>='0' && e.KeyChar<='9') || e.KeyChar == '\b' || e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        //输入Tx Frequency
        private void txtTxFreq_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as for the Rx box.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b' || e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        //当离开Rx Frequency时
        private void txtRxFreq_Leave(object sender, EventArgs e)
        {
            // Leave and Enter both route through CheckValue with column 1, so the trimmed value is
            // normalized and stored whichever way the user finishes.
            CheckValue(currentChannel, 1, txtRxFreq.Text.Trim());
        }
        //当离开Tx Frequency时
        private void txtTxFreq_Leave(object sender, EventArgs e)
        {
            // Column 2 stores the Tx frequency in bytes 4 to 7.
            CheckValue(currentChannel, 2, txtTxFreq.Text.Trim());
        }
        //当Rx Frequency按下回车键
        private void txtRxFreq_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter stores the value at once. Leaving the box later runs CheckValue again on the
            // already formatted text, which produces the same bytes.
            if (e.KeyCode == Keys.Return)
            {
                CheckValue(currentChannel, 1, txtRxFreq.Text.Trim());
            }
        }
        //当Tx Frequency按下回车键
        private void txtTxFreq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CheckValue(currentChannel, 2, txtTxFreq.Text.Trim());
            }
        }
        //当从下拉列表框中选择CTCSS/DCS解码时
        private void cmbDecode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking from the list sends the selected text through FormatValue to store it, and
            // clears the typed-text flag because nothing is left to store.
            FormatValue(cmbDecode.Text, 3);
            comboTextChange = false;
        }
        //cmbDecode文本框内容改变
        private void cmbDecode_TextUpdate(object sender, EventArgs e)
        {
            // TextUpdate is raised for edits by the user, not for Text set by code, so only the
            // user's typing marks the text for re-encoding on Leave.
            comboTextChange = true;
        }
        //当从下拉列表框中选择CTCSS/DCS加码时
        private void cmbEncode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as for decode, but column 4 writes the encode bytes 10 and 11.
            FormatValue(cmbEncode.Text, 4);
            comboTextChange = false;
        }
        //cmbEncode文本内容改变
        private void cmbEncode_TextUpdate(object sender, EventArgs e)
        {
            comboTextChange =  true;
        }
        //Tx Power
        private void cmbTxPower_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte index1 = 0;
            int index2 = 0;
            // Power is bits 6-5 of byte 13, and the mask 0x9f clears just those two bits.
            index1 = ShareData.DataList[16 + (currentChannel / 30) * 32 + currentChannel * 16 + 13];
            index1 = (byte)(index1 & 0x9f);
            // Index 0 (Low) stores field 2 (0x40), index 1 (Middle) stores field 0, and any other
            // index, meaning High, stores field 1 (0x20). LoadConfig reads them back with the same
            // mapping.
            if (cmbTxPower.SelectedIndex == 0)
            {
                index2 = 0x40;
            }
            else if (cmbTxPower.SelectedIndex == 1)
            {
                index2 = 0x00;
            }
            else
            {
                index2 = 0x20;
            }
            ShareData.DataList[16 + (currentChannel / 30) * 32 + currentChannel * 16 + 13] = (byte)(index1 | index2);
        }

        //Channel Space
        private void cmbSpace_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte index1 = 0;
            int index2 = 0;
            index1 = ShareData.DataList[16 + (currentChannel / 30) * 32 + currentChannel * 16 + 13];
            // 0xef clears the spacing bit 0x10, and index 0 or 1 times 0x10 sets it again for
            // wide.
            index1 = (byte)(index1 & 0xef);
            index2 = cmbSpace.SelectedIndex * 0x10;
            ShareData.DataList[16 + (currentChannel / 30) * 32 + currentChannel * 16 + 13] = (byte)(index1 | index2);
        }

        //Busy Lock
        private void cmbBusyLock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every branch clears bits 4-3 of byte 12 with 0xe7; Carrier then sets 0x08 and QT/DQT
            // sets 0x10, while None leaves both bits clear.
            if (cmbBusyLock.SelectedIndex == 0)
            {
                ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 12] = (byte)(ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 12] & 0xe7);
            }
            else if (cmbBusyLock.SelectedIndex == 1)
            {
                ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 12] = (byte)(ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 12] & 0xe7);
                ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 12] = (byte)(ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 12] | 0x08);
            }
            else
            {
                ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 12] = (byte)(ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 12] & 0xe7);
                ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 12] = (byte)(ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 12] | 0x10);
            }
        }

        //Scramble Type
        private void cmbScrambleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the upper five bits of byte 15 and puts the group index, 0 to 7, into the low
            // three bits.
            ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 15] = (byte)(ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 15] & 0xf8);
            ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 15] = (byte)(ShareData.DataList[16 + currentChannel * 16 + (currentChannel / 30) * 32 + 15] | cmbScrambleType.SelectedIndex);
        }

        //Scan Add
        private void chkScanAdd_CheckedChanged(object sender, EventArgs e)
        {
            byte chartemp = 0;
            if (chkScanAdd.Checked == true)
            {
                // Sets this channel's bit in the scan bitmap; for index 10 that is bit 0x04 of the
                // byte at offset 1.
                chartemp = (byte)(1 << (currentChannel % 8));
                ShareData.DataList[ShareData.cnScanListStartH * 256 + ShareData.cnScanListStartL + currentChannel / 8] = (byte)(ShareData.DataList[ShareData.cnScanListStartH * 256 + ShareData.cnScanListStartL + currentChannel / 8] | chartemp);
            }
            else
            {
                chartemp = (byte)(1 << (currentChannel % 8));
                // XOR with 0xff turns the single bit into a mask that keeps every other channel's
                // bit, so only this channel is removed.
                chartemp ^= 0xff;
                ShareData.DataList[ShareData.cnScanListStartH * 256 + ShareData.cnScanListStartL + currentChannel / 8] = (byte)(ShareData.DataList[ShareData.cnScanListStartH * 256 + ShareData.cnScanListStartL + currentChannel / 8] & chartemp);
            }
        }

        //cmbDecode
        private void cmbDecode_Leave(object sender, EventArgs e)
        {
            // Only typed text is re-encoded; after a list selection or Enter there is nothing new
            // to store.
            if (comboTextChange == true)
            {
                FormatValue(cmbDecode.Text, 3);
                comboTextChange = false;
            }
        }

        //cmbEncode
        private void cmbEncode_Leave(object sender, EventArgs e)
        {
            // Same check as for decode, writing the encode bytes instead.
            if (comboTextChange == true)
            {
                FormatValue(cmbEncode.Text, 4);
                comboTextChange = false;
            }
        }

        private void cmbDecode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b' || e.KeyChar == '.' || e.KeyChar == 'D' || e.KeyChar == 'd' || e.KeyChar == 'N' || e.KeyChar == 'n' || e.KeyChar == 'I' || e.KeyChar == 'i' || e.KeyChar == ',')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void cmbEncode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as cmbDecode_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b' || e.KeyChar == '.' || e.KeyChar == 'D' || e.KeyChar == 'd' || e.KeyChar == 'N' || e.KeyChar == 'n' || e.KeyChar == 'I' || e.KeyChar == 'i' || e.KeyChar == ',')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void cmbDecode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter stores the typed tone at once and clears the flag, so the following Leave does
            // not store it again.
            if (e.KeyCode == Keys.Return)
            {
                FormatValue(cmbDecode.Text, 3);
                comboTextChange = false;
            }
        }

        private void cmbEncode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FormatValue(cmbEncode.Text, 4);
                comboTextChange = false;
            }
        }

        private void FormChannelEdit_Activated(object sender, EventArgs e)
        {
            // Activation reloads, so the controls show ShareData.DataList as it is now, including
            // changes made while another form was active.
            LoadConfig();
        }

        private void cmbCdcssMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte index1 = 0;
            int index2 = 0;
            // Bit 0 of byte 13 holds the CDCSS mode; 0xfe clears it and the index, 0 or 1, is ORed
            // back in.
            index1 = ShareData.DataList[16 + (currentChannel / 30) * 32 + currentChannel * 16 + 13];
            index1 = (byte)(index1 & 0xfe);
            index2 = cmbCdcssMode.SelectedIndex;
            ShareData.DataList[16 + (currentChannel / 30) * 32 + currentChannel * 16 + 13] = (byte)(index1 | index2);
        }

        //压扩开关
        private void chkCompandor_CheckedChanged(object sender, EventArgs e)
        {
            byte index1 = 0;
            int index2 = 0;
            // Bit 0x20 of byte 12 is the compandor flag; 0xdf clears it and it is set again when
            // the box is checked.
            index1 = ShareData.DataList[16 + (currentChannel / 30) * 32 + currentChannel * 16 + 12];
            index1 = (byte)(index1 & 0xdf);
            if (chkCompandor.Checked)
            {
                index2 = 0x20;
            }
            else
            {
                index2 = 0x00;
            }
            ShareData.DataList[16 + (currentChannel / 30) * 32 + currentChannel * 16 + 12] = (byte)(index1 | index2);
        }

        #endregion
        
    }
}
