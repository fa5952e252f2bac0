using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using LT778;


namespace EvneRia
{
    /// <summary>
    /// The receive buffer and the port belong to each instance, but the session state (step,
    /// direction, counters, outgoing frame, decoded password) lives in public or private static
    /// fields, so every instance of the form and any other class reading them see the same values.
    /// CpsRead is read when the form loads to decide which action button is shown, so it has to be
    /// set before the form is displayed.
    /// </summary>
    public class spComForm : Form
    {
        // 成员变量声明
        private LT778.DataLt778 dataLt778;
        /// <summary>
        /// Used only in HandleTimeout, which calls CkRefreshData on it after a read has ended with
        /// the success message.
        /// </summary>
        private MainForm mainForm;

        public static int CpsRetGetBack = 0;
        public static int CpsMode = 0;           // 读写状态位，1：读，0：写
        /// <summary>
        /// Decides the session direction for everything downstream: ProcessReceivedData requests
        /// blocks when it is 1 and sends blocks when it is 0, HandleTimeout picks the read or write
        /// success text from it, and the load, reset and timeout code focus the matching button.
        /// </summary>
        public static int CpsRead = 0;           // 读写状态位，1：读，0：写
        /// <summary>
        /// Session state: 0 waits for the handshake reply, 1 for the 16-byte reply, 2 for the
        /// password block, 3 moves data blocks, 4 waits for the acknowledgement of the last written
        /// block, 5 has sent the closing command and 6 marks a password mismatch. Any value other
        /// than 0 also makes WndProc drop the title-bar close.
        /// </summary>
        public static int CpsStep = 0;           // 写程序操作步骤
        /// <summary>
        /// Set by SerialSendDatas to the number of bytes in the frame just sent, half the hex
        /// string length, so 22 after a data block and 4 after a read request.
        /// </summary>
        public static int LastSendNum = 0;       // 串口上次发送发送字节个数
        /// <summary>
        /// Counts handshake sends in the current session: the click sets it to 1 for the first
        /// send, each timer resend adds one, and once it has reached 5 the next retry point ends
        /// the session with the first-catch timeout.
        /// </summary>
        public static int FistCatchNum = 0;       // 串口首次联通次数
        /// <summary>
        /// Timer ticks left before the session is ended. The handlers reload it on most replies (30
        /// for normal steps, 5 before the closing and password steps) and each handshake resend
        /// reloads it to 30; SerialTimer1_Tick subtracts one per tick and acts when it hits exactly
        /// 0.
        /// </summary>
        public static int SpTimeOutCnt = 0;      // 串口超时计数
        public static string strChangeWord;        //用于处理变换中间函数
        public static string strPassWord;

        public static int Value100Percent = 0;                    //进度百分比
        /// <summary>
        /// Last percentage computed by Jdtgxzt from channelNumber, clamped to 100 and shown in
        /// label1.
        /// </summary>
        public static int Value100PercentTemp = 0;                    //进度百分比临时值

        /// <summary>
        /// Holds the name of SpStts.FistCatch while a session starts and afterwards the kind string
        /// passed to HandleTimeout, which compares it to choose the message text.
        /// </summary>
        public static string MsgBoxType;       // 消息框显示类型

        /// <summary>
        /// A session start stores FistCatch.ToString() in MsgBoxType; the enum values themselves
        /// are not compared anywhere in this form.
        /// </summary>
        public enum SpStts
        {
            FistCatch = 0,
            AfterCatch,
            SpSuccess,
        };

        /// <summary>
        /// Win32 message and system-command codes: WndProc looks for WM_SYSCOMMAND carrying
        /// SC_CLOSE, the close request from the title bar or the system menu.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;


        //==================================================================
        private static string passwordComparison;        //密码比较
        /// <summary>
        /// Rows are messages and columns are Chinese then English, so this table is read as
        /// [message, LanguageNum]. The tables below are the transpose: one row per language (row 0
        /// Chinese, row 1 English), read as [LanguageNum, 0].
        /// </summary>
        public  string[,] ErrorMessages_ChEn = new string[,]
        {
            { "处理数据时出错：", "Error processing data: " },      // 数据处理错误提示
            { "发送数据时出错：", "Error sending data: " },         // 发送数据错误提示
            { "初始化串口失败：", "Failed to initialize serial port: " } // 串口初始化错误提示
        };
        // 字符串数组 ChineseOrEnglish
        //面板标题
        public static readonly string[,] CpsFormText_ChEn = new string[,]
        {
            { "通讯" },       // CPS 窗口标题
            { "Communication" }       // CPS Window Title
        };
        /// <summary>
        /// Like every text table here it has two rows read as [MainForm.LanguageNum, 0], so
        /// LanguageNum has to be 0 or 1, otherwise the lookup throws IndexOutOfRangeException.
        /// </summary>
        public static readonly string[,] CpsReadText_ChEn = new string[,]
        {
            { "读频" },             // CPS 读取按钮文本
            { "Read" }              // CPS Read Button Text
        };
        /// <summary>
        /// Shown by HandleTimeout when a read ends in step 5; the read path then also calls
        /// CkRefreshData.
        /// </summary>
        public static readonly string[,] CpsReadOkText_ChEn = new string[,]
        {
            { "读频成功" },             // CP数据读取成功
            { "Read Succeeded" }              // CP data read successful
        };

        /// <summary>
        /// Used both for the Write button caption and as the window title while a write session
        /// runs.
        /// </summary>
        public static readonly string[,] CpsWrite_ChEn = new string[,]
        {
            { "写频" },       // CPS 写入按钮文本
            { "Write" }       // CPS Write Button Text
        };

        /// <summary>
        /// Shown by HandleTimeout when a write session ends in step 5 after the closing command.
        /// </summary>
        public static readonly string[,] CpsWriteOk_ChEn = new string[,]
        {
            { "写频成功" },       // CP数据写入成功
            { "Write Succeeded" }       // CP data write successful
        };

        public static readonly string[,] CpsCancel_ChEn = new string[,]
        {
            { "退出" },       // 取消按钮文本
            { "Exit" }        // Cancel Button Text
        };
        /// <summary>
        /// Shown both when the handshake is never answered and when any later reply fails to arrive
        /// within the tick count.
        /// </summary>
        public static readonly string[,] CpsTimeOut_ChEn = new string[,]
        {
            { "通讯超时，请检查" },    // CPS 超时提示
            { "Communication time out,Please check " } // CPS Timeout Prompt
        };
        public static readonly string[,] CpsNoSp_ChEn = new string[,]
        {
            { "未检测到串口" },    // CPS 未检测到串口提示
            { "Serial port is no detect" } // CPS No Serial Port Prompt
        };
        /// <summary>
        /// Shown by CpsSpInitial when configuring or opening the port throws, for example when the
        /// port named in MainForm.sp1PortName does not exist or is held by another program.
        /// </summary>
        public static readonly string[,] CpsSpDisable_ChEn = new string[,]
        {
            { "当前串口不可用" },    // CPS 串口错误提示
            { "Serial port not available" } // CPS Serial Port Error Prompt
        };
        public static readonly string[,] CpsPassError_ChEn = new string[,]
        {
            { "密码错误" },    // CPS 密码错误提示
            { "Password error" } // CPS Password Error Prompt
        };

        //弹出窗口
        public static readonly string[,] CpsReadWritePass_ChEn = new string[,]
        {
            { "读写频密码" },     // CPS 读写频密码标题
            { "R/W Password" }    // CPS R/W Password Title
        };
        public static readonly string[,] CpsChangePass_ChEn = new string[,]
        {
            { "修改密码" },     // CPS 修改密码标题
            { "Change Password" }    // CPS Change Password Title
        };



        /// <summary>
        /// Holds received bytes until ProcessReceivedData finds a complete reply. Sp1_DataReceived
        /// swaps in a larger array when a chunk would not fit, and ClearReceivedDataBuffer zeroes
        /// it and resets the offset once a reply has been consumed.
        /// </summary>
        private byte[] receivedDataBuffer = new byte[128];    // 接收数据的缓冲区
        /// <summary>
        /// Number of valid bytes in receivedDataBuffer and the index where the next received chunk
        /// is copied; the scans in ProcessReceivedData only look below it.
        /// </summary>
        private int bufferOffset = 0;                                // 缓冲区的偏移量

        /// <summary>
        /// The outgoing write frame, rebuilt in place for every block: byte 0 is 0x57, bytes 1–2
        /// the address high and low, byte 3 the fixed value 0x10, bytes 4–19 the data area, byte 20
        /// the checksum of bytes 1–19 and byte 21 the 0x06 terminator.
        /// </summary>
        public static byte[] channelDataWrite = new byte[22];    // 发送数据
        /// <summary>
        /// Scratch for FrequencyConversion, which fills its first four bytes (5 kHz step count high
        /// and low, then offset high and low) before copying them into channelDataWrite.
        /// </summary>
        public static byte[] channelDataPublicWrite = new byte[22];    // 发送数据

        /// <summary>
        /// The block being read or written; its wire address is channelNumber × 16. It runs from 0
        /// up to 1172 at the end of a session, and blocks 1099–1129 are skipped by jumping straight
        /// to 1130 in both directions.
        /// </summary>
        public static int channelNumber = 0;    // 信道号
        /// <summary>
        /// Slot index into the table of the current group (VFOMEM, M10, HF or EU). It is reset to 0
        /// at blocks 0, 9, 329 and 729, set to 320 at block 1130, and advanced exactly once by
        /// every channel encoder or decoder, also for empty channels, so slot and block stay
        /// aligned.
        /// </summary>
        public static int Number = 0;                // 信道号
        /// <summary>
        /// Bit index into the ScanSkip and Frequencytable arrays while scan-mask blocks are built;
        /// the first method of each mask resets it and the following ones continue from where the
        /// previous one stopped. The emergency and group encoders reuse it as a byte offset.
        /// </summary>
        public static int SwitchNumber = 0;    // 信道号


        /// <summary>
        /// The port every session uses: CpsSpInitial configures and opens it, while
        /// CloseSerialPort, the cancel button and the close handler close it.
        /// </summary>
        private SerialPort sp1 = new SerialPort();

        // 界面控件
        private IContainer components;
        private Button btnCpsCancel;
        private SerialPort serialPort1;
        public Button btnCpsRead;
        public Button btnCpsWrite;
        /// <summary>
        /// Fires SerialTimer1_Tick every 20 ms during a session for handshake resends and timeouts;
        /// it is stopped by CloseSerialPort and by the close and cancel handlers.
        /// </summary>
        private Timer serialTimer1;
        private Timer timer1;
        /// <summary>
        /// Shows the percentage text that Jdtgxzt writes; label2 is its caption to the left.
        /// </summary>
        private Label label1;
        private Label label2;
        private FlowLayoutPanel flowLayoutPanel1;
        private PictureBox pictureBox15;
        /// <summary>
        /// The blue progress bar drawn over the panel; the constructor starts it at width 0 and
        /// Jdtgxzt widens it as blocks complete.
        /// </summary>
        private PictureBox pictureBox1;

        /// <summary>
        /// Everything read or written in a session goes through the dataLt778 object passed in.
        /// InitializeComponent has to run first because the sizing and the bar placement below read
        /// the designer's control bounds.
        /// </summary>
        public spComForm(DataLt778 dataLt778, MainForm mainForm)
        {
            this.dataLt778 = dataLt778;
            this.mainForm = mainForm;
            // 初始化窗体组件
            InitializeComponent();
            // 初始化进度部分控件
            pictureBox1.Width = 0;
            // Resets the shared static state and closes the port whenever the form closes,
            // including closes that WndProc lets through.
            FormClosing += YourForm_FormClosing; // 注册窗口关闭事件处理程序

            // Sizes the window to end three and a quarter button heights below the cancel button's
            // top; with the designer values (top 80, height 24) that is 80 + 72 + 6 = 158 pixels,
            // before any font scaling.
            int Y = btnCpsCancel.Location.Y + btnCpsCancel.Height * 3 + (int)(btnCpsCancel.Height / 4);
            this.Height = Y;

            // Runs after the height change so the bar is placed against the panel's final bounds.
            SetPictureBox1PositionAndSize();
            Loadfrequencytable();
        }
        private void Updatefrequencytable()
        {
        }

        private void Loadfrequencytable()
        {
        }

        //=============== 界面操作 =====================
        private void SetPictureBox1PositionAndSize()
        {
            // The bar sits 2 pixels inside the panel at top, left and bottom, matching the 4-pixel
            // allowance Jdtgxzt subtracts from the panel width; with the 476×26 panel at (12, 24)
            // the bar starts at (14, 26) and is 22 pixels high.
            if (pictureBox1 != null && flowLayoutPanel1 != null)
            {
                pictureBox1.Left = flowLayoutPanel1.Left + 2;
                pictureBox1.Top = flowLayoutPanel1.Top + 2;    // 根据实际情况调整垂直位置
                pictureBox1.Height = flowLayoutPanel1.Height - 4;    // 根据实际情况调整垂直位置
            }
        }
        /// <summary>
        /// Dropping SC_CLOSE while CpsStep is non-zero keeps the title-bar close from ending a
        /// transfer midway; closes started any other way, and every other message, pass straight to
        /// the base class.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
            {
                // 当 CpsStep 为 0 时，允许窗口关闭
                if (spComForm.CpsStep == 0)
                {
                    base.WndProc(ref m);
                }
                // 如果 CpsStep 不是 0，则不调用基类的 WndProc 方法，从而禁止关闭窗口
                return;
            }

            // 对于其他消息，调用基类的 WndProc 方法处理
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs on every close. Clearing MainForm.SpFormTop and CpsStep lets a later session start
        /// from step 0, stopping the timer keeps further ticks from running against this form, and
        /// closing the port stops further DataReceived events.
        /// </summary>
        private void YourForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.SpFormTop = 0;
            CpsStep = 0;
            serialTimer1.Enabled = false;
            sp1.Close();
            this.Dispose();
        }

        /// <summary>
        /// Applies the language texts and focuses whichever action button CpsSetText left visible,
        /// so Enter starts that action.
        /// </summary>
        private void SerialPortForm_Load(object sender, EventArgs e)
        {
            //串口窗口语言内容设置
            CpsSetText();
            if (spComForm.CpsRead == 1)
            {
                btnCpsRead.Select();
            }
            else
            {
                btnCpsWrite.Select();
            }
        }

        //tab页数据初始化
        public void CpsSetText()
        {
            //面板标题
            this.Text = CpsFormText_ChEn[MainForm.LanguageNum, 0];

            //隐藏读写按钮
            if (spComForm.CpsRead == 1)
            {
                // Only one action button is shown: CpsRead, set before the form loads, decides
                // which, and the hidden one is disabled as well. The cancel button is enabled in
                // both cases.
                btnCpsRead.Visible = true;
                btnCpsWrite.Visible = false;
                btnCpsRead.Enabled = true;
                btnCpsWrite.Enabled = false;
                btnCpsCancel.Enabled = true;
            }
            else
            {
                btnCpsRead.Visible = false;
                btnCpsWrite.Visible = true;
                btnCpsRead.Enabled = false;
                btnCpsWrite.Enabled = true;
                btnCpsCancel.Enabled = true;
            }
            btnCpsCancel.Text = CpsCancel_ChEn[MainForm.LanguageNum, 0];

            btnCpsRead.Text = CpsReadText_ChEn[MainForm.LanguageNum, 0];
            btnCpsWrite.Text = CpsWrite_ChEn[MainForm.LanguageNum, 0];
            // Reset to 0% each time texts are applied; Jdtgxzt overwrites it once a session moves.
            label1.Text = "0%";
            // label2 gets its final text before the two move methods run, because both compute
            // positions from its AutoSize width.
            if (MainForm.LanguageNum == 0)
            {
                label2.Text = "完成进度:";
            }
            else
            {
                label2.Text = "Completion percentage:";
            }
            MoveLabel2ToLeftOfLabel1();
            MoveLabelsToCenter();
        }

        /// <summary>
        /// Places label2 10 pixels left of label1 on the same top edge; with the designer values
        /// (label1 at x 269, label2 59 wide) label2 lands at x 200.
        /// </summary>
        private void MoveLabel2ToLeftOfLabel1()
        {
            if (label1 != null && label2 != null)
            {
                // 算出label2的新位置
                int newX = label1.Left - label2.Width - 10;  // 保证label2紧贴label1的左侧，留出10像素的间隔
                int newY = label1.Top;  // 确保两个label在同一高度

                // 设置label2的新位置
                label2.Location = new Point(newX, newY);
            }
        }

