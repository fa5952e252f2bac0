namespace LT778
{
    /// <summary>
    /// Holds the radio's memory image in parallel arrays. Within one region, every per-channel
    /// array has the same length, so one index addresses the same channel in all of them.
    /// </summary>
    public class DataLt778
    {

        /// <summary>
        /// Each region has its own block of arrays: M10 starts at 0x0000, HF at 0x5000, EU at
        /// 0xA000 and the China block at 0xE000.
        /// </summary>
        public int Mode;
        public string EmbeddedInformatiON1;
        public string EmbeddedInformatiON2;
        public string EmbeddedInformatiON3;
        public string EmbeddedInformatiON4;

        //座机保存地址是0x0000，频率数据:8x40channels

        public string[] M10Frequencytable = new string[8 * 40];
        /// <summary>
        /// M10 arrays have 8 groups × 40 channels = 320 entries. Length changes must be made to
        /// every M10 array together.
        /// </summary>
        public int[] M10CTCSSDCSDecode = new int[8 * 40];
        public int[] M10CTCSSDCSEncode = new int[8 * 40];
        public byte[] M10TSQ = new byte[8 * 40];      //对应T/LED和Threshold 0：专用专用，1~3，阈值设置
        public byte[] M10Busy = new byte[8 * 40];     //遇忙否
        public byte[] M10AMFM = new byte[8 * 40];     //AM FM 共8个模式 0：AM-N、1：AM-M、2：AM-W 3：FM-N
        public byte[] M10Rep = new byte[8 * 40];      //写入信道中继功能  Simplex、+  -
        public byte[] M10RBTone = new byte[8 * 40];   //Ring BackTone
        public byte[] M10AMPower = new byte[8 * 40];  //AM Power Hi  中  低
        public byte[] M10FMPower = new byte[8 * 40];  //FM Power Hi  中  低
        public byte[] M10ScanSkip = new byte[8 * 40]; //扫描时跳过
        public byte[] M10NBANL = new byte[8 * 40];    //噪声降低功能  AF/ANL 两个功能
        public byte[] M10AMFMLock = new byte[8 * 40]; //AM FM锁定
        public byte[] M10REPEnable = new byte[8 * 40];//允许/禁止 中继功能
        public byte[] M10RBLock = new byte[8 * 40];   //允许/禁止 振铃信号 功能

        public byte[] M10AMLow = new byte[8 * 40];    //AM低频段 Err
        public byte[] M10AMMiddle = new byte[8 * 40]; //AM中频段 Err
        public byte[] M10FMLow = new byte[8 * 40];    //FM低频段 Err
        public byte[] M10FMMiddle = new byte[8 * 40]; //FM中频段 Err
        public byte[] M10FMHigh = new byte[8 * 40];   //FM高频段 Err

        /// <summary>
        /// One entry per M10 group (8), matching M10ValidGroup.
        /// </summary>
        public byte[] M10EMG = new byte[8];
        public byte[] M10EMGAMFM = new byte[8];

        //组使能
        public byte[] M10ValidGroup = new byte[1 * 8];

        //高频机保存地址是0x5000，频率数据:1x10groups x40channels   

        public string[] HFFrequencytable = new string[1 * 10 * 40];
        /// <summary>
        /// HF arrays have 10 groups × 40 channels = 400 entries.
        /// </summary>
        public int[] HFCTCSSDCSDecode = new int[1 * 10 * 40];
        public int[] HFCTCSSDCSEncode = new int[1 * 10 * 40];
        public byte[] HFTSQ = new byte[1 * 10 * 40];      //对应T/LED和Threshold 0：专用专用，1~3，阈值设置
        public byte[] HFBusy = new byte[1 * 10 * 40];     //遇忙否
        public byte[] HFAMFM = new byte[1 * 10 * 40];     //AM FM 共8个模式 0：AM-N、1：AM-M、2：AM-W 3：FM-N
        public byte[] HFRep = new byte[1 * 10 * 40];      //写入信道中继功能  Simplex、+  -
        public byte[] HFRBTone = new byte[1 * 10 * 40];   //Ring BackTone
        public byte[] HFAMPower = new byte[1 * 10 * 40];  //AM Power Hi  中  低
        public byte[] HFFMPower = new byte[1 * 10 * 40];  //FM Power Hi  中  低
        public byte[] HFScanSkip = new byte[1 * 10 * 40]; //扫描时跳过
        public byte[] HFNBANL = new byte[1 * 10 * 40];    //噪声降低功能  AF/ANL 两个功能
        public byte[] HFAMFMLock = new byte[1 * 10 * 40]; //AM FM锁定
        public byte[] HFREPEnable = new byte[1 * 10 * 40];//允许/禁止 中继功能
        public byte[] HFRBLock = new byte[1 * 10 * 40];   //允许/禁止 振铃信号 功能

        public byte[] HFAMLow = new byte[1 * 10 * 40];    //AM低频段 Err
        public byte[] HFAMMiddle = new byte[1 * 10 * 40]; //AM中频段 Err
        public byte[] HFFMLow = new byte[1 * 10 * 40];    //FM低频段 Err
        public byte[] HFFMMiddle = new byte[1 * 10 * 40]; //FM中频段 Err
        public byte[] HFFMHigh = new byte[1 * 10 * 40];   //FM高频段 Err

        /// <summary>
        /// One entry per HF group (10), matching HFValidGroup.
        /// </summary>
        public byte[] HFEMG = new byte[10];
        public byte[] HFEMGAMFM = new byte[10];

        //组使能
        public byte[] HFValidGroup = new byte[1 * 10];

        //欧标机保存地址是0xA000，频率数据:360channels   

        public string[] EUFrequencytable = new string[360];
        /// <summary>
        /// EU arrays have 360 channels in one flat list.
        /// </summary>
        public int[] EUCTCSSDCSDecode = new int[360];
        public int[] EUCTCSSDCSEncode = new int[360];
        public byte[] EUTSQ = new byte[360];      //对应T/LED和Threshold 0：专用专用，1~3，阈值设置
        public byte[] EUBusy = new byte[360];     //遇忙否
        public byte[] EUAMFM = new byte[360];     //AM FM 共8个模式 0：AM-N、1：AM-M、2：AM-W 3：FM-N
        public byte[] EURep = new byte[360];      //写入信道中继功能  Simplex、+  -
        public byte[] EURBTone = new byte[360];   //Ring BackTone
        public byte[] EUAMPower = new byte[360];  //AM Power Hi  中  低
        public byte[] EUFMPower = new byte[360];  //FM Power Hi  中  低
        public byte[] EUScanSkip = new byte[360]; //扫描时跳过
        public byte[] EUNBANL = new byte[360];    //噪声降低功能  AF/ANL 两个功能
        public byte[] EUAMFMLock = new byte[360]; //AM FM锁定
        public byte[] EUREPEnable = new byte[360];//允许/禁止 中继功能
        public byte[] EURBLock = new byte[360];   //允许/禁止 振铃信号 功能

        public byte[] EUAMLow = new byte[360];    //AM低频段 Err
        public byte[] EUAMMiddle = new byte[360]; //AM中频段 Err
        public byte[] EUFMLow = new byte[360];    //FM低频段 Err
        public byte[] EUFMMiddle = new byte[360]; //FM中频段 Err
        public byte[] EUFMHigh = new byte[360];   //FM高频段 Err

        //组使能
        public byte[] EUValidGroup = new byte[8];


        //VFO/MEM 频率数据:9channels
        public string[] VFOMEMFrequencytable = new string[9];
        /// <summary>
        /// VFO/MEM arrays have 9 entries, one per VFO/MEM channel.
        /// </summary>
        public int[] VFOMEMCTCSSDCSDecode = new int[9];
        public int[] VFOMEMCTCSSDCSEncode = new int[9];
        public byte[] VFOMEMTSQ = new byte[9];      //对应T/LED和Threshold 0：专用专用，1~3，阈值设置
        public byte[] VFOMEMBusy = new byte[9];     //遇忙否
        public byte[] VFOMEMAMFM = new byte[9];     //AM FM 共8个模式 0：AM-N、1：AM-M、2：AM-W 3：FM-N
        public byte[] VFOMEMRep = new byte[9];      //写入信道中继功能  Simplex、+  -
        public byte[] VFOMEMRBTone = new byte[9];   //Ring BackTone
        public byte[] VFOMEMAMPower = new byte[9];  //AM Power Hi  中  低
        public byte[] VFOMEMFMPower = new byte[9];  //FM Power Hi  中  低
        public byte[] VFOMEMScanSkip = new byte[9]; //扫描时跳过
        public byte[] VFOMEMNBANL = new byte[9];    //噪声降低功能  AF/ANL 两个功能
        public byte[] VFOMEMAMFMLock = new byte[9]; //AM FM锁定
        public byte[] VFOMEMREPEnable = new byte[9];//允许/禁止 中继功能
        public byte[] VFOMEMRBLock = new byte[9];   //允许/禁止 振铃信号 功能

        public byte[] VFOMEMAMLow = new byte[9];    //AM低频段 Err
        public byte[] VFOMEMAMMiddle = new byte[9]; //AM中频段 Err
        public byte[] VFOMEMFMLow = new byte[9];    //FM低频段 Err
        public byte[] VFOMEMFMMiddle = new byte[9]; //FM中频段 Err
        public byte[] VFOMEMFMHigh = new byte[9];   //FM高频段 Err

        //初始状态 Initial Group and Channel
        //VFO信道 + Band + CallCH    1byte
        public byte[] Band = new byte[1];
        public byte[] Channel = new byte[1];


        //频率数据中国机保存地址是0xE000，频率数据:1x10groups x40channels   

        public string[] Frequencytable = new string[10 * 40 + 9];
        /// <summary>
        /// China arrays have 10 × 40 + 9 = 409 entries: 400 group channels followed by 9 VFO/MEM
        /// slots.
        /// </summary>
        public int[] channel778CTCSSDCSDecode = new int[10 * 40 + 9];     //0xB000 为VFO 和 MEM 选择
        public int[] channel778CTCSSDCSEncode = new int[10 * 40 + 9];
        public byte[] channel778TSQ = new byte[10 * 40 + 9];      //对应T/LED和Threshold 0：专用专用，1~3，阈值设置
        public byte[] channel778Busy = new byte[10 * 40 + 9];     //遇忙否
        public byte[] channel778AMFM = new byte[10 * 40 + 9];     //AM FM 共8个模式 0：AM-N、1：AM-M、2：AM-W 3：FM-N
        public byte[] channel778Rep = new byte[10 * 40 + 9];      //写入信道中继功能  Simplex、+  -
        public byte[] channel778RBTone = new byte[10 * 40 + 9];   //Ring BackTone
        public byte[] channel778AMPower = new byte[10 * 40 + 9];  //AM Power Hi  中  低
        public byte[] channel778FMPower = new byte[10 * 40 + 9];  //FM Power Hi  中  低
        public byte[] channel778ScanSkip = new byte[10 * 40 + 9]; //扫描时跳过
        public byte[] channel778NBANL = new byte[10 * 40 + 9];    //噪声降低功能  AF/ANL 两个功能
        public byte[] channel778AMFMLock = new byte[10 * 40 + 9]; //AM FM锁定
        public byte[] channel778REPEnable = new byte[10 * 40 + 9];//允许/禁止 中继功能
        public byte[] channel778RBLock = new byte[10 * 40 + 9];   //允许/禁止 振铃信号 功能

        public byte[] channel778AMLow = new byte[10 * 40 + 9];    //AM低频段 Err
        public byte[] channel778AMMiddle = new byte[10 * 40 + 9]; //AM中频段 Err
        public byte[] channel778FMLow = new byte[10 * 40 + 9];    //FM低频段 Err
        public byte[] channel778FMMiddle = new byte[10 * 40 + 9]; //FM中频段 Err
        public byte[] channel778FMHigh = new byte[10 * 40 + 9];   //FM高频段 Err

        /// <summary>
        /// One entry per China group (10).
        /// </summary>
        public byte[] channel778EMG = new byte[10];
        public byte[] channel778EMGAMFM = new byte[10];

        //组使能
        public byte[] channel778ValidGroup = new byte[11];

        /***************************************************************************************************************************/
        /*                                                        公共区设置                                                       */
        /***************************************************************************************************************************/
        public byte[] DisplayMode = new byte[1];        //0xEF19
        /// <summary>
        /// The address comments give each global setting's fixed position in the memory image. Keep
        /// them in step with the layout when a field is added.
        /// </summary>
        public byte[] TimeoutTimer = new byte[1];       //0xEF1A
        public byte[] ScanMode = new byte[1];           //0xEF1B
        public byte[] ScanResumeTime = new byte[1];     //0xEF24

        /// <summary>
        /// The decode and encode values are ints taking two bytes each: 0xEF25–0xEF26 and
        /// 0xEF27–0xEF28.
        /// </summary>
        public int[] PublicCTCSSDCSDecode = new int[1];   //0xEF25
        public int[] PublicCTCSSDCSEncode = new int[1];   //0xEF27

        public byte[] PublicBusyChannelLockout = new byte[1];   //0xEF29        
        public byte[] PublicData = new byte[1];         //0xEF2A
        public byte[] PublicAMLow = new byte[1];        //0xEF2B
        public byte[] PublicAMMiddle = new byte[1];     //0xEF2C
        public byte[] PublicFMLow = new byte[1];        //0xEF2D
        public byte[] PublicFMMiddle = new byte[1];     //0xEF2E
        public byte[] PublicFMHigh = new byte[1];       //0xEF2F
        public byte[] Beep = new byte[1];               //0xEF31      蜂鸣音
        public byte[] Step = new byte[1];               //0xEF32
        public byte[] ECHOLock = new byte[1];           //0xEF34      静默禁止
        public byte[] ECHO = new byte[1];               //0xEF35      静默
        public byte[] RBTone = new byte[1];             //0xEF36
        public byte[] RBFunction = new byte[1];         //0xEF37      回音

        public byte[] PublicTSQ = new byte[1];          //0xEF38
        public byte[] PublicAMFM = new byte[1];         //0xEF39
        public byte[] PublicRep = new byte[1];          //0xEF3A
        public byte[] PublicAMPower = new byte[1];      //0xEF3B
        public byte[] PublicFMPower = new byte[1];      //0xEF3C
        public byte[] PublicNBANL = new byte[1];        //0xEF3E
        public byte[] PublicAMFMLock = new byte[1];     //0xEF3F
        public byte[] PublicREPEnable = new byte[1];    //0xEF40
        //未用EF41
        public byte[] InitialGroup = new byte[1];       //0xEF42      初始化组
        /// <summary>
        /// InitialGroup and InitialChannel sit in adjacent bytes, 0xEF42 and 0xEF43.
        /// </summary>
        public byte[] InitialChannel = new byte[1];     //0xEF43      初始化信道
        //软按键设置   8x16byte
        public byte[] RBAudioRate778Data1 = new byte[16];    //0xF000
        /// <summary>
        /// The soft-key block is 8 records × 16 bytes = 128 bytes, starting at 0xF000 and running
        /// in order Data1..Data8.
        /// </summary>
        public byte[] RBAudioRate778Data2 = new byte[16];
        public byte[] RBAudioRate778Data3 = new byte[16];
        public byte[] RBAudioRate778Data4 = new byte[16];
        public byte[] RBAudioRate778Data5 = new byte[16];
        public byte[] RBAudioRate778Data6 = new byte[16];
        public byte[] RBAudioRate778Data7 = new byte[16];
        public byte[] RBAudioRate778Data8 = new byte[16];

        //Ringback时间设置  8x14byte
        public byte[] RBsoundtime778data1 = new byte[14];   //0xF100
        /// <summary>
        /// The ringback-time block is 8 records × 14 bytes = 112 bytes, starting at 0xF100 and
        /// running in order data1..data8.
        /// </summary>
        public byte[] RBsoundtime778data2 = new byte[14];
        public byte[] RBsoundtime778data3 = new byte[14];
        public byte[] RBsoundtime778data4 = new byte[14];
        public byte[] RBsoundtime778data5 = new byte[14];
        public byte[] RBsoundtime778data6 = new byte[14];
        public byte[] RBsoundtime778data7 = new byte[14];
        public byte[] RBsoundtime778data8 = new byte[14];


    }
}