        /// <summary>
        /// Centres the pair in the client width as label2, a 10-pixel gap, then label1. With a
        /// 500-pixel client, label2 59 and label1 38 wide, the total is 107, label2 goes to 250 −
        /// 53 = 197 and label1 to 197 + 59 + 10 = 266.
        /// </summary>
        private void MoveLabelsToCenter()
        {
            if (label1 != null && label2 != null)
            {
                // 计算labels的总宽度
                int totalWidth = label1.Width + label2.Width + 10; // 两个labels之间留出10像素的间隔

                // 计算新的左坐标值
                int newXLabel2 = (this.ClientSize.Width / 2) - (totalWidth / 2);  // 确保label2在中间
                int newXLabel1 = newXLabel2 + label2.Width + 10;  // 保证label1紧贴label2的右侧

                int newY = label1.Top;  // 确保两个label在同一高度

                // 设置label2和label1的新位置
                label2.Location = new Point(newXLabel2, newY);
                label1.Location = new Point(newXLabel1, newY);
            }
        }
        //串口初始化
        private int CpsSpInitial()
        {
            // Each session restarts the block counter and both indexes and redraws the bar at 0%
            // before the port is reopened with fresh settings.
            try
            {
                channelNumber = 0;
                Number = 0;
                SwitchNumber = 0;
                Jdtgxzt();
                // The port is closed before the settings change because SerialPort refuses a new
                // PortName while open; Close on a port that is already closed does nothing.
                sp1.Close();
                sp1.BaudRate = 9600;    // 波特率
                sp1.PortName = MainForm.sp1PortName;
                sp1.DataBits = 8;
                sp1.Parity = Parity.None;
                sp1.StopBits = StopBits.One;
                // DataReceived is raised on a worker thread and the chain it starts updates
                // label1, pictureBox1 and the buttons, so cross-thread checking is switched off;
                // this is a static setting and affects every control in the process.
                Control.CheckForIllegalCrossThreadCalls = false;    // 关闭线程安全检查
                sp1.DataReceived -= Sp1_DataReceived;   // a repeated open adds no second handler
                sp1.DataReceived += Sp1_DataReceived;   // 关联事件
                // Open throws when the port is missing or busy; the catch shows the
                // port-unavailable text and returns 0, and the click handler then leaves the
                // buttons as they were.
                sp1.Open();
                return 1;
            }
            catch
            {
                LT778.MbfForm.MsgString1 = CpsSpDisable_ChEn[MainForm.LanguageNum, 0];
                ShowMessageBox("LT778", LT778.MbfForm.MsgString1);
                return 0;
            }
        }
        // 将字节数组转换为字符串的方法
        private string ByteArrayToHexString(byte[] bytes)
        {
            // Writes two uppercase hex digits per byte with no separators, the form
            // SerialSendDatas parses back; {0x52, 0x45, 0x30, 0x10} becomes "52453010".
            StringBuilder result = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                result.AppendFormat("{0:X2}", b);
            }

            return result.ToString();
        }

        /// <summary>
        /// Sends the 4-byte read request for one block: 0x52, the address channelCount × 16 as high
        /// and low bytes, and 0x10. Block 1107 gives address 17712 = 0x4530, so the bytes 52 45 30
        /// 10. For 1200 and above nothing is sent.
        /// </summary>
        private void SendAddressData(int channelCount)

        {
            if (channelCount >= 1200)
            {
                return;
            }
            int TxAddress = channelCount * 16;

            // 准备要发送的字节数组
            byte[] bytesToSend = new byte[4];
            bytesToSend[0] = 0x52;
            // The (byte) casts keep only the low 8 bits of each part; with the 1200 limit the
            // largest address is 1199 × 16 = 19184, well inside 16 bits.
            bytesToSend[1] = (byte)(TxAddress >> 8);
            bytesToSend[2] = (byte)(TxAddress);
            bytesToSend[3] = 0x10;

            // 转换字节为十六进制字符串
            string hexString = ByteArrayToHexString(bytesToSend);

            SerialSendDatas(hexString);
        }

        /// <summary>
        /// Redraws progress as channelNumber out of 1171 in integer arithmetic. At block 585 the
        /// label shows 58500 / 1171 = 49%, and with a 476-pixel panel the bar is 585 × 472 / 1171 =
        /// 235 pixels wide. Both results are clamped, so counts past 1171 show 100% and a full bar.
        /// </summary>
        private void Jdtgxzt()
        {
            Value100PercentTemp = (channelNumber * 100) / 1171;
            if (Value100PercentTemp > 100)
            {
                Value100PercentTemp = 100;
            }
            label1.Text = Value100PercentTemp.ToString() + "%";

            pictureBox1.Width = (channelNumber * (flowLayoutPanel1.Width - 4)) / 1171;
            if (pictureBox1.Width > flowLayoutPanel1.Width - 4)
            {
                pictureBox1.Width = flowLayoutPanel1.Width - 4;
            }
            pictureBox1.Refresh();
        }



        // ============== 串口基本操作 ==============
        // 关闭串口的方法
        private void CloseSerialPort()
        {
            // The timer is stopped whether or not the port was open, so no later tick counts
            // SpTimeOutCnt down against a closed port.
            if (sp1.IsOpen)
            {
                sp1.Close();
            }
            serialTimer1.Enabled = false;
        }
        // 清空接收数据缓冲区的方法
        private void ClearReceivedDataBuffer()
        {
            // After this the next received chunk is stored from index 0; any bytes that arrived
            // after a matched reply in the same chunk are discarded along with it.
            Array.Clear(receivedDataBuffer, 0, receivedDataBuffer.Length);
            bufferOffset = 0;
        }

        // ============== 串口数据接收处理 ==============

        public static string NativeInfoDataProcessing(string nativeInfo, byte[] channelData)
        {
            // Reads the 16 data bytes at offsets 4–19 of a reply frame and appends each as one
            // char with the same code value, skipping 0x00 and 0xFF. The length check stops early
            // for arrays shorter than 20. Example: bytes 31 32 33 FF … append "123" to nativeInfo.
            int index = 4;

            // 提取嵌入信息
            for (int i = 0; i <= 15; i++)
            {
                // 检查索引是否超出范围，如果超出则退出循环
                if (index >= channelData.Length)
                    break;

                // 只有当字节不是 FF 和 0 时才处理
                if (channelData[index] != 0xFF && channelData[index] != 0x00)
                {
                    // 将满足条件的字节转换成字符，并追加到嵌入信息字符串中
                    nativeInfo += ((char)channelData[index]).ToString();
                }

                index++;

            }
            return nativeInfo;
        }
        //  信道密码解码
        public static void PasswordSerialDataProcessing(byte[] channelData)
        {
            // Fills the static passwordComparison that step 2 of ProcessReceivedData and the step
            // 6 branch of the timer compare with MainForm.Programmingpassword.
            passwordComparison = "";
            passwordComparison = NativeInfoDataProcessing(passwordComparison, channelData);

            // 确定 passwordComparison 的字节长度
            int passwordByteLength = System.Text.Encoding.Default.GetBytes(passwordComparison).Length;

            // 如果字节长度大于 12，进行截取
            if (passwordByteLength > 12)
            {
                // When the text needs more than 12 bytes in the system ANSI code page, (byteLength
                // − 12) characters are cut from its end. A 16-character ASCII string therefore
                // keeps its first 12. Text of 12 bytes or fewer is left whole.
                passwordComparison = passwordComparison.Substring(0, passwordComparison.Length - (passwordByteLength - 12));
            }
        }
        // 数据处理方法
        private void ProcessReceivedData()
        {
            // The loops test i <= bufferOffset − repeatCounter, so a pattern is only checked once
            // repeatCounter bytes from i are in the buffer; until then the bytes stay buffered and
            // the next DataReceived call rescans from index 0.
            int i = 0;
            int repeatCounter = 3;

            // Each case looks for the reply it expects anywhere in the buffer, so leading stray
            // bytes are skipped. A match normally clears the buffer, sends the next request and
            // advances CpsStep; a buffer with no match is left for the next chunk. Steps 5 and 6
            // have no case, so replies then are ignored.
            switch (CpsStep)
            {
                // Handshake reply: the bytes 51 58 06 anywhere in the buffer.
                // SerialSendDatas("02") then sends the single byte 0x02, and step 1 waits for the
                // next reply. SpTimeOutCnt is not reloaded here, so step 1 has whatever ticks were
                // left.
                case 0:
                    for (i = 0; i <= bufferOffset - repeatCounter; i++)
                    {
                        if (receivedDataBuffer[i] == 0x51 && receivedDataBuffer[i + 1] == 0x58 && receivedDataBuffer[i + 2] == 0x06)
                        {
                            ClearReceivedDataBuffer();
                            SerialSendDatas("02");
                            spComForm.CpsStep = 1;
                            break;
                        }
                    }
                    break;

                // The step 1 reply is 16 bytes with a fixed six-byte signature at offsets 0–5 and
                // 0x06 at offset 15; bytes 6–14 are not checked. Next comes the read request for
                // block 1107, whose reply step 2 decodes as the radio's password.
                case 1:
                    repeatCounter = 16;
                    for (i = 0; i <= bufferOffset - repeatCounter; i++)
                    {
                        if (receivedDataBuffer[i] == 0x4C && receivedDataBuffer[i + 1] == 0x55 && receivedDataBuffer[i + 2] == 0x49 && receivedDataBuffer[i + 3] == 0x54 && receivedDataBuffer[i + 4] == 0x4F && receivedDataBuffer[i + 5] == 0x4E && receivedDataBuffer[i + 15] == 0x06)
                        {
                            ClearReceivedDataBuffer();
                            SendAddressData(1107);
                            spComForm.SpTimeOutCnt = 30;
                            spComForm.CpsStep = 2;
                            break;
                        }
                    }
                    break;

                // A reply block is 22 bytes starting with 0x57 and ending with 0x06 at offset 21;
                // the checksum at offset 20 is not verified on read.
                case 2:
                    repeatCounter = 22;

                    for (i = 0; i <= bufferOffset - repeatCounter; i++)
                    {
                        if (receivedDataBuffer[i] == 0x57 && receivedDataBuffer[i + 21] == 0x6)
                        {
                            byte[] channelData = new byte[22];

                            // 使用 Array.Copy 提取数据
                            Array.Copy(receivedDataBuffer, i, channelData, 0, 22);

                            //  机器密码解码
                            PasswordSerialDataProcessing(channelData);

                            // An empty decoded password, such as a data area holding only 0x00 or
                            // 0xFF bytes, is accepted without comparing. On a mismatch the buffer
                            // is kept, and step 6 with 5 ticks lets the timer reset the form and
                            // ask for the password.
                            if ((passwordComparison != MainForm.Programmingpassword) && (passwordComparison != ""))
                            {
                                //使通讯超时做 读写操作  改为比较密码
                                spComForm.SpTimeOutCnt = 5;
                                spComForm.CpsStep = 6;
                            }
                            else
                            {
                                ClearReceivedDataBuffer();
                                // 不管是读还是写多发送一个成员通讯地址
                                if (spComForm.CpsRead == 1)
                                {
                                    // A read starts by requesting block 0, since CpsSpInitial
                                    // reset channelNumber; a write instead sends block 0 at once
                                    // and counts it as done.
                                    SendAddressData(channelNumber);
                                }
                                else if (spComForm.CpsRead == 0)
                                {
                                    // From here each 0x06 acknowledgement in step 3 triggers the
                                    // next block, so the radio paces the whole write.
                                    ChannelParameterWriteDataPreparation();
                                    channelNumber++;
                                }

                                spComForm.SpTimeOutCnt = 30;
                                spComForm.CpsStep = 3;
                            }
                            break;
                        }
                    }
                    break;

                case 3:
                    if (spComForm.CpsRead == 1)
                    {
                        repeatCounter = 22;
                        // 进行读操作的逻辑
                        for (i = 0; i <= bufferOffset - repeatCounter; i++)
                        {
                            if (receivedDataBuffer[i] == 0x57 && receivedDataBuffer[i + 21] == 0x6)
                            {
                                byte[] channelData = new byte[22];
                                Array.Copy(receivedDataBuffer, i, channelData, 0, 22);

                                //将信道数据解码
                                ProcessChannelData(channelData);

                                ClearReceivedDataBuffer();
                                // Advances to the next block; reaching 1099 jumps to 1130, so
                                // blocks 1099–1129 are never requested or decoded.
                                channelNumber++;
                                if (channelNumber == 1099)
                                {
                                    channelNumber = 1130;
                                }

                                //进度提示计算
                                Jdtgxzt();

                                spComForm.SpTimeOutCnt = 30;
                                // The last block requested is 1171; once the counter passes it the
                                // closing command goes out and step 5 lets five ticks pass before
                                // the timer reports success. No reply to the closing command is
                                // checked.
                                if (channelNumber > 1171)//读所有数据结束
                                {
                                    SerialSendDatas("454E44");
                                    spComForm.CpsStep = 5;//跳转到读完成处理
                                    spComForm.SpTimeOutCnt = 5;
                                    Updatefrequencytable();
                                }
                                else
                                {
                                    SendAddressData(channelNumber);
                                }
                                break;
                            }
                        }
                    }
                    else if (spComForm.CpsRead == 0)
                    {
                        // For writes a single 0x06 byte anywhere in the buffer counts as the
                        // acknowledgement of the block just sent, and the next block is built and
                        // sent straight away.
                        repeatCounter = 1;
                        // 进行写操作的逻辑
                        for (i = 0; i <= bufferOffset - repeatCounter; i++)
                        {
                            if (receivedDataBuffer[i] == 0x6)
                            {
                                ClearReceivedDataBuffer();

                                ChannelParameterWriteDataPreparation();

                                channelNumber++;

                                //进度提示计算
                                Jdtgxzt();

                                spComForm.SpTimeOutCnt = 30;
                                // After block 1171 has been sent the counter stands at 1172, so
                                // step 4 waits for that block's acknowledgement before the closing
                                // command.
                                if (channelNumber > 1171)//写所有数据结束
                                {
                                    spComForm.CpsStep = 4;//写结束成功
                                }
                                break;
                            }
                        }
                    }
                    break;

                case 4:
                    if (spComForm.CpsRead == 0)
                    {
                        repeatCounter = 1;
                        // 进行写操作的逻辑
                        for (i = 0; i <= bufferOffset - repeatCounter; i++)
                        {
                            if (receivedDataBuffer[i] == 0x6)
                            {
                                ClearReceivedDataBuffer();
                                SerialSendDatas("454E44");
                                spComForm.SpTimeOutCnt = 5;
                                spComForm.CpsStep = 5;
                                break;
                            }
                        }
                    }
                    break;


            }
        }
        // 串口接收数据的事件处理方法
        private void Sp1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads everything the port has buffered, appends it after bufferOffset and reruns the
            // state machine, so a reply may arrive split across several events.
            try
            {
                // 从串口读取数据
                byte[] tempBuffer = new byte[sp1.BytesToRead];
                sp1.Read(tempBuffer, 0, tempBuffer.Length);

                // 检查缓冲区是否需要扩展
                if (bufferOffset + tempBuffer.Length > receivedDataBuffer.Length)
                {
                    // 扩展缓冲区大小
                    int newBufferSize = receivedDataBuffer.Length * 2;
                    // The buffer doubles, or grows to exactly the size needed if doubling is not
                    // enough: 120 bytes held plus 300 arriving into 128 gives 256 < 420, so 420 is
                    // used. Only the first bufferOffset bytes are carried over.
                    if (newBufferSize < bufferOffset + tempBuffer.Length)
                    {
                        newBufferSize = bufferOffset + tempBuffer.Length;
                    }
                    byte[] newBuffer = new byte[newBufferSize];
                    Array.Copy(receivedDataBuffer, 0, newBuffer, 0, bufferOffset);
                    receivedDataBuffer = newBuffer;
                }

                // 将数据复制到缓冲区的指定位置
                Array.Copy(tempBuffer, 0, receivedDataBuffer, bufferOffset, tempBuffer.Length);
                bufferOffset += tempBuffer.Length;

                ProcessReceivedData();
            }
            catch (Exception ex)
            {
                ShowMessageBox(ErrorMessages_ChEn[0, MainForm.LanguageNum], ex.Message);
                ResetUI();
            }
        }
        /// <summary>
        /// Returns the dialog to idle after an error: all three buttons enabled, port closed and
        /// timer stopped through CloseSerialPort, step and block counter at 0. Focus goes to the
        /// button that matches CpsRead.
        /// </summary>
        private void ResetUI()
        {
            btnCpsRead.Enabled = true;
            btnCpsWrite.Enabled = true;
            btnCpsCancel.Enabled = true;
            CloseSerialPort();
            spComForm.CpsStep = 0;
            channelNumber = 0;
            if (spComForm.CpsRead == 1)
            {
                btnCpsRead.Select();
            }
            else
            {
                btnCpsWrite.Select();
            }
        }

        //========================================
        //字符串转换成byte[]
        public void SerialSendDatas(string strTemp)
        {
            // Takes hex digit pairs: "02" gives the single byte 0x02, and "57001010…" gives 0x57,
            // 0x00, 0x10, 0x10 and so on. A trailing odd digit is dropped by the length / 2.
            LastSendNum = strTemp.Length / 2;
            byte[] SendSerial = new byte[LastSendNum];

            // Both port buffers are emptied before every send, so unread input and unsent output
            // from the previous exchange are dropped and only replies to this send are collected.
            sp1.DiscardInBuffer();
            sp1.DiscardOutBuffer();
            try
            {
                for (int i = 0; i < LastSendNum; i++)
                {
                    string tempStrVar = strTemp.Substring(2 * i, 2);
                    // Convert.ToByte with base 16 throws FormatException on a non-hex pair, which
                    // the catch handles the same way as a port error.
                    SendSerial[i] = Convert.ToByte(tempStrVar, 16);
                }

                sp1.Write(SendSerial, 0, LastSendNum);
            }
            catch (Exception ex)
            {
                // The catch closes the port through ResetUI; callers that continue after a send
                // check sp1.IsOpen to notice this.
                ShowMessageBox(ErrorMessages_ChEn[0, MainForm.LanguageNum], ex.Message);
                ResetUI();
                return;
            }
        }

        // --------------主界面按键操作相关函数--------------
        private void BtnCpsRead_Click(object sender, EventArgs e)
        {
            // Mode and step are set before CpsSpInitial opens the port, so the handlers already
            // see the new session when the first byte arrives.
            Value100Percent = 0;
            spComForm.CpsRead = 1;
            spComForm.CpsStep = 0;
            if (CpsSpInitial() == 1)
            {
                // The first handshake send counts as 1; the timer resends it while FistCatchNum is
                // below 5.
                spComForm.FistCatchNum = 1;
                SerialSendDatas("50524F4752414D");
                // A failed send has already closed the port and reset the dialog.
                if (!sp1.IsOpen)
                {
                    return;
                }
                // With a 20 ms tick and SpTimeOutCnt 30, a missing reply ends a step after about
                // 0.6 s nominally, and in step 0 the handshake is resent roughly every 11 ticks.
                serialTimer1.Interval = 20;
                serialTimer1.Enabled = true;

                // All buttons stay disabled until HandleTimeout or ResetUI enables them, so no
                // second session can be started over a running one; WndProc drops the title-bar
                // close once the handshake reply moves CpsStep off 0.
                btnCpsRead.Enabled = false;
                btnCpsWrite.Enabled = false;
                btnCpsCancel.Enabled = false;

                spComForm.MsgBoxType = spComForm.SpStts.FistCatch.ToString();
                spComForm.SpTimeOutCnt = 30;

                // The title shows the running action while the session lasts.
                this.Text = CpsReadText_ChEn[MainForm.LanguageNum, 0];
            }
        }

        /// <summary>
        /// Same sequence as BtnCpsRead_Click but with CpsRead 0, so step 2 starts sending blocks
        /// instead of requesting them.
        /// </summary>
        private void BtnCpsWrite_Click(object sender, EventArgs e)
        {
            Value100Percent = 0;
            spComForm.CpsRead = 0;
            spComForm.CpsStep = 0;
            if (CpsSpInitial() == 1)
            {
                spComForm.FistCatchNum = 1;
                SerialSendDatas("50524F4752414D");
                // A failed send has already closed the port and reset the dialog.
                if (!sp1.IsOpen)
                {
                    return;
                }
                serialTimer1.Interval = 20;
                serialTimer1.Enabled = true;

                btnCpsRead.Enabled = false;
                btnCpsWrite.Enabled = false;
                btnCpsCancel.Enabled = false;

                spComForm.MsgBoxType = spComForm.SpStts.FistCatch.ToString();
                spComForm.SpTimeOutCnt = 30;

                this.Text = CpsWrite_ChEn[MainForm.LanguageNum, 0];
            }
        }

        /// <summary>
        /// Leaves the dialog the same way as the close handler: clears MainForm.SpFormTop and
        /// CpsStep, stops the timer, closes the port and disposes the form. The button is disabled
        /// during a session, so it acts only between sessions.
        /// </summary>
        private void BtnCpsCancel_Click(object sender, EventArgs e)
        {
            MainForm.SpFormTop = 0;
            spComForm.CpsStep = 0;
            serialTimer1.Enabled = false;
            sp1.Close();
            this.Dispose();
        }

        // 串口定时器
        private void SerialTimer1_Tick(object sender, EventArgs e)
        {


            // 首次联通
            if (spComForm.CpsStep == 0 && spComForm.SpTimeOutCnt < 20)
            {
                // Handshake resend: in step 0 SpTimeOutCnt starts at 30 and counts down, and when
                // it is below 20 at the start of a tick the handshake goes out again and the count
                // is reloaded, so every 11 ticks. After the fifth send, FistCatchNum 5, the next
                // retry point reports the first-catch timeout instead.
                if (spComForm.FistCatchNum < 5)
                {
                    SerialSendDatas("50524F4752414D");
                    spComForm.SpTimeOutCnt = 30;
                    spComForm.FistCatchNum += 1;
                }
                else
                {
                    HandleTimeout("First Catch Timeout");
                    return;
                }
            }

            // Outside step 0 only a received reply reloads the count, so 30 ticks of silence bring
            // it to 0 and end the session; in step 0 the reload above keeps it from reaching 0.
            spComForm.SpTimeOutCnt--;
            if (spComForm.SpTimeOutCnt == 0)
            {
                // Step 6: the form is reset and the port closed first, then the password dialog is
                // shown modally. If MainForm.Programmingpassword now equals the password decoded
                // from block 1107, the same action is restarted through its click handler, which
                // runs the handshake and password check again.
                if (spComForm.CpsStep == 6)
                {
                    ResetUI();
                    PWForm passForm1 = new PWForm(dataLt778);
                    passForm1.ShowDialog(this);
                    if (passwordComparison != MainForm.Programmingpassword)
                    {
                        ShowMessageBox("LT778", MainForm.LanguageNum == 0 ? "密码错误" : "PassWord Failure!");
                        return;
                    }
                    else
                    {
                        if (spComForm.CpsRead == 1)
                        {
                            // Calling the click handler directly restarts the whole session from
                            // CpsSpInitial; the handler does not use sender or e.
                            object sender1 = null; EventArgs e1 = EventArgs.Empty; BtnCpsRead_Click(sender1, e1);
                            return;
                        }
                        else
                        {
                            object sender1 = null; EventArgs e1 = EventArgs.Empty; BtnCpsWrite_Click(sender1, e1);
                            return;
                        }
                    }

                }
                // Step 5 reaching 0 means the closing command was sent and the quiet period
                // passed, which is reported as success.
                if (spComForm.CpsStep == 5)
                {
                    HandleTimeout("Operation Success");
                    return;
                }
                // Any other step reaching 0 means an expected reply did not arrive in time.
                HandleTimeout("Operation Timeout");
            }
        }

        /// <summary>
        /// Ends a session by kind: "First Catch Timeout" and "Operation Timeout" show the timeout
        /// text, "Operation Success" the read or write success text, so callers have to pass these
        /// exact strings. Afterwards the buttons are enabled, CpsStep returns to 0, the matching
        /// button gets focus and the bar shows the final count, 100% after a full transfer because
        /// 1172 × 100 / 1171 = 100.
        /// </summary>
        private void HandleTimeout(string timeoutType)
        {
            // 关闭串口 & msg提示
            CloseSerialPort();

            MsgBoxType = timeoutType;

            if (timeoutType == "First Catch Timeout")
            {
                LT778.MbfForm.MsgString1 = CpsTimeOut_ChEn[MainForm.LanguageNum, 0];
            }
            else if (MsgBoxType == "Operation Success")
            {
                if (spComForm.CpsRead == 0)
                {
                    LT778.MbfForm.MsgString1 = CpsWriteOk_ChEn[MainForm.LanguageNum, 0];
                }
                else
                {
                    LT778.MbfForm.MsgString1 = CpsReadOkText_ChEn[MainForm.LanguageNum, 0];
                    // Only a finished read calls CkRefreshData on the main form; a finished write
                    // does not.
                    this.mainForm.CkRefreshData();
                }
            }
            else
            {
                LT778.MbfForm.MsgString1 = CpsTimeOut_ChEn[MainForm.LanguageNum, 0];
            }
            // The message box is modal, so the buttons are enabled only after the user dismisses
            // it.
            ShowMessageBox("LT778", LT778.MbfForm.MsgString1);

            // 恢复按钮状态
            btnCpsRead.Enabled = true;
            btnCpsWrite.Enabled = true;
            btnCpsCancel.Enabled = true;

            // 重置步骤
            spComForm.CpsStep = 0;

            // 恢复读取或写入按钮焦点
            if (spComForm.CpsRead == 1)
            {
                btnCpsRead.Select();
            }
            else
            {
                btnCpsWrite.Select();
            }
            //进度显示
            Jdtgxzt();
        }

        /// <summary>
        /// Builds a small modal dialog with the OK text in the current language. The label wraps at
        /// 300 pixels, and the form is at least 180 wide and tall enough for the label, two button
        /// heights and padding. Example: a 250×14 label at (10, 20) gives a 270×122 form with the
        /// button at (95, 54).
        /// </summary>
        private static void ShowMessageBox(string title, string message)
        {
            string OKString1;
            if (MainForm.LanguageNum == 0)
            {
                OKString1 = "确定";
            }
            else
            {
                OKString1 = "OK";
            }

            Form messageBoxForm = new Form();
            messageBoxForm.Text = title;
            messageBoxForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            messageBoxForm.MaximizeBox = false;
            messageBoxForm.MinimizeBox = false;
            messageBoxForm.StartPosition = FormStartPosition.CenterScreen;

            Label label = new Label();
            label.Text = message;
            label.Location = new Point(10, 20);
            label.AutoSize = false;
            label.MaximumSize = new Size(300, 0);  // 限制最大宽度为 300
            // With AutoSize off, the label's size comes from measuring the text wrapped at the
            // 300-pixel limit.
            Size textSize = TextRenderer.MeasureText(message, label.Font, label.MaximumSize, TextFormatFlags.WordBreak);
            label.Size = textSize;

            Button okButton = new Button();
            okButton.Text = OKString1;
            okButton.Size = new Size(80, 24);
            okButton.Click += (sender, e) => messageBoxForm.Close();

            int padding = 20;
            int formWidth = Math.Max(180, label.Width + padding);
            int formHeight = label.Bottom + okButton.Height * 2 + 2 * padding;

            messageBoxForm.Size = new Size(formWidth, formHeight);
            okButton.Location = new Point((formWidth - okButton.Width) / 2, formHeight - okButton.Height * 2 - padding);

            messageBoxForm.Controls.Add(label);
            messageBoxForm.Controls.Add(okButton);

            // ShowDialog blocks until OK or the close box; the form is disposed explicitly
            // afterwards because a form shown as a dialog is not disposed when it closes.
            messageBoxForm.ShowDialog();
            messageBoxForm.Dispose();
        }
        // ============================= 读 写 数 据 调 用 函 数 ======================
        public int SubAudioSerialDecode(byte[] channelData)
        {
            // Turns the receive tone fields into one number: the low two bits of byte 10 choose
            // the kind and byte 11 is an index. Kind 1 gives index + 1, kind 2 index + 51, kind 3
            // index + 158, kind 0 gives 0. Example: byte 10 = 0x03, byte 11 = 0 gives 158. Higher
            // bits of byte 10 are ignored.
            int SubAudioValue = 0;

            int CtctssDcsFlag = 0;
            if ((channelData[10] & 0x03) == 0x03)
            {
                CtctssDcsFlag = channelData[11];
                // 值为 3 的情况，DCS
                SubAudioValue = CtctssDcsFlag + 1 + 50 + 107;
            }
            else if ((channelData[10] & 0x03) == 0x02)
            {
                CtctssDcsFlag = channelData[11];
                // 值为 2 的情况，CTCSS
                SubAudioValue = CtctssDcsFlag + 1 + 50;
            }
            else if ((channelData[10] & 0x03) == 0x01)
            {
                CtctssDcsFlag = channelData[11];
                // 值为 1 的情况
                SubAudioValue = CtctssDcsFlag + 1;
            }

            return SubAudioValue;

        }

        /// <summary>
        /// Same mapping as SubAudioSerialDecode, read from byte 12 for the kind and byte 13 for the
        /// index; byte 12 = 0x01 with byte 13 = 4 gives 5.
        /// </summary>
        public int SubAudioSerialEncode(byte[] channelData)
        {
            int SubAudioValue = 0;

            int CtctssDcsFlag = 0;
            if ((channelData[12] & 0x03) == 0x03)
            {
                CtctssDcsFlag = channelData[13];
                // 值为 3 的情况，DCS
                SubAudioValue = CtctssDcsFlag + 1 + 50 + 107;

            }
            else if ((channelData[12] & 0x03) == 0x02)
            {
                CtctssDcsFlag = channelData[13];
                // 值为 2 的情况，CTCSS
                SubAudioValue = CtctssDcsFlag + 1 + 50;
            }
            else if ((channelData[12] & 0x03) == 0x01)
            {
                CtctssDcsFlag = channelData[13];
                // 值为 1 的情况
                SubAudioValue = CtctssDcsFlag + 1;
            }

            return SubAudioValue;
        }

        // read 信道信息解析
        public void ChannelReceivingFrequencyVFOMEM(byte[] channelData)
        {
            // 通道读操作
            if (channelData[5] != 0xFF)
            {
                // Byte 5 = 0xFF marks an empty slot. Otherwise bytes 5:4 are a big-endian count of
                // 5 kHz steps and bytes 7:6 an offset in Hz, and the sum in MHz is formatted with
                // five decimals. Example: bytes 5, 4 = 0x71, 0xAD (29101) with 7, 6 = 0 gives
                // 145505000 Hz, shown as "145.50500".
                int FrequencyDec = (channelData[7] << 8) | (channelData[6]);
                // 计算第二部分，即 FrequencyDec 转换为 MHz 并保持小数点后五位
                string FrequencyValue = ((channelData[5] * 256 * 5000 + channelData[4] * 5000) / 1000000.0 + FrequencyDec / 1000000.0).ToString("F5");
                // VFOMEM blocks 0–8 fill slots 0–8; Number was reset to 0 at block 0 by
                // ProcessChannelData.
                dataLt778.VFOMEMFrequencytable[Number] = FrequencyValue;

                // Byte 9 flags: 0x20 AMPower, 0x08 AMLow, 0x10 AMMiddle, 0x01 FMLow, 0x02
                // FMMiddle, 0x04 FMHigh, and FMPower 1 for 0x40 or 2 for 0x80. Each field is set
                // to 0 first so the slot never keeps a value from an earlier read.
                dataLt778.VFOMEMAMPower[Number] = 0;
                if ((channelData[9] & 0x20) != 0)
                {
                    dataLt778.VFOMEMAMPower[Number] = 1;
                }

                dataLt778.VFOMEMAMLow[Number] = 0;
                if ((channelData[9] & 0x08) != 0)
                {
                    dataLt778.VFOMEMAMLow[Number] = 1;
                }

                dataLt778.VFOMEMAMMiddle[Number] = 0;
                if ((channelData[9] & 0x10) != 0)
                {
                    dataLt778.VFOMEMAMMiddle[Number] = 1;
                }

                dataLt778.VFOMEMFMPower[Number] = 0;
                if ((channelData[9] & 0x40) != 0)
                {
                    dataLt778.VFOMEMFMPower[Number] = 1;
                }

                // Tested after 0x40, so with both bits set FMPower ends as 2; byte 9 = 0xC5 gives
                // FMPower 2, FMHigh 1 and FMLow 1.
                if ((channelData[9] & 0x80) != 0)
                {
                    dataLt778.VFOMEMFMPower[Number] = 2;
                }

                dataLt778.VFOMEMFMLow[Number] = 0;
                if ((channelData[9] & 0x01) != 0)
                {
                    dataLt778.VFOMEMFMLow[Number] = 1;
                }

                dataLt778.VFOMEMFMMiddle[Number] = 0;
                if ((channelData[9] & 0x02) != 0)
                {
                    dataLt778.VFOMEMFMMiddle[Number] = 1;
                }

                dataLt778.VFOMEMFMHigh[Number] = 0;
                if ((channelData[9] & 0x04) != 0)
                {
                    dataLt778.VFOMEMFMHigh[Number] = 1;
                }

                // Byte 8: 0x01 sets AMFM and 0x02 sets AMFMLock; the other bits are not read.
                dataLt778.VFOMEMAMFM[Number] = 0;
                if ((channelData[8] & 0x01) != 0)
                {
                    dataLt778.VFOMEMAMFM[Number] = 1;
                }

                dataLt778.VFOMEMAMFMLock[Number] = 0;
                if ((channelData[8] & 0x02) != 0)
                {
                    dataLt778.VFOMEMAMFMLock[Number] = 1;
                }

                // Byte 14: 0x04 NBANL, 0x20 TSQ, and Busy 1 for 0x40 or 2 for 0x80, the later test
                // winning when both are set.
                dataLt778.VFOMEMNBANL[Number] = 0;
                if ((channelData[14] & 0x04) != 0)
                {
                    dataLt778.VFOMEMNBANL[Number] = 1;
                }

                dataLt778.VFOMEMBusy[Number] = 0;
                if ((channelData[14] & 0x40) != 0)
                {
                    dataLt778.VFOMEMBusy[Number] = 1;
                }

                if ((channelData[14] & 0x80) != 0)
                {
                    dataLt778.VFOMEMBusy[Number] = 2;
                }

                dataLt778.VFOMEMTSQ[Number] = 0;
                if ((channelData[14] & 0x20) != 0)
                {
                    dataLt778.VFOMEMTSQ[Number] = 1;
                }

                // Byte 16: 0x20 REPEnable, and Rep 1 for 0x40 or 2 for 0x80, 0x80 winning. Its low
                // five bits and bytes 17–19 are not read.
                dataLt778.VFOMEMREPEnable[Number] = 0;
                if ((channelData[16] & 0x20) != 0)
                {
                    dataLt778.VFOMEMREPEnable[Number] = 1;
                }

                dataLt778.VFOMEMRep[Number] = 0;
                if ((channelData[16] & 0x40) != 0)
                {
                    dataLt778.VFOMEMRep[Number] = 1;
                }

                if ((channelData[16] & 0x80) != 0)
                {
                    dataLt778.VFOMEMRep[Number] = 2;
                }

                // Byte 15 is stored as it is; bytes 10–13 go through the two tone decoders.
                dataLt778.VFOMEMRBTone[Number] = channelData[15];
                dataLt778.VFOMEMCTCSSDCSDecode[Number] = SubAudioSerialDecode(channelData);
                dataLt778.VFOMEMCTCSSDCSEncode[Number] = SubAudioSerialEncode(channelData);

            }
            else
            {
                // An empty slot resets every field of the entry, so values from an earlier read or
                // edit do not survive.
                dataLt778.VFOMEMFrequencytable[Number] = "";
                dataLt778.VFOMEMAMPower[Number] = 0;
                dataLt778.VFOMEMAMLow[Number] = 0;
                dataLt778.VFOMEMAMMiddle[Number] = 0;
                dataLt778.VFOMEMFMPower[Number] = 0;
                dataLt778.VFOMEMFMLow[Number] = 0;
                dataLt778.VFOMEMFMMiddle[Number] = 0;
                dataLt778.VFOMEMFMHigh[Number] = 0;
                dataLt778.VFOMEMAMFM[Number] = 0;
                dataLt778.VFOMEMAMFMLock[Number] = 0;
                dataLt778.VFOMEMNBANL[Number] = 0;
                dataLt778.VFOMEMBusy[Number] = 0;
                dataLt778.VFOMEMTSQ[Number] = 0;
                dataLt778.VFOMEMREPEnable[Number] = 0;
                dataLt778.VFOMEMRep[Number] = 0;
                dataLt778.VFOMEMRBTone[Number] = 0;
                dataLt778.VFOMEMCTCSSDCSDecode[Number] = 0;
                dataLt778.VFOMEMCTCSSDCSEncode[Number] = 0;

            }
            // Advances for empty and filled slots alike, so each block lands in its own slot.
            Number++;

        }

        /// <summary>
        /// Same layout as the VFOMEM decoder, including the offset in bytes 7:6.
        /// </summary>
        public void ChannelReceivingFrequencyM10(byte[] channelData)
        {
            // 通道读操作
            if (channelData[5] != 0xFF)
            {
                // M10 blocks 9–328 fill slots 0–319; ProcessChannelData resets Number to 0 at
                // block 9 before this runs.
                int FrequencyDec = (channelData[7] << 8) | (channelData[6]);
                // 计算第二部分，即 FrequencyDec 转换为 MHz 并保持小数点后五位
                string FrequencyValue = ((channelData[5] * 256 * 5000 + channelData[4] * 5000) / 1000000.0 + FrequencyDec / 1000000.0).ToString("F5");
                dataLt778.M10Frequencytable[Number] = FrequencyValue;

                dataLt778.M10AMPower[Number] = 0;
                if ((channelData[9] & 0x20) != 0)
                {
                    dataLt778.M10AMPower[Number] = 1;
                }
                dataLt778.M10AMLow[Number] = 0;
                if ((channelData[9] & 0x08) != 0)
                {
                    dataLt778.M10AMLow[Number] = 1;
                }
                dataLt778.M10AMMiddle[Number] = 0;
                if ((channelData[9] & 0x10) != 0)
                {
                    dataLt778.M10AMMiddle[Number] = 1;
                }
                dataLt778.M10FMPower[Number] = 0;
                if ((channelData[9] & 0x40) != 0)
                {
                    dataLt778.M10FMPower[Number] = 1;
                }
                if ((channelData[9] & 0x80) != 0)
                {
                    dataLt778.M10FMPower[Number] = 2;
                }
                dataLt778.M10FMLow[Number] = 0;
                if ((channelData[9] & 0x01) != 0)
                {
                    dataLt778.M10FMLow[Number] = 1;
                }
                dataLt778.M10FMMiddle[Number] = 0;
                if ((channelData[9] & 0x02) != 0)
                {
                    dataLt778.M10FMMiddle[Number] = 1;
                }
                dataLt778.M10FMHigh[Number] = 0;
                if ((channelData[9] & 0x04) != 0)
                {
                    dataLt778.M10FMHigh[Number] = 1;
                }
                dataLt778.M10AMFM[Number] = 0;
                if ((channelData[8] & 0x01) != 0)
                {
                    dataLt778.M10AMFM[Number] = 1;
                }
                dataLt778.M10AMFMLock[Number] = 0;
                if ((channelData[8] & 0x02) != 0)
                {
                    dataLt778.M10AMFMLock[Number] = 1;
                }
                dataLt778.M10NBANL[Number] = 0;
                if ((channelData[14] & 0x04) != 0)
                {
                    dataLt778.M10NBANL[Number] = 1;
                }
                dataLt778.M10Busy[Number] = 0;
                if ((channelData[14] & 0x40) != 0)
                {
                    dataLt778.M10Busy[Number] = 1;
                }
                if ((channelData[14] & 0x80) != 0)
                {
                    dataLt778.M10Busy[Number] = 2;
                }
                dataLt778.M10TSQ[Number] = 0;
                if ((channelData[14] & 0x20) != 0)
                {
                    dataLt778.M10TSQ[Number] = 1;
                }
                dataLt778.M10REPEnable[Number] = 0;
                if ((channelData[16] & 0x20) != 0)
                {
                    dataLt778.M10REPEnable[Number] = 1;
                }
                dataLt778.M10Rep[Number] = 0;
                if ((channelData[16] & 0x40) != 0)
                {
                    dataLt778.M10Rep[Number] = 1;
                }
                if ((channelData[16] & 0x80) != 0)
                {
                    dataLt778.M10Rep[Number] = 2;
                }
                dataLt778.M10RBTone[Number] = channelData[15];
                dataLt778.M10CTCSSDCSDecode[Number] = SubAudioSerialDecode(channelData);
                dataLt778.M10CTCSSDCSEncode[Number] = SubAudioSerialEncode(channelData);

            }
            else
            {
                dataLt778.M10Frequencytable[Number] = "";
                dataLt778.M10AMPower[Number] = 0;
                dataLt778.M10AMLow[Number] = 0;
                dataLt778.M10AMMiddle[Number] = 0;
                dataLt778.M10FMPower[Number] = 0;
                dataLt778.M10FMLow[Number] = 0;
                dataLt778.M10FMMiddle[Number] = 0;
                dataLt778.M10FMHigh[Number] = 0;
                dataLt778.M10AMFM[Number] = 0;
                dataLt778.M10AMFMLock[Number] = 0;
                dataLt778.M10NBANL[Number] = 0;
                dataLt778.M10Busy[Number] = 0;
                dataLt778.M10TSQ[Number] = 0;
                dataLt778.M10REPEnable[Number] = 0;
                dataLt778.M10Rep[Number] = 0;
                dataLt778.M10RBTone[Number] = 0;
                dataLt778.M10CTCSSDCSDecode[Number] = 0;
                dataLt778.M10CTCSSDCSEncode[Number] = 0;

            }
            Number++;
        }

        /// <summary>
        /// HF blocks 329–728 fill slots 0–399, with the same byte layout and the same full reset of
        /// an empty slot as the VFOMEM decoder.
        /// </summary>
        public void ChannelReceivingFrequencyHF(byte[] channelData)
        {
            // 通道读操作
            if (channelData[5] != 0xFF)
            {
                int FrequencyDec = (channelData[7] << 8) | (channelData[6]);
                // 计算第二部分，即 FrequencyDec 转换为 MHz 并保持小数点后五位
                string FrequencyValue = ((channelData[5] * 256 * 5000 + channelData[4] * 5000) / 1000000.0 + FrequencyDec / 1000000.0).ToString("F5");
                dataLt778.HFFrequencytable[Number] = FrequencyValue;

                dataLt778.HFAMPower[Number] = 0;
                if ((channelData[9] & 0x20) != 0)
                {
                    dataLt778.HFAMPower[Number] = 1;
                }
                dataLt778.HFAMLow[Number] = 0;
                if ((channelData[9] & 0x08) != 0)
                {
                    dataLt778.HFAMLow[Number] = 1;
                }
                dataLt778.HFAMMiddle[Number] = 0;
                if ((channelData[9] & 0x10) != 0)
                {
                    dataLt778.HFAMMiddle[Number] = 1;
                }
                dataLt778.HFFMPower[Number] = 0;
                if ((channelData[9] & 0x40) != 0)
                {
                    dataLt778.HFFMPower[Number] = 1;
                }
                if ((channelData[9] & 0x80) != 0)
                {
                    dataLt778.HFFMPower[Number] = 2;
                }
                dataLt778.HFFMLow[Number] = 0;
                if ((channelData[9] & 0x01) != 0)
                {
                    dataLt778.HFFMLow[Number] = 1;
                }
                dataLt778.HFFMMiddle[Number] = 0;
                if ((channelData[9] & 0x02) != 0)
                {
                    dataLt778.HFFMMiddle[Number] = 1;
                }
                dataLt778.HFFMHigh[Number] = 0;
                if ((channelData[9] & 0x04) != 0)
                {
                    dataLt778.HFFMHigh[Number] = 1;
                }
                dataLt778.HFAMFM[Number] = 0;
                if ((channelData[8] & 0x01) != 0)
                {
                    dataLt778.HFAMFM[Number] = 1;
                }
                dataLt778.HFAMFMLock[Number] = 0;
                if ((channelData[8] & 0x02) != 0)
                {
                    dataLt778.HFAMFMLock[Number] = 1;
                }
                dataLt778.HFNBANL[Number] = 0;
                if ((channelData[14] & 0x04) != 0)
                {
                    dataLt778.HFNBANL[Number] = 1;
                }
                dataLt778.HFBusy[Number] = 0;
                if ((channelData[14] & 0x40) != 0)
                {
                    dataLt778.HFBusy[Number] = 1;
                }
                if ((channelData[14] & 0x80) != 0)
                {
                    dataLt778.HFBusy[Number] = 2;
                }
                dataLt778.HFTSQ[Number] = 0;
                if ((channelData[14] & 0x20) != 0)
                {
                    dataLt778.HFTSQ[Number] = 1;
                }
                dataLt778.HFREPEnable[Number] = 0;
                if ((channelData[16] & 0x20) != 0)
                {
                    dataLt778.HFREPEnable[Number] = 1;
                }
                dataLt778.HFRep[Number] = 0;
                if ((channelData[16] & 0x40) != 0)
                {
                    dataLt778.HFRep[Number] = 1;
                }
                if ((channelData[16] & 0x80) != 0)
                {
                    dataLt778.HFRep[Number] = 2;
                }
                dataLt778.HFRBTone[Number] = channelData[15];
                dataLt778.HFCTCSSDCSDecode[Number] = SubAudioSerialDecode(channelData);
                dataLt778.HFCTCSSDCSEncode[Number] = SubAudioSerialEncode(channelData);
            }
            else
            {
                dataLt778.HFFrequencytable[Number] = "";
                dataLt778.HFAMPower[Number] = 0;
                dataLt778.HFAMLow[Number] = 0;
                dataLt778.HFAMMiddle[Number] = 0;
                dataLt778.HFFMPower[Number] = 0;
                dataLt778.HFFMLow[Number] = 0;
                dataLt778.HFFMMiddle[Number] = 0;
                dataLt778.HFFMHigh[Number] = 0;
                dataLt778.HFAMFM[Number] = 0;
                dataLt778.HFAMFMLock[Number] = 0;
                dataLt778.HFNBANL[Number] = 0;
                dataLt778.HFBusy[Number] = 0;
                dataLt778.HFTSQ[Number] = 0;
                dataLt778.HFREPEnable[Number] = 0;
                dataLt778.HFRep[Number] = 0;
                dataLt778.HFRBTone[Number] = 0;
                dataLt778.HFCTCSSDCSDecode[Number] = 0;
                dataLt778.HFCTCSSDCSEncode[Number] = 0;
            }
            Number++;
        }


        /// <summary>
        /// Same layout as ChannelReceivingFrequencyM10, stored in the EU tables. An entry with
        /// byte 5 = 0xFF gets an empty frequency and keeps its other fields, while Number still
        /// advances.
        /// </summary>
        public void ChannelReceivingFrequencyEU(byte[] channelData)
        {
            // 通道读操作
            if (channelData[5] != 0xFF)
            {
                // Serves two ranges: blocks 729–1048 fill slots 0–319 and blocks 1130–1169 fill
                // slots 320–359, because ProcessChannelData sets Number to 320 at block 1130.
                int FrequencyDec = (channelData[7] << 8) | (channelData[6]);
                string FrequencyValue = ((channelData[5] * 256 * 5000 + channelData[4] * 5000) / 1000000.0 + FrequencyDec / 1000000.0).ToString("F5");
                dataLt778.EUFrequencytable[Number] = FrequencyValue;

                dataLt778.EUAMPower[Number] = 0;
                if ((channelData[9] & 0x20) != 0)
                {
                    dataLt778.EUAMPower[Number] = 1;
                }
                dataLt778.EUAMLow[Number] = 0;
                if ((channelData[9] & 0x08) != 0)
                {
                    dataLt778.EUAMLow[Number] = 1;
                }
                dataLt778.EUAMMiddle[Number] = 0;
                if ((channelData[9] & 0x10) != 0)
                {
                    dataLt778.EUAMMiddle[Number] = 1;
                }
                dataLt778.EUFMPower[Number] = 0;
                if ((channelData[9] & 0x40) != 0)
                {
                    dataLt778.EUFMPower[Number] = 1;
                }
                if ((channelData[9] & 0x80) != 0)
                {
                    dataLt778.EUFMPower[Number] = 2;
                }
                dataLt778.EUFMLow[Number] = 0;
                if ((channelData[9] & 0x01) != 0)
                {
                    dataLt778.EUFMLow[Number] = 1;
                }
                dataLt778.EUFMMiddle[Number] = 0;
                if ((channelData[9] & 0x02) != 0)
                {
                    dataLt778.EUFMMiddle[Number] = 1;
                }
                dataLt778.EUFMHigh[Number] = 0;
                if ((channelData[9] & 0x04) != 0)
                {
                    dataLt778.EUFMHigh[Number] = 1;
                }
                dataLt778.EUAMFM[Number] = 0;
                if ((channelData[8] & 0x01) != 0)
                {
                    dataLt778.EUAMFM[Number] = 1;
                }
                dataLt778.EUAMFMLock[Number] = 0;
                if ((channelData[8] & 0x02) != 0)
                {
                    dataLt778.EUAMFMLock[Number] = 1;
                }
                dataLt778.EUNBANL[Number] = 0;
                if ((channelData[14] & 0x04) != 0)
                {
                    dataLt778.EUNBANL[Number] = 1;
                }
                dataLt778.EUBusy[Number] = 0;
                if ((channelData[14] & 0x40) != 0)
                {
                    dataLt778.EUBusy[Number] = 1;
                }
                if ((channelData[14] & 0x80) != 0)
                {
                    dataLt778.EUBusy[Number] = 2;
                }
                dataLt778.EUTSQ[Number] = 0;
                if ((channelData[14] & 0x20) != 0)
                {
                    dataLt778.EUTSQ[Number] = 1;
                }
                dataLt778.EUREPEnable[Number] = 0;
                if ((channelData[16] & 0x20) != 0)
                {
                    dataLt778.EUREPEnable[Number] = 1;
                }
                dataLt778.EURep[Number] = 0;
                if ((channelData[16] & 0x40) != 0)
                {
                    dataLt778.EURep[Number] = 1;
                }
                if ((channelData[16] & 0x80) != 0)
                {
                    dataLt778.EURep[Number] = 2;
                }
                dataLt778.EURBTone[Number] = channelData[15];
                dataLt778.EUCTCSSDCSDecode[Number] = SubAudioSerialDecode(channelData);
                dataLt778.EUCTCSSDCSEncode[Number] = SubAudioSerialEncode(channelData);
            }
            else
            {
                dataLt778.EUFrequencytable[Number] = "";
            }
            Number++;
        }

        //扫描跳道开关
        public void ChannelScanSwitchReceivingProcessM101(byte[] channelData)
        {
            int i;
            // 通道读操作
            int Number_ch = 0;
            // Each of the 16 data bytes holds 8 slot flags, bit 0 first: byte 4 bit j is slot j,
            // byte 5 bit j is slot 8 + j, up to slot 127. A clear bit stores ScanSkip 1 and a set
            // bit 0, so byte 4 = 0xFE marks only slot 0 as skipped.
            for (i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.M10ScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.M10ScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
        }

        /// <summary>
        /// Block 1053 continues the M10 flags at slot 128 with the same bit order, up to slot 255.
        /// </summary>
        public void ChannelScanSwitchReceivingProcessM102(byte[] channelData)
        {
            int i;
            // 通道读操作
            int Number_ch = 128;
            for (i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.M10ScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.M10ScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
        }

        /// <summary>
        /// Block 1054 uses only bytes 4–11, 64 bits for slots 256–319, which completes the 320 M10
        /// slots.
        /// </summary>
        public void ChannelScanSwitchReceivingProcessM103(byte[] channelData)
        {
            int i;
            // 通道读操作
            int Number_ch = 256;
            for (i = 4; i <= 11; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.M10ScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.M10ScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
        }

        //扫描跳台开关
        public void ChannelScanSwitchReceivingProcessHF1(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 0;
            // HF flag blocks 1059–1062 cover slots 0–127, 128–255, 256–383 and 384–399 with the
            // same bit order as the M10 flags.
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.HFScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.HFScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
        }

        public void ChannelScanSwitchReceivingProcessHF2(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 128;
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.HFScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.HFScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
        }

        public void ChannelScanSwitchReceivingProcessHF3(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 256;
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.HFScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.HFScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
        }
        /// <summary>
        /// Two bytes, 16 bits, give slots 384–399 and complete the 400 HF slots.
        /// </summary>
        public void ChannelScanSwitchReceivingProcessHF4(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 384;
            for (int i = 4; i <= 5; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.HFScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.HFScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
        }

        //扫描跳台开关
        public void ChannelScanSwitchReceivingProcessEU1(byte[] channelData)
        {
            // EU flag blocks 1066–1068 cover EU slots 0–319 (EU3 also carries VFOMEM flags); the
            // flags for slots 320–359 come from block 1170 through EU4.
            int i;
            // 通道读操作
            int Number_ch = 0;
            for (i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.EUScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.EUScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
        }

        public void ChannelScanSwitchReceivingProcessEU2(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 128;
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.EUScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.EUScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
        }

        public void ChannelScanSwitchReceivingProcessEU3(byte[] channelData)
        {
            int i;
            // 通道读操作
            int Number_ch = 0;
            int Number_ch_VFOMEM = 0;
            Number_ch = 256;
            for (i = 4; i <= 11; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.EUScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.EUScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
            // Byte 12 holds the VFOMEM scan flags for slots 1–8, bit 0 for slot 1; slot 0 gets no
            // flag from this block.
            Number_ch_VFOMEM = 1;
            i = 12;
            for (int j = 0; j <= 7; j++)
            {
                dataLt778.VFOMEMScanSkip[Number_ch_VFOMEM] = 0;
                if ((channelData[i] & (1 << j)) == 0)
                {
                    dataLt778.VFOMEMScanSkip[Number_ch_VFOMEM] = 1;
                }
                Number_ch_VFOMEM++;
            }
        }

        /// <summary>
        /// Block 1170: bytes 4–8, 40 bits, give the flags of EU slots 320–359, the entries read
        /// from blocks 1130–1169.
        /// </summary>
        public void ChannelScanSwitchReceivingProcessEU4(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 320;
            for (int i = 4; i <= 8; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    dataLt778.EUScanSkip[Number_ch] = 0;
                    if ((channelData[i] & (1 << j)) == 0)
                    {
                        dataLt778.EUScanSkip[Number_ch] = 1;
                    }
                    Number_ch++;
                }
            }
        }

        /// <summary>
        /// Block 1069 holds radio-wide settings: bit 0 of bytes 4, 6, 8, 9 and 11 becomes a 0 or 1
        /// flag, and bytes 5, 7, 10 and 12 are stored whole. Everything goes to index 0 of the
        /// single-entry arrays.
        /// </summary>
        public void WholeMachineInfoReceivingData1Process(byte[] channelData)
        {
            // 通道读操作
            dataLt778.DisplayMode[0] = 0;
            if ((channelData[4] & 0x01) != 0)
            {
                dataLt778.DisplayMode[0] = 1;
            }
            dataLt778.TimeoutTimer[0] = channelData[5];
            dataLt778.ScanMode[0] = 0;
            if ((channelData[6] & 0x01) != 0)
            {
                dataLt778.ScanMode[0] = 1;
            }
            dataLt778.ScanResumeTime[0] = channelData[7];
            dataLt778.Beep[0] = 0;
            if ((channelData[8] & 0x01) != 0)
            {
                dataLt778.Beep[0] = 1;
            }
            dataLt778.PublicData[0] = 0;
            if ((channelData[9] & 0x01) != 0)
            {
                dataLt778.PublicData[0] = 1;
            }
            dataLt778.Step[0] = channelData[10];
            dataLt778.ECHO[0] = 0;
            if ((channelData[11] & 0x01) != 0)
            {
                dataLt778.ECHO[0] = 1;
            }
            dataLt778.RBTone[0] = channelData[12];
        }

        /// <summary>
        /// Block 1070 uses the same byte 8, 9, 14 and 16 bit layout and tone bytes 10–13 as a
        /// channel block, without a frequency, and stores it in the Public fields.
        /// </summary>
        public void WholeMachineInfoReceivingData2Process(byte[] channelData)
        {
            // 通道读操作
            dataLt778.PublicAMFM[0] = 0;
            if ((channelData[8] & 0x01) != 0)
            {
                dataLt778.PublicAMFM[0] = 1;
            }
            dataLt778.PublicAMFMLock[0] = 0;
            if ((channelData[8] & 0x02) != 0)
            {
                dataLt778.PublicAMFMLock[0] = 1;
            }
            dataLt778.PublicAMPower[0] = 0;
            if ((channelData[9] & 0x20) != 0)
            {
                dataLt778.PublicAMPower[0] = 1;
            }
            dataLt778.PublicAMLow[0] = 0;
            if ((channelData[9] & 0x08) != 0)
            {
                dataLt778.PublicAMLow[0] = 1;
            }
            dataLt778.PublicAMMiddle[0] = 0;
            if ((channelData[9] & 0x10) != 0)
            {
                dataLt778.PublicAMMiddle[0] = 1;
            }
            dataLt778.PublicFMPower[0] = 0;
            if ((channelData[9] & 0x40) != 0)
            {
                dataLt778.PublicFMPower[0] = 1;
            }
            if ((channelData[9] & 0x80) != 0)
            {
                dataLt778.PublicFMPower[0] = 2;
            }
            dataLt778.PublicFMLow[0] = 0;
            if ((channelData[9] & 0x01) != 0)
            {
                dataLt778.PublicFMLow[0] = 1;
            }
            dataLt778.PublicFMMiddle[0] = 0;
            if ((channelData[9] & 0x02) != 0)
            {
                dataLt778.PublicFMMiddle[0] = 1;
            }
            dataLt778.PublicFMHigh[0] = 0;
            if ((channelData[9] & 0x04) != 0)
            {
                dataLt778.PublicFMHigh[0] = 1;
            }
            dataLt778.PublicNBANL[0] = 0;
            if ((channelData[14] & 0x04) != 0)
            {
                dataLt778.PublicNBANL[0] = 1;
            }
            dataLt778.PublicBusyChannelLockout[0] = 0;
            if ((channelData[14] & 0x40) != 0)
            {
                dataLt778.PublicBusyChannelLockout[0] = 1;
            }
            if ((channelData[14] & 0x80) != 0)
            {
                dataLt778.PublicBusyChannelLockout[0] = 2;
            }
            dataLt778.PublicTSQ[0] = 0;
            if ((channelData[14] & 0x20) != 0)
            {
                dataLt778.PublicTSQ[0] = 1;
            }
            dataLt778.PublicREPEnable[0] = 0;
            if ((channelData[16] & 0x20) != 0)
            {
                dataLt778.PublicREPEnable[0] = 1;
            }
            dataLt778.PublicRep[0] = 0;
            if ((channelData[16] & 0x40) != 0)
            {
                dataLt778.PublicRep[0] = 1;
            }
            if ((channelData[16] & 0x80) != 0)
            {
                dataLt778.PublicRep[0] = 2;
            }
            dataLt778.PublicCTCSSDCSDecode[0] = SubAudioSerialDecode(channelData);
            dataLt778.PublicCTCSSDCSEncode[0] = SubAudioSerialEncode(channelData);
        }
        /// <summary>
        /// Block 1071: bytes 4 and 5 are stored unchanged, and ResetInitializationOutputProcessing
        /// writes them back to the same offsets.
        /// </summary>
        public void ResetInitializationReceivingOutputProcess(byte[] channelData)
        {
            // 通道读操作
            dataLt778.InitialGroup[0] = channelData[4];
            dataLt778.InitialChannel[0] = channelData[5];
        }

        /// <summary>
        /// Block 1072: eight bytes at offsets 4–11, each stored plus one, so byte 0 becomes 1 and
        /// 0xFF wraps to 0 through the byte cast; EmergencyChannelOutputProcessing1 subtracts the
        /// one again.
        /// </summary>
        public void EmergencyChannelReceivingProcess1(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 4;
            for (int i = 0; i <= 7; i++)
            {
                dataLt778.M10EMG[i] = (byte)(channelData[Number_ch] + 1);
                Number_ch++;
            }
        }

        /// <summary>
        /// Block 1073: ten bytes at offsets 4–13 for HF, with the same plus-one mapping.
        /// </summary>
        public void EmergencyChannelReceivingProcess2(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 4;
            for (int i = 0; i <= 9; i++)
            {
                dataLt778.HFEMG[i] = (byte)(channelData[Number_ch] + 1);
                Number_ch++;
            }
        }

        /// <summary>
        /// Block 1074: eight bytes at offsets 4–11 stored unchanged.
        /// </summary>
        public void EmergencyChannelAMFMReceivingProcess1(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 4;
            for (int i = 0; i <= 7; i++)
            {
                dataLt778.M10EMGAMFM[i] = channelData[Number_ch];
                Number_ch++;
            }
        }

        /// <summary>
        /// Block 1075: ten bytes at offsets 4–13 stored unchanged.
        /// </summary>
        public void EmergencyChannelAMFMReceivingProcess2(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 4;
            for (int i = 0; i <= 9; i++)
            {
                dataLt778.HFEMGAMFM[i] = channelData[Number_ch];
                Number_ch++;
            }
        }
        /// <summary>
        /// Same 16-byte extraction as NativeInfoDataProcessing, but it starts from an empty string
        /// and has no length guard, so channelData has to be at least 20 bytes long; the 22-byte
        /// reply frames are. Blocks 1078–1081 feed the four EmbeddedInformatiON strings.
        /// </summary>
        public void EmbeddedInformationReceivingProcess(ref string embeddedInfo, byte[] channelData)
        {
            embeddedInfo = "";
            int index = 4;

            // 提取嵌入信息
            for (int i = 0; i <= 15; i++)
            {
                // 只有当字节不是 FF 和 0 时才处理
                if (channelData[index] != 0xFF && channelData[index] != 0x00)
                {
                    // 将满足条件的字节转换成字符，并追加到嵌入信息字符串中
                    embeddedInfo += ((char)channelData[index]).ToString();
                }

                index++;
            }
        }
        /// <summary>
        /// Frequency block of RB set 1 (block 1082): bytes 4–17 go to RBAudioRate778Data1[2..15]
        /// and bytes 18–19 to RBsoundtime778data1[0..1]. The time block fills the remaining
        /// entries, so both blocks of a set are needed for complete arrays.
        /// </summary>
        public void RBVoice1FrequencyDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 16; a++)
            {
                dataLt778.RBAudioRate778Data1[a] = channelData[index];
                index++;
            }

            for (int a = 0; a < 2; a++)
            {
                dataLt778.RBsoundtime778data1[a] = channelData[index];
                index++;
            }
        }
        /// <summary>
        /// Time block of set 1 (block 1083): bytes 4–15 go to RBsoundtime778data1[2..13] and bytes
        /// 16–17 to RBAudioRate778Data1[0..1]; bytes 18–19 are not read.
        /// </summary>
        public void RBVoice1TimeDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 14; a++)
            {
                dataLt778.RBsoundtime778data1[a] = channelData[index];
                index++;
            }
            dataLt778.RBAudioRate778Data1[0] = channelData[16];
            dataLt778.RBAudioRate778Data1[1] = channelData[17];
        }

        /// <summary>
        /// Set 2, block 1084, with the same split as set 1.
        /// </summary>
        public void RBVoice2FrequencyDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 16; a++)
            {
                dataLt778.RBAudioRate778Data2[a] = channelData[index];
                index++;
            }

            for (int a = 0; a < 2; a++)
            {
                dataLt778.RBsoundtime778data2[a] = channelData[index];
                index++;
            }
        }
        /// <summary>
        /// Set 2, block 1085.
        /// </summary>
        public void RBVoice2TimeDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 14; a++)
            {
                dataLt778.RBsoundtime778data2[a] = channelData[index];
                index++;
            }
            dataLt778.RBAudioRate778Data2[0] = channelData[16];
            dataLt778.RBAudioRate778Data2[1] = channelData[17];
        }
        /// <summary>
        /// Set 3, block 1086.
        /// </summary>
        public void RBVoice3FrequencyDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 16; a++)
            {
                dataLt778.RBAudioRate778Data3[a] = channelData[index];
                index++;
            }

            for (int a = 0; a < 2; a++)
            {
                dataLt778.RBsoundtime778data3[a] = channelData[index];
                index++;
            }
        }
        /// <summary>
        /// Set 3, block 1087.
        /// </summary>
        public void RBVoice3TimeDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 14; a++)
            {
                dataLt778.RBsoundtime778data3[a] = channelData[index];
                index++;
            }
            dataLt778.RBAudioRate778Data3[0] = channelData[16];
            dataLt778.RBAudioRate778Data3[1] = channelData[17];
        }
        /// <summary>
        /// Set 4, block 1088.
        /// </summary>
        public void RBVoice4FrequencyDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 16; a++)
            {
                dataLt778.RBAudioRate778Data4[a] = channelData[index];
                index++;
            }

            for (int a = 0; a < 2; a++)
            {
                dataLt778.RBsoundtime778data4[a] = channelData[index];
                index++;
            }
        }
        /// <summary>
        /// Set 4, block 1089.
        /// </summary>
        public void RBVoice4TimeDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 14; a++)
            {
                dataLt778.RBsoundtime778data4[a] = channelData[index];
                index++;
            }
            dataLt778.RBAudioRate778Data4[0] = channelData[16];
            dataLt778.RBAudioRate778Data4[1] = channelData[17];
        }
        /// <summary>
        /// Set 5, block 1090.
        /// </summary>
        public void RBVoice5FrequencyDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 16; a++)
            {
                dataLt778.RBAudioRate778Data5[a] = channelData[index];
                index++;
            }

            for (int a = 0; a < 2; a++)
            {
                dataLt778.RBsoundtime778data5[a] = channelData[index];
                index++;
            }
        }
        /// <summary>
        /// Set 5, block 1091.
        /// </summary>
        public void RBVoice5TimeDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 14; a++)
            {
                dataLt778.RBsoundtime778data5[a] = channelData[index];
                index++;
            }
            dataLt778.RBAudioRate778Data5[0] = channelData[16];
            dataLt778.RBAudioRate778Data5[1] = channelData[17];
        }
        /// <summary>
        /// Set 6, block 1092.
        /// </summary>
        public void RBVoice6FrequencyDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 16; a++)
            {
                dataLt778.RBAudioRate778Data6[a] = channelData[index];
                index++;
            }

            for (int a = 0; a < 2; a++)
            {
                dataLt778.RBsoundtime778data6[a] = channelData[index];
                index++;
            }
        }
        /// <summary>
        /// Set 6, block 1093.
        /// </summary>
        public void RBVoice6TimeDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 14; a++)
            {
                dataLt778.RBsoundtime778data6[a] = channelData[index];
                index++;
            }
            dataLt778.RBAudioRate778Data6[0] = channelData[16];
            dataLt778.RBAudioRate778Data6[1] = channelData[17];
        }
        /// <summary>
        /// Set 7, block 1094.
        /// </summary>
        public void RBVoice7FrequencyDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 16; a++)
            {
                dataLt778.RBAudioRate778Data7[a] = channelData[index];
                index++;
            }

            for (int a = 0; a < 2; a++)
            {
                dataLt778.RBsoundtime778data7[a] = channelData[index];
                index++;
            }
        }
        /// <summary>
        /// Set 7, block 1095.
        /// </summary>
        public void RBVoice7TimeDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 14; a++)
            {
                dataLt778.RBsoundtime778data7[a] = channelData[index];
                index++;
            }
            dataLt778.RBAudioRate778Data7[0] = channelData[16];
            dataLt778.RBAudioRate778Data7[1] = channelData[17];
        }
        /// <summary>
        /// Set 8, block 1096.
        /// </summary>
        public void RBVoice8FrequencyDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 16; a++)
            {
                dataLt778.RBAudioRate778Data8[a] = channelData[index];
                index++;
            }

            for (int a = 0; a < 2; a++)
            {
                dataLt778.RBsoundtime778data8[a] = channelData[index];
                index++;
            }
        }
        /// <summary>
        /// Set 8, block 1097, the last of the RB blocks.
        /// </summary>
        public void RBVoice8TimeDataReceivingProcess(byte[] channelData)
        {
            int index = 4;
            for (int a = 2; a < 14; a++)
            {
                dataLt778.RBsoundtime778data8[a] = channelData[index];
                index++;
            }
            dataLt778.RBAudioRate778Data8[0] = channelData[16];
            dataLt778.RBAudioRate778Data8[1] = channelData[17];
        }
        /// <summary>
        /// Block 1076: eight bytes at offsets 4–11 into M10ValidGroup, unchanged.
        /// </summary>
        public void GroupValidDataReceivingProcess1(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 4;
            for (int i = 0; i <= 7; i++)
            {
                dataLt778.M10ValidGroup[i] = channelData[Number_ch];
                Number_ch++;
            }
        }

        /// <summary>
        /// Block 1077: ten bytes at offsets 4–13 into HFValidGroup, unchanged.
        /// </summary>
        public void GroupValidDataReceivingProcess2(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 4;
            for (int i = 0; i <= 9; i++)
            {
                dataLt778.HFValidGroup[i] = channelData[Number_ch];
                Number_ch++;
            }
        }

        /// <summary>
        /// Block 1098: eight bytes into EUValidGroup; it is the last block before the jump to 1130.
        /// </summary>
        public void GroupValidDataReceivingProcess3(byte[] channelData)
        {
            // 通道读操作
            int Number_ch = 4;
            for (int i = 0; i <= 7; i++)
            {
                dataLt778.EUValidGroup[i] = channelData[Number_ch];
                Number_ch++;
            }
        }


        /// <summary>
        /// 读写操作的分支
        /// </summary>
        /// <param name="channelData"></param>
        public void ProcessChannelData(byte[] channelData)
        {

            // 每个组切换清零操作
            if ((channelNumber == 0) || (channelNumber == 9) || (channelNumber == 329) || (channelNumber == 729))
            {
                // Number restarts at the first block of each table (VFOMEM at 0, M10 at 9, HF at
                // 329, EU at 729); this has to happen before the decoder below, which uses Number
                // and then advances it.
                Number = 0;
            }
            // 扫描切换
            if (channelNumber == 1130)
            {
                // Blocks 1130–1169 continue the EU table at slot 320, after the 320 slots from
                // blocks 729–1048.
                Number = 320;
            }

            if (channelNumber < 9)
            {
                ChannelReceivingFrequencyVFOMEM(channelData);
            }
            else if (channelNumber > 8 && channelNumber < 329)
            {
                ChannelReceivingFrequencyM10(channelData);
            }
            else if (channelNumber > 328 && channelNumber < 729)
            {
                ChannelReceivingFrequencyHF(channelData);
            }
            else if (channelNumber > 728 && channelNumber < 1049)
            {
                ChannelReceivingFrequencyEU(channelData);
            }

            //跳频开关
            else if (channelNumber > 1051 && channelNumber < 1053)
            {
                // Blocks 1049–1051, which the write side fills from frequency presence, match no
                // branch here; the M10 scan flags come from blocks 1052–1054.
                ChannelScanSwitchReceivingProcessM101(channelData);
            }
            else if (channelNumber > 1052 && channelNumber < 1054)
            {
                ChannelScanSwitchReceivingProcessM102(channelData);
            }
            else if (channelNumber > 1053 && channelNumber < 1055)
            {
                ChannelScanSwitchReceivingProcessM103(channelData);
            }

            else if (channelNumber > 1058 && channelNumber < 1060)
            {
                // Likewise the HF flags come from blocks 1059–1062, and blocks 1055–1058 match no
                // branch.
                ChannelScanSwitchReceivingProcessHF1(channelData);
            }
            else if (channelNumber > 1059 && channelNumber < 1061)
            {
                ChannelScanSwitchReceivingProcessHF2(channelData);
            }
            else if (channelNumber > 1060 && channelNumber < 1062)
            {
                ChannelScanSwitchReceivingProcessHF3(channelData);
            }
            else if (channelNumber > 1061 && channelNumber < 1063)
            {
                ChannelScanSwitchReceivingProcessHF4(channelData);
            }

            else if (channelNumber > 1065 && channelNumber < 1067)
            {
                // The EU flags come from blocks 1066–1068, and blocks 1063–1065 match no branch.
                ChannelScanSwitchReceivingProcessEU1(channelData);
            }
            else if (channelNumber > 1066 && channelNumber < 1068)
            {
                ChannelScanSwitchReceivingProcessEU2(channelData);
            }
            else if (channelNumber > 1067 && channelNumber < 1069)
            {
                ChannelScanSwitchReceivingProcessEU3(channelData);
            }

            else if (channelNumber > 1068 && channelNumber < 1070)
            {
                // Blocks 1069–1098 each have one fixed handler, in the same order as the encoders
                // in ChannelParameterWriteDataPreparation.
                WholeMachineInfoReceivingData1Process(channelData);
            }
            else if (channelNumber > 1069 && channelNumber < 1071)
            {
                WholeMachineInfoReceivingData2Process(channelData);
            }
            else if (channelNumber > 1070 && channelNumber < 1072)
            {
                ResetInitializationReceivingOutputProcess(channelData);
            }
            else if (channelNumber > 1071 && channelNumber < 1073)
            {
                EmergencyChannelReceivingProcess1(channelData);
            }
            else if (channelNumber > 1072 && channelNumber < 1074)
            {
                EmergencyChannelReceivingProcess2(channelData);
            }
            else if (channelNumber > 1073 && channelNumber < 1075)
            {
                EmergencyChannelAMFMReceivingProcess1(channelData);
            }
            else if (channelNumber > 1074 && channelNumber < 1076)
            {
                EmergencyChannelAMFMReceivingProcess2(channelData);
            }
            else if (channelNumber > 1075 && channelNumber < 1077)
            {
                GroupValidDataReceivingProcess1(channelData);
            }
            else if (channelNumber > 1076 && channelNumber < 1078)
            {
                GroupValidDataReceivingProcess2(channelData);
            }

            //  机器内部嵌入信息
            else if (channelNumber > 1077 && channelNumber < 1079)
            {
                // Each text block replaces its string whole, so a block of only 0x00 or 0xFF bytes
                // reads back as an empty string.
                String tempStr = "";
                EmbeddedInformationReceivingProcess(ref tempStr, channelData);
                dataLt778.EmbeddedInformatiON1 = tempStr;
            }
            else if (channelNumber > 1078 && channelNumber < 1080)
            {
                String tempStr = "";
                EmbeddedInformationReceivingProcess(ref tempStr, channelData);
                dataLt778.EmbeddedInformatiON2 = tempStr;
            }
            else if (channelNumber > 1079 && channelNumber < 1081)
            {
                String tempStr = "";
                EmbeddedInformationReceivingProcess(ref tempStr, channelData);
                dataLt778.EmbeddedInformatiON3 = tempStr;
            }
            else if (channelNumber > 1080 && channelNumber < 1082)
            {
                String tempStr = "";
                EmbeddedInformationReceivingProcess(ref tempStr, channelData);
                dataLt778.EmbeddedInformatiON4 = tempStr;
            }
            //  重复录音机
            else if (channelNumber > 1081 && channelNumber < 1083)
            {
                // The eight RB sets alternate a frequency block and a time block from 1082 to
                // 1097.
                RBVoice1FrequencyDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1082 && channelNumber < 1084)
            {
                RBVoice1TimeDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1083 && channelNumber < 1085)
            {
                RBVoice2FrequencyDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1084 && channelNumber < 1086)
            {
                RBVoice2TimeDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1085 && channelNumber < 1087)
            {
                RBVoice3FrequencyDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1086 && channelNumber < 1088)
            {
                RBVoice3TimeDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1087 && channelNumber < 1089)
            {
                RBVoice4FrequencyDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1088 && channelNumber < 1090)
            {
                RBVoice4TimeDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1089 && channelNumber < 1091)
            {
                RBVoice5FrequencyDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1090 && channelNumber < 1092)
            {
                RBVoice5TimeDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1091 && channelNumber < 1093)
            {
                RBVoice6FrequencyDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1092 && channelNumber < 1094)
            {
                RBVoice6TimeDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1093 && channelNumber < 1095)
            {
                RBVoice7FrequencyDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1094 && channelNumber < 1096)
            {
                RBVoice7TimeDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1095 && channelNumber < 1097)
            {
                RBVoice8FrequencyDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1096 && channelNumber < 1098)
            {
                RBVoice8TimeDataReceivingProcess(channelData);
            }
            else if (channelNumber > 1097 && channelNumber < 1099)
            {
                GroupValidDataReceivingProcess3(channelData);
            }

            else if (channelNumber > 1129 && channelNumber < 1170)
            {
                // Blocks 1130–1169 hold 40 more EU slots; block 1170 holds their scan flags.
                ChannelReceivingFrequencyEU(channelData);
            }
            else if (channelNumber > 1169 && channelNumber < 1171)
            {
                ChannelScanSwitchReceivingProcessEU4(channelData);
            }
        }

        //===========================写数据========================
        //寄存设置参量

        public void ChannelDataSettingVFOMEM()
        {
            // 没有输入频率的写为无信道状态
            if (dataLt778.VFOMEMFrequencytable[Number] == "")
            {
                // An empty frequency leaves the data area in the 0xFF fill from
                // ChannelParameterWriteDataPreparation, which reads back as an empty slot because
                // byte 5 is 0xFF; Number still advances.
                Number++;
                return;
            }
            int FrequencyK = (int)Math.Round(Convert.ToDouble(dataLt778.VFOMEMFrequencytable[Number]) * 1000000, MidpointRounding.AwayFromZero);
            // A value that rounds to 0 Hz is written like an empty slot: the 0xFF fill stays,
            // while Number still advances below.
            if (FrequencyK != 0)
            {
                FrequencyConversion(FrequencyK);

                // Each flag byte is cleared from its 0xFF fill and rebuilt by OR-ing one bit per
                // set field, the inverse of the read layout; a field value other than those tested
                // adds no bit.
                channelDataWrite[9] = 0;
                if (dataLt778.VFOMEMAMPower[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("20", 16));
                }
                if (dataLt778.VFOMEMAMLow[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("08", 16));
                }
                if (dataLt778.VFOMEMAMMiddle[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("10", 16));
                }
                if (dataLt778.VFOMEMFMPower[Number] == 1)
                {
                    // FMPower 1 sets 0x40 and 2 sets 0x80, never both, so a byte read with both
                    // bits set is written back with only 0x80.
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("40", 16));
                }
                if (dataLt778.VFOMEMFMPower[Number] == 2)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("80", 16));
                }
                if (dataLt778.VFOMEMFMLow[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("01", 16));
                }
                if (dataLt778.VFOMEMFMMiddle[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("02", 16));
                }
                if (dataLt778.VFOMEMFMHigh[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("04", 16));
                }

                channelDataWrite[8] = 0;
                if (dataLt778.VFOMEMAMFM[Number] == 1)
                {
                    channelDataWrite[8] = (byte)(channelDataWrite[8] | Convert.ToByte("01", 16));
                }
                if (dataLt778.VFOMEMAMFMLock[Number] == 1)
                {
                    channelDataWrite[8] = (byte)(channelDataWrite[8] | Convert.ToByte("02", 16));
                }

                channelDataWrite[14] = 0;
                if (dataLt778.VFOMEMNBANL[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("04", 16));
                }
                if (dataLt778.VFOMEMBusy[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("40", 16));
                }
                if (dataLt778.VFOMEMBusy[Number] == 2)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("80", 16));
                }
                if (dataLt778.VFOMEMTSQ[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("20", 16));
                }

                channelDataWrite[16] = 0;
                if (dataLt778.VFOMEMREPEnable[Number] == 1)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("20", 16));
                }
                if (dataLt778.VFOMEMRep[Number] == 1)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("40", 16));
                }
                if (dataLt778.VFOMEMRep[Number] == 2)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("80", 16));
                }

                // Clears bytes 10–13, 15 and 17 from the 0xFF fill before the tone and RB values
                // go in; bytes 18 and 19 keep the fill.
                channelDataWrite[10] = 0; channelDataWrite[11] = 0; channelDataWrite[12] = 0; channelDataWrite[13] = 0; channelDataWrite[15] = 0; channelDataWrite[17] = 0;
                channelDataWrite[15] = dataLt778.VFOMEMRBTone[Number];
                CTCSSToneOutputSetting(dataLt778.VFOMEMCTCSSDCSDecode[Number], dataLt778.VFOMEMCTCSSDCSEncode[Number]);

            }
            Number++;

        }

        /// <summary>
        /// Same encoding as ChannelDataSettingVFOMEM, for blocks 9–328 and M10 slots 0–319.
        /// </summary>
        public void ChannelDataSettingM10()
        {
            // 没有输入频率的写为无信道状态
            if (dataLt778.M10Frequencytable[Number] == "")
            {
                Number++;
                return;
            }
            int FrequencyK = (int)Math.Round(Convert.ToDouble(dataLt778.M10Frequencytable[Number]) * 1000000, MidpointRounding.AwayFromZero);
            if (FrequencyK != 0)
            {
                FrequencyConversion(FrequencyK);

                channelDataWrite[9] = 0;
                if (dataLt778.M10AMPower[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("20", 16));
                }
                if (dataLt778.M10AMLow[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("08", 16));
                }
                if (dataLt778.M10AMMiddle[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("10", 16));
                }
                if (dataLt778.M10FMPower[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("40", 16));
                }
                if (dataLt778.M10FMPower[Number] == 2)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("80", 16));
                }
                if (dataLt778.M10FMLow[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("01", 16));
                }
                if (dataLt778.M10FMMiddle[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("02", 16));
                }
                if (dataLt778.M10FMHigh[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("04", 16));
                }

                channelDataWrite[8] = 0;
                if (dataLt778.M10AMFM[Number] == 1)
                {
                    channelDataWrite[8] = (byte)(channelDataWrite[8] | Convert.ToByte("01", 16));
                }
                if (dataLt778.M10AMFMLock[Number] == 1)
                {
                    channelDataWrite[8] = (byte)(channelDataWrite[8] | Convert.ToByte("02", 16));
                }

                channelDataWrite[14] = 0;
                if (dataLt778.M10NBANL[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("04", 16));
                }
                if (dataLt778.M10Busy[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("40", 16));
                }
                if (dataLt778.M10Busy[Number] == 2)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("80", 16));
                }
                if (dataLt778.M10TSQ[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("20", 16));
                }

                channelDataWrite[16] = 0;
                if (dataLt778.M10REPEnable[Number] == 1)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("20", 16));
                }
                if (dataLt778.M10Rep[Number] == 1)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("40", 16));
                }
                if (dataLt778.M10Rep[Number] == 2)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("80", 16));
                }

                channelDataWrite[10] = 0; channelDataWrite[11] = 0; channelDataWrite[12] = 0; channelDataWrite[13] = 0; channelDataWrite[15] = 0; channelDataWrite[17] = 0;
                channelDataWrite[15] = dataLt778.M10RBTone[Number];
                CTCSSToneOutputSetting(dataLt778.M10CTCSSDCSDecode[Number], dataLt778.M10CTCSSDCSEncode[Number]);

            }
            Number++;

        }

        /// <summary>
        /// Same encoding for blocks 329–728 and HF slots 0–399.
        /// </summary>
        public void ChannelDataSettingHF()
        {
            // 没有输入频率的写为无信道状态
            if (dataLt778.HFFrequencytable[Number] == "")
            {
                Number++;
                return;
            }
            int FrequencyK = (int)Math.Round(Convert.ToDouble(dataLt778.HFFrequencytable[Number]) * 1000000, MidpointRounding.AwayFromZero);
            if (FrequencyK != 0)
            {
                FrequencyConversion(FrequencyK);

                channelDataWrite[9] = 0;
                if (dataLt778.HFAMPower[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("20", 16));
                }
                if (dataLt778.HFAMLow[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("08", 16));
                }
                if (dataLt778.HFAMMiddle[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("10", 16));
                }
                if (dataLt778.HFFMPower[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("40", 16));
                }
                if (dataLt778.HFFMPower[Number] == 2)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("80", 16));
                }
                if (dataLt778.HFFMLow[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("01", 16));
                }
                if (dataLt778.HFFMMiddle[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("02", 16));
                }
                if (dataLt778.HFFMHigh[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("04", 16));
                }

                channelDataWrite[8] = 0;
                if (dataLt778.HFAMFM[Number] == 1)
                {
                    channelDataWrite[8] = (byte)(channelDataWrite[8] | Convert.ToByte("01", 16));
                }
                if (dataLt778.HFAMFMLock[Number] == 1)
                {
                    channelDataWrite[8] = (byte)(channelDataWrite[8] | Convert.ToByte("02", 16));
                }

                channelDataWrite[14] = 0;
                if (dataLt778.HFNBANL[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("04", 16));
                }
                if (dataLt778.HFBusy[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("40", 16));
                }
                if (dataLt778.HFBusy[Number] == 2)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("80", 16));
                }
                if (dataLt778.HFTSQ[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("20", 16));
                }

                channelDataWrite[16] = 0;
                if (dataLt778.HFREPEnable[Number] == 1)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("20", 16));
                }
                if (dataLt778.HFRep[Number] == 1)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("40", 16));
                }
                if (dataLt778.HFRep[Number] == 2)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("80", 16));
                }

                channelDataWrite[10] = 0; channelDataWrite[11] = 0; channelDataWrite[12] = 0; channelDataWrite[13] = 0; channelDataWrite[15] = 0; channelDataWrite[17] = 0;
                channelDataWrite[15] = dataLt778.HFRBTone[Number];
                CTCSSToneOutputSetting(dataLt778.HFCTCSSDCSDecode[Number], dataLt778.HFCTCSSDCSEncode[Number]);

            }
            Number++;
        }

        /// <summary>
        /// Same encoding, reached from blocks 729–1048 for slots 0–319 and from blocks 1130–1169
        /// for slots 320–359.
        /// </summary>
        public void ChannelDataSettingEU()
        {
            // 没有输入频率的写为无信道状态
            if (dataLt778.EUFrequencytable[Number] == "")
            {
                Number++;
                return;
            }
            int FrequencyK = (int)Math.Round(Convert.ToDouble(dataLt778.EUFrequencytable[Number]) * 1000000, MidpointRounding.AwayFromZero);
            if (FrequencyK != 0)
            {
                FrequencyConversion(FrequencyK);

                channelDataWrite[9] = 0;
                if (dataLt778.EUAMPower[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("20", 16));
                }
                if (dataLt778.EUAMLow[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("08", 16));
                }
                if (dataLt778.EUAMMiddle[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("10", 16));
                }
                if (dataLt778.EUFMPower[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("40", 16));
                }
                if (dataLt778.EUFMPower[Number] == 2)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("80", 16));
                }
                if (dataLt778.EUFMLow[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("01", 16));
                }
                if (dataLt778.EUFMMiddle[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("02", 16));
                }
                if (dataLt778.EUFMHigh[Number] == 1)
                {
                    channelDataWrite[9] = (byte)(channelDataWrite[9] | Convert.ToByte("04", 16));
                }

                channelDataWrite[8] = 0;
                if (dataLt778.EUAMFM[Number] == 1)
                {
                    channelDataWrite[8] = (byte)(channelDataWrite[8] | Convert.ToByte("01", 16));
                }
                if (dataLt778.EUAMFMLock[Number] == 1)
                {
                    channelDataWrite[8] = (byte)(channelDataWrite[8] | Convert.ToByte("02", 16));
                }

                channelDataWrite[14] = 0;
                if (dataLt778.EUNBANL[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("04", 16));
                }
                if (dataLt778.EUBusy[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("40", 16));
                }
                if (dataLt778.EUBusy[Number] == 2)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("80", 16));
                }
                if (dataLt778.EUTSQ[Number] == 1)
                {
                    channelDataWrite[14] = (byte)(channelDataWrite[14] | Convert.ToByte("20", 16));
                }

                channelDataWrite[16] = 0;
                if (dataLt778.EUREPEnable[Number] == 1)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("20", 16));
                }
                if (dataLt778.EURep[Number] == 1)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("40", 16));
                }
                if (dataLt778.EURep[Number] == 2)
                {
                    channelDataWrite[16] = (byte)(channelDataWrite[16] | Convert.ToByte("80", 16));
                }

                channelDataWrite[10] = 0; channelDataWrite[11] = 0; channelDataWrite[12] = 0; channelDataWrite[13] = 0; channelDataWrite[15] = 0; channelDataWrite[17] = 0;
                channelDataWrite[15] = dataLt778.EURBTone[Number];
                CTCSSToneOutputSetting(dataLt778.EUCTCSSDCSDecode[Number], dataLt778.EUCTCSSDCSEncode[Number]);
            }
            Number++;
        }
        //频率转换
        private void FrequencyConversion(int frequency)
        {
            // Splits whole Hz into a count of 5 kHz steps that goes out as two bytes, so it has to
            // stay below 65536, that is under 327.68 MHz; the byte casts keep only the low 16 bits
            // of larger counts.
            int FrequencyDec1 = frequency / 5000;
            channelDataPublicWrite[0] = (byte)((FrequencyDec1) >> 8);
            channelDataPublicWrite[1] = (byte)((FrequencyDec1) & 0xFF);

            int FrequencyDec2 = frequency % 5000;
            // The offset is carried only when what is left over the 5 kHz steps is exactly 1250 Hz.
            // Any other part below 5 kHz is dropped by the integer division. Example: 145 506 250
            // Hz → 29101 steps and the 1250 Hz offset, which reads back as 145.50625.
            if (FrequencyDec2 == 1250)
            {
                channelDataPublicWrite[2] = (byte)((FrequencyDec2) >> 8);
                channelDataPublicWrite[3] = (byte)((FrequencyDec2) & 0xFF);
            }
            else
            {
                channelDataPublicWrite[2] = 0;
                channelDataPublicWrite[3] = 0;
            }
            // The step count goes high byte to offset 5 and low byte to offset 4, and the offset
            // high to 7 and low to 6, the order the decoders read back.
            int index = 5;
            for (int a = 0; a <= 1; a++)
            {
                channelDataWrite[index] = channelDataPublicWrite[a];
                index--;
            }

            index = 7;
            for (int a = 2; a <= 3; a++)
            {
                channelDataWrite[index] = channelDataPublicWrite[a];
                index--;
            }

        }
        //解码数据
        private void CTCSSToneOutputSetting(int decode, int encode)
        {
            // This is the inverse of SubAudioSerialDecode and SubAudioSerialEncode. Values from
            // 158 go out as mode 3 with index value − 158. Values from 51 go out as mode 2 with
            // index value − 51, and values from 1 as mode 1 with index value − 1. 0 leaves both
            // bytes zero. Example: 60 → byte 10 |= 0x02, byte 11 = 9. The caller must have zeroed
            // bytes 10–13.
            if (decode >= 158)
            {
                channelDataWrite[10] = (byte)(channelDataWrite[10] | Convert.ToByte("03", 16));
                channelDataWrite[11] = (byte)(decode - 1 - 50 - 107);
            }
            else if (decode >= 51)
            {
                channelDataWrite[10] = (byte)(channelDataWrite[10] | Convert.ToByte("02", 16));
                channelDataWrite[11] = (byte)(decode - 1 - 50);
            }
            else if (decode >= 1)
            {
                channelDataWrite[10] = (byte)(channelDataWrite[10] | Convert.ToByte("01", 16));
                channelDataWrite[11] = (byte)(decode - 1);
            }

            if (encode >= 158)
            {
                channelDataWrite[12] = (byte)(channelDataWrite[12] | Convert.ToByte("03", 16));
                channelDataWrite[13] = (byte)(encode - 1 - 50 - 107);
            }
            else if (encode >= 51)
            {
                channelDataWrite[12] = (byte)(channelDataWrite[12] | Convert.ToByte("02", 16));
                channelDataWrite[13] = (byte)(encode - 1 - 50);
            }
            else if (encode >= 1)
            {
                channelDataWrite[12] = (byte)(channelDataWrite[12] | Convert.ToByte("01", 16));
                channelDataWrite[13] = (byte)(encode - 1);
            }
        }

        //清空信道数据
        private void ClearChannelData()
        {
            // Zeroes only the data area 4–19; the header at 0–3 and the terminator at 21 stay.
            // Blocks that are not channels start from zeros instead of the 0xFF fill.
            for (int a = 4; a <= 19; a++)
            {
                channelDataWrite[a] = 0;
            }
        }

        //扫描切换设定
        //扫描跳道开关
        private void ChannelSwitchProcessingM10_1()
        {
            // Block 1049 starts the M10 presence mask at slot 0: a bit is set for each slot with a
            // non-empty frequency, 8 slots per byte from bit 0. With slots 0 and 2 filled and slot
            // 1 empty, byte 4 holds 0x05 after three slots.
            SwitchNumber = 0;

            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (!string.IsNullOrEmpty(dataLt778.M10Frequencytable[SwitchNumber]))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        /// <summary>
        /// Block 1050 continues at slot 128 from the SwitchNumber that M10_1 left, so it has to
        /// follow M10_1 in the same session.
        /// </summary>
        private void ChannelSwitchProcessingM10_2()
        {
            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (!string.IsNullOrEmpty(dataLt778.M10Frequencytable[SwitchNumber]))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        /// <summary>
        /// Block 1051 uses bytes 4–11 only, for slots 256–319; bytes 12–19 stay 0.
        /// </summary>
        private void ChannelSwitchProcessingM10_3()
        {
            ClearChannelData();
            for (int i = 4; i <= 11; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (!string.IsNullOrEmpty(dataLt778.M10Frequencytable[SwitchNumber]))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }
        /// <summary>
        /// Block 1052 restarts at slot 0 for the scan mask: a bit is set only when the slot has a
        /// frequency and ScanSkip is 0. The read decoder stores ScanSkip 1 for a clear bit, so an
        /// empty slot reads back as skipped.
        /// </summary>
        private void ChannelSwitchProcessingM10_4()
        {
            SwitchNumber = 0;

            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.M10ScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.M10Frequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        /// <summary>
        /// Block 1053, slots 128–255, continuing from M10_4.
        /// </summary>
        private void ChannelSwitchProcessingM10_5()
        {
            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.M10ScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.M10Frequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        /// <summary>
        /// Block 1054, slots 256–319 in bytes 4–11.
        /// </summary>
        private void ChannelSwitchProcessingM10_6()
        {
            ClearChannelData();
            for (int i = 4; i <= 11; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.M10ScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.M10Frequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }
        //扫描跳台开关
        private void ChannelSwitchProcessingHF_1()
        {
            // Block 1055 starts the HF presence mask at slot 0; HF_2 to HF_4 continue it to slot
            // 399.
            SwitchNumber = 0;

            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (!string.IsNullOrEmpty(dataLt778.HFFrequencytable[SwitchNumber]))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        private void ChannelSwitchProcessingHF_2()
        {
            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (!string.IsNullOrEmpty(dataLt778.HFFrequencytable[SwitchNumber]))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        private void ChannelSwitchProcessingHF_3()
        {
            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (!string.IsNullOrEmpty(dataLt778.HFFrequencytable[SwitchNumber]))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }
        /// <summary>
        /// Block 1058: 16 bits in bytes 4 and 5 for slots 384–399 complete the 400 HF slots.
        /// </summary>
        private void ChannelSwitchProcessingHF_4()
        {
            ClearChannelData();
            for (int i = 4; i <= 5; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (!string.IsNullOrEmpty(dataLt778.HFFrequencytable[SwitchNumber]))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }
        /// <summary>
        /// Block 1059 restarts at slot 0 for the HF scan mask, with the same rule as M10_4; HF_6 to
        /// HF_8 continue it.
        /// </summary>
        private void ChannelSwitchProcessingHF_5()
        {
            SwitchNumber = 0;

            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.HFScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.HFFrequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        private void ChannelSwitchProcessingHF_6()
        {
            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.HFScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.HFFrequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        private void ChannelSwitchProcessingHF_7()
        {
            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.HFScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.HFFrequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }
        /// <summary>
        /// Block 1062: slots 384–399 in bytes 4 and 5.
        /// </summary>
        private void ChannelSwitchProcessingHF_8()
        {
            ClearChannelData();
            for (int i = 4; i <= 5; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.HFScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.HFFrequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        //扫描跳台开关
        private void ChannelSwitchProcessingEU_1()
        {
            // Block 1063 starts the EU presence mask at slot 0; EU_2 and EU_3 continue it to slot
            // 319.
            SwitchNumber = 0;

            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (!string.IsNullOrEmpty(dataLt778.EUFrequencytable[SwitchNumber]))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        private void ChannelSwitchProcessingEU_2()
        {
            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (!string.IsNullOrEmpty(dataLt778.EUFrequencytable[SwitchNumber]))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        private void ChannelSwitchProcessingEU_3()
        {
            // 清空通道数据
            ClearChannelData();

            // 遍历通道，设置通道写入数据
            for (int i = 4; i <= 11; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (!string.IsNullOrEmpty(dataLt778.EUFrequencytable[SwitchNumber]))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        /// <summary>
        /// Block 1066 restarts at slot 0 for the EU scan mask, slots 0–127.
        /// </summary>
        private void ChannelSwitchProcessingEU_4()
        {
            SwitchNumber = 0;

            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.EUScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.EUFrequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        private void ChannelSwitchProcessingEU_5()
        {
            ClearChannelData();
            for (int i = 4; i <= 19; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.EUScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.EUFrequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        /// <summary>
        /// Block 1068: EU slots 256–319 in bytes 4–11, then VFOMEM flags in byte 12.
        /// </summary>
        private void ChannelSwitchProcessingEU_6()
        {
            // 清空通道数据
            ClearChannelData();

            // 遍历通道，设置通道写入数据
            for (int i = 4; i <= 11; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.EUScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.EUFrequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }

            // SwitchNumber is reused for VFOMEM slots 1–8 into byte 12, bit 0 for slot 1;
            // ChannelScanSwitchReceivingProcessEU3 reads the same byte back.
            SwitchNumber = 1;
            int NumberOne = 12;
            for (int j = 0; j <= 7; j++)
            {
                if ((dataLt778.VFOMEMScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.VFOMEMFrequencytable[SwitchNumber])))
                {
                    channelDataWrite[NumberOne] = (byte)(channelDataWrite[NumberOne] | (1 << j));
                }
                SwitchNumber++;
            }
        }

        private void ChannelSwitchProcessingEU_7()
        {
            // Block 1170 carries scan flags for EU slots 320–359 in bytes 4–8; SwitchNumber is set
            // to 320 directly because EU_6 left it at 9, inside the VFOMEM range.
            SwitchNumber = 320;

            ClearChannelData();
            for (int i = 4; i <= 8; i++)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if ((dataLt778.EUScanSkip[SwitchNumber] == 0) && (!string.IsNullOrEmpty(dataLt778.EUFrequencytable[SwitchNumber])))
                    {
                        channelDataWrite[i] = (byte)(channelDataWrite[i] | (1 << j));
                    }
                    SwitchNumber++;
                }
            }
        }

        //机器信息
        private void MachineInfoDataProcessing1()
        {
            // Block 1069, the inverse of WholeMachineInfoReceivingData1Process: flags become bit 0
            // of bytes 4, 6, 8, 9 and 11, byte values go to 5, 7, 10 and 12, and bytes 13–19 stay
            // 0.
            ClearChannelData();

            if (dataLt778.DisplayMode[0] == 1)
            {
                channelDataWrite[4] = (byte)(channelDataWrite[4] | (1 << 0));
            }

            channelDataWrite[5] = dataLt778.TimeoutTimer[0];

            if (dataLt778.ScanMode[0] == 1)
            {
                channelDataWrite[6] = (byte)(channelDataWrite[6] | (1 << 0));
            }

            channelDataWrite[7] = dataLt778.ScanResumeTime[0];

            if (dataLt778.Beep[0] == 1)
            {
                channelDataWrite[8] = (byte)(channelDataWrite[8] | (1 << 0));
            }

            if (dataLt778.PublicData[0] == 1)
            {
                channelDataWrite[9] = (byte)(channelDataWrite[9] | (1 << 0));
            }

            channelDataWrite[10] = dataLt778.Step[0];

            if (dataLt778.ECHO[0] == 1)
            {
                channelDataWrite[11] = (byte)(channelDataWrite[11] | (1 << 0));
            }

            channelDataWrite[12] = dataLt778.RBTone[0];
        }

        /// <summary>
        /// Block 1070, the inverse of WholeMachineInfoReceivingData2Process; bytes 4–7 carry no
        /// frequency and stay 0, unlike in a channel block.
        /// </summary>
        private void MachineInfoDataProcessing2()
        {
            ClearChannelData();

            if (dataLt778.PublicAMFM[0] == 1)
            {
                channelDataWrite[8] = (byte)(channelDataWrite[8] | (1 << 0));
            }

            if (dataLt778.PublicAMFMLock[0] == 1)
            {
                channelDataWrite[8] = (byte)(channelDataWrite[8] | (1 << 1));
            }

            if (dataLt778.PublicAMPower[0] == 1)
            {
                channelDataWrite[9] = (byte)(channelDataWrite[9] | (1 << 5));
            }

            if (dataLt778.PublicAMLow[0] == 1)
            {
                channelDataWrite[9] = (byte)(channelDataWrite[9] | (1 << 3));
            }

            if (dataLt778.PublicAMMiddle[0] == 1)
            {
                channelDataWrite[9] = (byte)(channelDataWrite[9] | (1 << 4));
            }

            if (dataLt778.PublicFMPower[0] == 1)
            {
                channelDataWrite[9] = (byte)(channelDataWrite[9] | (1 << 6));
            }

            if (dataLt778.PublicFMPower[0] == 2)
            {
                channelDataWrite[9] = (byte)(channelDataWrite[9] | (1 << 7));
            }

            if (dataLt778.PublicFMLow[0] == 1)
            {
                channelDataWrite[9] = (byte)(channelDataWrite[9] | (1 << 0));
            }

            if (dataLt778.PublicFMMiddle[0] == 1)
            {
                channelDataWrite[9] = (byte)(channelDataWrite[9] | (1 << 1));
            }

            if (dataLt778.PublicFMHigh[0] == 1)
            {
                channelDataWrite[9] = (byte)(channelDataWrite[9] | (1 << 2));
            }

            if (dataLt778.PublicNBANL[0] == 1)
            {
                channelDataWrite[14] = (byte)(channelDataWrite[14] | (1 << 2));
            }

            if (dataLt778.PublicBusyChannelLockout[0] == 1)
            {
                channelDataWrite[14] = (byte)(channelDataWrite[14] | (1 << 6));
            }

            if (dataLt778.PublicBusyChannelLockout[0] == 2)
            {
                channelDataWrite[14] = (byte)(channelDataWrite[14] | (1 << 7));
            }

            if (dataLt778.PublicTSQ[0] == 1)
            {
                channelDataWrite[14] = (byte)(channelDataWrite[14] | (1 << 5));
            }

            if (dataLt778.PublicREPEnable[0] == 1)
            {
                channelDataWrite[16] = (byte)(channelDataWrite[16] | (1 << 5));
            }

            if (dataLt778.PublicRep[0] == 1)
            {
                channelDataWrite[16] = (byte)(channelDataWrite[16] | (1 << 6));
            }

            if (dataLt778.PublicRep[0] == 2)
            {
                channelDataWrite[16] = (byte)(channelDataWrite[16] | (1 << 7));
            }

            // Bytes 10–13 are still 0 from ClearChannelData when the tone values are OR-ed in.
            CTCSSToneOutputSetting(dataLt778.PublicCTCSSDCSDecode[0], dataLt778.PublicCTCSSDCSEncode[0]);

        }

        /// <summary>
        /// Block 1071: the two stored bytes go back to offsets 4 and 5.
        /// </summary>
        private void ResetInitializationOutputProcessing()
        {
            ClearChannelData();

            channelDataWrite[4] = dataLt778.InitialGroup[0];
            channelDataWrite[5] = dataLt778.InitialChannel[0];
        }

        private void EmergencyChannelOutputProcessing1()
        {
            ClearChannelData();

            // SwitchNumber serves here as the byte offset, starting at the data area at 4.
            SwitchNumber = 4;

            for (int i = 0; i <= 7; i++)
            {
                // Subtracts the one the decoder added; a stored 0 goes out as 0xFF in the default
                // unchecked context.
                channelDataWrite[SwitchNumber] = (byte)(dataLt778.M10EMG[i] - 1);
                SwitchNumber++;
            }
        }

        /// <summary>
        /// Block 1073: ten HF values minus one into offsets 4–13.
        /// </summary>
        private void EmergencyChannelOutputProcessing2()
        {
            ClearChannelData();

            SwitchNumber = 4;

            for (int i = 0; i <= 9; i++)
            {
                channelDataWrite[SwitchNumber] = (byte)(dataLt778.HFEMG[i] - 1);
                SwitchNumber++;
            }
        }

        /// <summary>
        /// Block 1074: eight bytes unchanged into offsets 4–11.
        /// </summary>
        private void EmergencyChannelAMFMOutputProcessing1()
        {
            ClearChannelData();

            SwitchNumber = 4;

            for (int i = 0; i <= 7; i++)
            {
                channelDataWrite[SwitchNumber] = dataLt778.M10EMGAMFM[i];
                SwitchNumber++;
            }
        }

        /// <summary>
        /// Block 1075: ten bytes unchanged into offsets 4–13.
        /// </summary>
        private void EmergencyChannelAMFMOutputProcessing2()
        {
            ClearChannelData();

            SwitchNumber = 4;

            for (int i = 0; i <= 9; i++)
            {
                channelDataWrite[SwitchNumber] = dataLt778.HFEMGAMFM[i];
                SwitchNumber++;
            }
        }

        /// <summary>
        /// Block 1076: M10ValidGroup into offsets 4–11.
        /// </summary>
        private void Groupeffectiveoutputsettings1()
        {
            ClearChannelData();

            SwitchNumber = 4;

            for (int i = 0; i <= 7; i++)
            {
                channelDataWrite[SwitchNumber] = dataLt778.M10ValidGroup[i];
                SwitchNumber++;
            }
        }

        /// <summary>
        /// Block 1077: HFValidGroup into offsets 4–13.
        /// </summary>
        private void Groupeffectiveoutputsettings2()
        {
            ClearChannelData();

            SwitchNumber = 4;

            for (int i = 0; i <= 9; i++)
            {
                channelDataWrite[SwitchNumber] = dataLt778.HFValidGroup[i];
                SwitchNumber++;
            }
        }

        /// <summary>
        /// Block 1098: EUValidGroup into offsets 4–11.
        /// </summary>
        private void Groupeffectiveoutputsettings3()
        {
            ClearChannelData();

            SwitchNumber = 4;

            for (int i = 0; i <= 7; i++)
            {
                channelDataWrite[SwitchNumber] = dataLt778.EUValidGroup[i];
                SwitchNumber++;
            }
        }

        private void EmbeddedInfoOutputProcessing(string infoString)
        {
            ClearChannelData();

            // Each char goes out as the one byte it was read from (ISO-8859-1, the inverse of the
            // read side's byte → char), so text read from the radio goes back unchanged. It must
            // stay within 16 chars, the data area at offsets 4–19. A null string makes GetBytes
            // throw ArgumentNullException, which is caught in Sp1_DataReceived. On read 0x00
            // bytes are dropped, so the zero padding left by ClearChannelData does not show.
            byte[] asciiBytes = Encoding.GetEncoding(28591).GetBytes(infoString);
            int length = asciiBytes.Length;

            // 设置通道写入数据
            int Number_ch = 4;
            for (int i = 0; i < length; i++)
            {
                channelDataWrite[Number_ch] = asciiBytes[i];
                Number_ch++;
            }
        }
        //重复录音机数据处理

        private void RBSound1FrequencyDataProcessing(byte[] RBAudioRate, byte[] RBsoundtime)
        {
            ClearChannelData();

            // Inverse of the frequency-block decoders: RBAudioRate[2..15] to bytes 4–17 and
            // RBsoundtime[0..1] to bytes 18–19. It serves all eight sets, each passing its own two
            // arrays.
            int Number_ch = 4;
            for (int a = 2; a <= 15; a++)
            {
                channelDataWrite[Number_ch] = RBAudioRate[a];
                Number_ch++;
            }

            for (int a = 0; a <= 1; a++)
            {
                channelDataWrite[Number_ch] = RBsoundtime[a];
                Number_ch++;
            }
        }

        /// <summary>
        /// Inverse of the time-block decoders: RBsoundtime[2..13] to bytes 4–15 and
        /// RBAudioRate[0..1] to bytes 16–17; bytes 18–19 stay 0.
        /// </summary>
        private void RBSound1TimeDataProcessing(byte[] RBAudioRate, byte[] RBsoundtime)
        {
            ClearChannelData();

            int Number_ch = 4;
            for (int a = 2; a <= 13; a++)
            {
                channelDataWrite[Number_ch] = RBsoundtime[a];
                Number_ch++;
            }
            channelDataWrite[16] = RBAudioRate[0];
            channelDataWrite[17] = RBAudioRate[1];
        }

        //======================================================
        private void ChannelParameterWriteDataPreparation()
        {
            // 写操作的逻辑
            Array.Clear(channelDataWrite, 0, channelDataWrite.Length);
            // Both frames start from zero for every block, so nothing from the previous block
            // carries into this one.
            Array.Clear(channelDataPublicWrite, 0, channelDataPublicWrite.Length);

            //跳转到扫描区地址
            if (channelNumber == 1099)
            {
                // Blocks 1099–1129 are skipped: the counter moves to 1130, the address below uses
                // the new value and the EU table continues at slot 320. The caller's increment
                // then goes on from 1130.
                channelNumber = 1130;
                Number = 320;
            }
            //成员发射地址
            int Temp = channelNumber * 16;
            // Header: 0x57, the address channelNumber × 16 as high and low bytes, then 0x10; block
            // 1130 gives 18080 = 0x46A0, so 57 46 A0 10.
            channelDataWrite[0] = Convert.ToByte("57", 16);
            channelDataWrite[1] = (byte)(Temp >> 8);
            channelDataWrite[2] = (byte)Temp;
            channelDataWrite[3] = Convert.ToByte("10", 16);
            channelDataWrite[21] = Convert.ToByte("06", 16);
            // The 0xFF fill is how an empty channel goes out: the channel encoders overwrite it
            // only for a filled frequency, and the other handlers clear it with ClearChannelData
            // first.
            for (int a = 4; a <= 19; a++)
            {
                channelDataWrite[a] = Convert.ToByte("FF", 16);
            }

            // 每个组数据开始清零操作
            if ((channelNumber == 0) || (channelNumber == 9) || (channelNumber == 329) || (channelNumber == 729))
            {
                // Has to come before the dispatch, which reads Number; these are the same group
                // starts ProcessChannelData resets on read.
                Number = 0;
            }

            if (channelNumber < 9)
            {
                ChannelDataSettingVFOMEM();
            }
            else if (channelNumber > 8 && channelNumber < 329)
            {
                ChannelDataSettingM10();
            }
            else if (channelNumber > 328 && channelNumber < 729)
            {
                ChannelDataSettingHF();
            }
            else if (channelNumber > 728 && channelNumber < 1049)
            {
                ChannelDataSettingEU();
            }
            //跳频开关
            else if (channelNumber > 1048 && channelNumber < 1050)
            {
                // From block 1049 on each block number has one fixed encoder, up to 1098 and then
                // 1130–1170.
                ChannelSwitchProcessingM10_1();
            }
            else if (channelNumber > 1049 && channelNumber < 1051)
            {
                ChannelSwitchProcessingM10_2();
            }
            else if (channelNumber > 1050 && channelNumber < 1052)
            {
                ChannelSwitchProcessingM10_3();
            }
            else if (channelNumber > 1051 && channelNumber < 1053)
            {
                ChannelSwitchProcessingM10_4();
            }
            else if (channelNumber > 1052 && channelNumber < 1054)
            {
                ChannelSwitchProcessingM10_5();
            }
            else if (channelNumber > 1053 && channelNumber < 1055)
            {
                ChannelSwitchProcessingM10_6();
            }

            else if (channelNumber > 1054 && channelNumber < 1056)
            {
                ChannelSwitchProcessingHF_1();
            }
            else if (channelNumber > 1055 && channelNumber < 1057)
            {
                ChannelSwitchProcessingHF_2();
            }
            else if (channelNumber > 1056 && channelNumber < 1058)
            {
                ChannelSwitchProcessingHF_3();
            }
            else if (channelNumber > 1057 && channelNumber < 1059)
            {
                ChannelSwitchProcessingHF_4();
            }
            else if (channelNumber > 1058 && channelNumber < 1060)
            {
                ChannelSwitchProcessingHF_5();
            }
            else if (channelNumber > 1059 && channelNumber < 1061)
            {
                ChannelSwitchProcessingHF_6();
            }
            else if (channelNumber > 1060 && channelNumber < 1062)
            {
                ChannelSwitchProcessingHF_7();
            }
            else if (channelNumber > 1061 && channelNumber < 1063)
            {
                ChannelSwitchProcessingHF_8();
            }

            else if (channelNumber > 1062 && channelNumber < 1064)
            {
                ChannelSwitchProcessingEU_1();
            }
            else if (channelNumber > 1063 && channelNumber < 1065)
            {
                ChannelSwitchProcessingEU_2();
            }
            else if (channelNumber > 1064 && channelNumber < 1066)
            {
                ChannelSwitchProcessingEU_3();
            }
            else if (channelNumber > 1065 && channelNumber < 1067)
            {
                ChannelSwitchProcessingEU_4();
            }
            else if (channelNumber > 1066 && channelNumber < 1068)
            {
                ChannelSwitchProcessingEU_5();
            }
            else if (channelNumber > 1067 && channelNumber < 1069)
            {
                ChannelSwitchProcessingEU_6();
            }

            else if (channelNumber > 1068 && channelNumber < 1070)
            {
                MachineInfoDataProcessing1();
            }
            else if (channelNumber > 1069 && channelNumber < 1071)
            {
                MachineInfoDataProcessing2();
            }
            else if (channelNumber > 1070 && channelNumber < 1072)
            {
                ResetInitializationOutputProcessing();
            }
            else if (channelNumber > 1071 && channelNumber < 1073)
            {
                EmergencyChannelOutputProcessing1();
            }
            else if (channelNumber > 1072 && channelNumber < 1074)
            {
                EmergencyChannelOutputProcessing2();
            }
            else if (channelNumber > 1073 && channelNumber < 1075)
            {
                EmergencyChannelAMFMOutputProcessing1();
            }
            else if (channelNumber > 1074 && channelNumber < 1076)
            {
                EmergencyChannelAMFMOutputProcessing2();
            }
            else if (channelNumber > 1075 && channelNumber < 1077)
            {
                Groupeffectiveoutputsettings1();
            }
            else if (channelNumber > 1076 && channelNumber < 1078)
            {
                Groupeffectiveoutputsettings2();
            }
            //  机器内部嵌入信息
            else if (channelNumber > 1077 && channelNumber < 1079)
            {
                EmbeddedInfoOutputProcessing(dataLt778.EmbeddedInformatiON1);
            }
            else if (channelNumber > 1078 && channelNumber < 1080)
            {
                EmbeddedInfoOutputProcessing(dataLt778.EmbeddedInformatiON2);
            }
            else if (channelNumber > 1079 && channelNumber < 1081)
            {
                EmbeddedInfoOutputProcessing(dataLt778.EmbeddedInformatiON3);
            }
            else if (channelNumber > 1080 && channelNumber < 1082)
            {
                EmbeddedInfoOutputProcessing(dataLt778.EmbeddedInformatiON4);
            }
            //  重复录音机
            else if (channelNumber > 1081 && channelNumber < 1083)
            {
                RBSound1FrequencyDataProcessing(dataLt778.RBAudioRate778Data1, dataLt778.RBsoundtime778data1);
            }
            else if (channelNumber > 1082 && channelNumber < 1084)
            {
                RBSound1TimeDataProcessing(dataLt778.RBAudioRate778Data1, dataLt778.RBsoundtime778data1);
            }
            else if (channelNumber > 1083 && channelNumber < 1085)
            {
                RBSound1FrequencyDataProcessing(dataLt778.RBAudioRate778Data2, dataLt778.RBsoundtime778data2);
            }
            else if (channelNumber > 1084 && channelNumber < 1086)
            {
                RBSound1TimeDataProcessing(dataLt778.RBAudioRate778Data2, dataLt778.RBsoundtime778data2);
            }
            else if (channelNumber > 1085 && channelNumber < 1087)
            {
                RBSound1FrequencyDataProcessing(dataLt778.RBAudioRate778Data3, dataLt778.RBsoundtime778data3);
            }
            else if (channelNumber > 1086 && channelNumber < 1088)
            {
                RBSound1TimeDataProcessing(dataLt778.RBAudioRate778Data3, dataLt778.RBsoundtime778data3);
            }
            else if (channelNumber > 1087 && channelNumber < 1089)
            {
                RBSound1FrequencyDataProcessing(dataLt778.RBAudioRate778Data4, dataLt778.RBsoundtime778data4);
            }
            else if (channelNumber > 1088 && channelNumber < 1090)
            {
                RBSound1TimeDataProcessing(dataLt778.RBAudioRate778Data4, dataLt778.RBsoundtime778data4);
            }
            else if (channelNumber > 1089 && channelNumber < 1091)
            {
                RBSound1FrequencyDataProcessing(dataLt778.RBAudioRate778Data5, dataLt778.RBsoundtime778data5);
            }
            else if (channelNumber > 1090 && channelNumber < 1092)
            {
                RBSound1TimeDataProcessing(dataLt778.RBAudioRate778Data5, dataLt778.RBsoundtime778data5);
            }
            else if (channelNumber > 1091 && channelNumber < 1093)
            {
                RBSound1FrequencyDataProcessing(dataLt778.RBAudioRate778Data6, dataLt778.RBsoundtime778data6);
            }
            else if (channelNumber > 1092 && channelNumber < 1094)
            {
                RBSound1TimeDataProcessing(dataLt778.RBAudioRate778Data6, dataLt778.RBsoundtime778data6);
            }
            else if (channelNumber > 1093 && channelNumber < 1095)
            {
                RBSound1FrequencyDataProcessing(dataLt778.RBAudioRate778Data7, dataLt778.RBsoundtime778data7);
            }
            else if (channelNumber > 1094 && channelNumber < 1096)
            {
                RBSound1TimeDataProcessing(dataLt778.RBAudioRate778Data7, dataLt778.RBsoundtime778data7);
            }
            else if (channelNumber > 1095 && channelNumber < 1097)
            {
                RBSound1FrequencyDataProcessing(dataLt778.RBAudioRate778Data8, dataLt778.RBsoundtime778data8);
            }
            else if (channelNumber > 1096 && channelNumber < 1098)
            {
                RBSound1TimeDataProcessing(dataLt778.RBAudioRate778Data8, dataLt778.RBsoundtime778data8);
            }
            else if (channelNumber > 1097 && channelNumber < 1099)
            {
                Groupeffectiveoutputsettings3();
            }

            else if (channelNumber > 1129 && channelNumber < 1170)
            {
                ChannelDataSettingEU();
            }
            else if (channelNumber > 1169 && channelNumber < 1171)
            {
                ChannelSwitchProcessingEU_7();
            }

            //  校验计算
            int tempInt1;
            // Checksum: the sum of bytes 1–19 kept to 8 bits by the byte arithmetic, leaving out
            // byte 0 and the terminator. For an empty VFOMEM block 0 the sum is 0x10 + 16 × 0xFF =
            // 4096, which wraps to 0x00.
            channelDataWrite[20] = 0;
            for (tempInt1 = 1; tempInt1 <= 19; tempInt1++)
            {
                channelDataWrite[20] += channelDataWrite[tempInt1];
            }
            // BitConverter produces "57-00-…"; removing the dashes gives the 44-digit string
            // SerialSendDatas turns back into the 22 bytes.
            string strTemp = BitConverter.ToString(channelDataWrite).Replace("-", "");
            SerialSendDatas(strTemp);
        }

        /// <summary>
        /// Disposes the designer container, which holds the timers and serialPort1; sp1 is not in
        /// it and is closed by the close and cancel handlers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both action buttons sit on the same row with only one shown at a time,
        /// and the constructor, the bar placement and the label centring compute from the sizes set
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(spComForm));
            btnCpsRead = new Button();
            btnCpsWrite = new Button();
            btnCpsCancel = new Button();
            serialPort1 = new System.IO.Ports.SerialPort(components);
            serialTimer1 = new Timer(components);
            timer1 = new Timer(components);
            label1 = new Label();
            label2 = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            pictureBox15 = new PictureBox();
            pictureBox1 = new PictureBox();
            flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBox15).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // btnCpsRead
            // 
            btnCpsRead.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCpsRead.Location = new Point(39, 80);
            btnCpsRead.Name = "btnCpsRead";
            btnCpsRead.Size = new Size(80, 24);
            btnCpsRead.TabIndex = 1;
            btnCpsRead.Text = "CpsRead";
            btnCpsRead.UseVisualStyleBackColor = true;
            btnCpsRead.Click += BtnCpsRead_Click;
            // 
            // btnCpsWrite
            // 
            btnCpsWrite.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCpsWrite.Location = new Point(30, 80);
            btnCpsWrite.Name = "btnCpsWrite";
            btnCpsWrite.Size = new Size(80, 24);
            btnCpsWrite.TabIndex = 2;
            btnCpsWrite.Text = "CpsWrite";
            btnCpsWrite.UseVisualStyleBackColor = true;
            btnCpsWrite.Click += BtnCpsWrite_Click;
            // 
            // btnCpsCancel
            // 
            btnCpsCancel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCpsCancel.Location = new Point(387, 80);
            btnCpsCancel.Name = "btnCpsCancel";
            btnCpsCancel.Size = new Size(80, 24);
            btnCpsCancel.TabIndex = 3;
            btnCpsCancel.Text = "Cancel";
            btnCpsCancel.UseVisualStyleBackColor = true;
            btnCpsCancel.Click += BtnCpsCancel_Click;
            // 
            // serialTimer1
            // 
            serialTimer1.Tick += SerialTimer1_Tick;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(269, 65);
            label1.Name = "label1";
            label1.Size = new Size(38, 14);
            label1.TabIndex = 4;
            label1.Text = "label1";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(212, 64);
            label2.Name = "label2";
            label2.Size = new Size(59, 14);
            label2.TabIndex = 5;
            label2.Text = "完成进度:";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.BorderStyle = BorderStyle.Fixed3D;
            flowLayoutPanel1.Controls.Add(pictureBox15);
            flowLayoutPanel1.Location = new Point(12, 24);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(0, 5, 5, 5);
            flowLayoutPanel1.Size = new Size(476, 26);
            flowLayoutPanel1.TabIndex = 55;
            // 
            // pictureBox15
            // 
            pictureBox15.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox15.BackColor = Color.Gainsboro;
            pictureBox15.Location = new Point(0, 5);
            pictureBox15.Margin = new Padding(0);
            pictureBox15.Name = "pictureBox15";
            pictureBox15.Size = new Size(1, 90);
            pictureBox15.TabIndex = 14;
            pictureBox15.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox1.BackColor = Color.Blue;
            pictureBox1.Location = new Point(14, 26);
            pictureBox1.Margin = new Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(13, 22);
            pictureBox1.TabIndex = 55;
            pictureBox1.TabStop = false;
            // 
            // SerialPortForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(500, 121);
            Controls.Add(label2);
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Controls.Add(btnCpsCancel);
            Controls.Add(btnCpsWrite);
            Controls.Add(btnCpsRead);
            Controls.Add(flowLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "spComForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "SerialPortForm";
            Load += SerialPortForm_Load;
            flowLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)pictureBox15).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
