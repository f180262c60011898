/*
 * Drives an audio device over a serial port from a Windows Forms panel. Buttons send four-byte
 * writes {0xAA, 0xBB, group, value} through CMD_Write_Task and redraw their images with
 * Ctrl_Btn_Image. A static two-second timer runs Status_Update, which sends {0xAA, 0xBB, 0x06} and
 * redraws input, mute, mode and volume from the four-byte reply. Choosing a port in ComSel reads a
 * three-byte version reply with command 0x05 and then the same status, while ComPortDetect
 * refreshes the port list every three seconds. The shared flags coordinate port use: Isbusy marks
 * the port as taken, a false bUpdateIcon makes the next poll skip, and bEnd tells a waiting write
 * that a poll has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using ConnectorTool;


namespace AP_2511
{
    /// <summary>
    /// Form whose handlers stop the shared timer before touching the port and restart it
    /// afterwards, some directly and some through WaitOver; on resize every control is scaled from
    /// the bounds it had at load.
    /// </summary>
    public class AP2511 : Form
    {
        /// <summary>
        /// Snapshot of device settings: Initial_AP2511_Infomation sets defaults,
        /// Get_AP2511_Information_Task fills the fields from a 12-byte settings reply and a 10-byte
        /// version reply, and the other version readers overwrite FirmwareVersion.
        /// </summary>
        public struct AP2511_INFO
        {
            public byte Volume;
            public bool ARC_Enable;
            public byte Mix_L_Channel;
            public byte Mix_R_Channel;
            public bool Mute_L_Channel;
            public bool Mute_R_Channel;
            public byte Filter_Status;
            public byte CornerFrequency;
            public byte AudioDelay;
            public bool AudioEmbedded;
            /// <summary>
            /// Holds text in more than one format depending on the writer: "ver_" plus eight
            /// decoded bytes, the eight bytes alone, the "20.../ .../ ..." text from
            /// FirmwareVersionReading, or " N/A ".
            /// </summary>
            public string FirmwareVersion;
        }

        /// <summary>
        /// A struct held in a field, so the methods below change its members in place; a copy taken
        /// elsewhere does not follow later updates.
        /// </summary>
        public AP2511_INFO AP2511_info;
        /// <summary>
        /// Set true by Get_AP2511_Information_Task once a 12-byte reply passes the 0xAA 0xCC header
        /// check; nothing in this form sets it back to false.
        /// </summary>
        public bool Refresh_SuccessfulFlag = false;
        /// <summary>
        /// Set by FirmwareVersionReading: true when the three-byte version reply has no zero byte,
        /// false otherwise.
        /// </summary>
        public bool RS232_Connect_Flag = false;

        /// <summary>
        /// Gate for the status poll: a tick that finds it false only sets it back to true and
        /// skips, and the reply is drawn only while it is true. Write handlers clear it before
        /// writing; FirmwareVersionReading sets it from whether its reply was valid.
        /// </summary>
        private bool bUpdateIcon = false;
        /// <summary>
        /// Cleared at the start of a poll or SendCommand and set true in Status_Update's finally;
        /// CMD_Write_Task waits on it together with Isbusy.
        /// </summary>
        private bool bEnd;
        /// <summary>
        /// Outer form size captured in OnLoad; OnResize divides the current size by it to get the
        /// scale factors.
        /// </summary>
        private Size m_szInit;

        public string MyCOM = "";

        #region Global Variable
        /// <summary>
        /// 描述運作過程定時器
        /// </summary>
        private static System.Timers.Timer timer = new System.Timers.Timer();
        #endregion
        /// <summary>
        /// Container that owns MyserialPort, ComPortDetect and toolTip1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Com_Port SerialPort 物件
        /// </summary>
        public SerialConnector m_Port;

        /// <summary>
        /// 作為COM Port查詢使用，存放COM Port結果的陣列
        /// </summary>
        public object[] Group_Port;
        /// <summary>
        /// 顯示所有可用的COM Port名稱
        /// </summary>
        public string[] ALL_ComPort;

        /// <summary>
        /// 代表是否發生Busy，防止交疊式干擾
        /// </summary>
        public volatile bool Isbusy;

        #region  "former"
        /// <summary>
        /// Designer-created port handed to m_Port in the constructor; the designer sets 57600 baud
        /// and 500 ms timeouts, while every OpenPort call in this form passes 115200.
        /// </summary>
        private System.IO.Ports.SerialPort MyserialPort;
        #endregion
        /// <summary>
        /// Windows Forms timer firing every 3000 ms once AP2511_Load enables it; its Tick runs on
        /// the UI thread, so it can change ComSel directly.
        /// </summary>
        private System.Windows.Forms.Timer ComPortDetect;
        /// <summary>
        /// Its Text is the port name m_Port is switched to, and a selection change runs
        /// ComSel_SelectedIndexChanged, which reads the device.
        /// </summary>
        private System.Windows.Forms.ComboBox ComSel;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Returning false stops Windows Forms from drawing dotted focus rectangles over the image
        /// buttons.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get { return false; }
        }

        #region 元件物件宣告
        private System.Windows.Forms.Button BN_input2;
        private System.Windows.Forms.Button BN_input3;
        private System.Windows.Forms.Button BN_input4;
        private System.Windows.Forms.Button BN_SL;
        private System.Windows.Forms.Button BN_SR;
        private System.Windows.Forms.Button Mute;
        private System.Windows.Forms.Button Unmute;
        private System.Windows.Forms.Button Stereo;
        private System.Windows.Forms.Button BN_down;
        private System.Windows.Forms.Button BN_up;
        private System.Windows.Forms.Button FW_update;
        private System.Windows.Forms.Button FactoryReset;
        /// <summary>
        /// Shows the device volume; its Maximum is 40, and the volume buttons keep the value
        /// between 0 and that Maximum.
        /// </summary>
        private System.Windows.Forms.ProgressBar Volume;
        private System.Windows.Forms.Label FW_Version;
        /// <summary>
        /// Shown when a status or valid version reply arrives, hidden when a port is chosen or when
        /// the version reply contains a zero byte.
        /// </summary>
        private System.Windows.Forms.PictureBox RS232_Detector;
        private System.Windows.Forms.Label volume_label;
        private System.Windows.Forms.Button BN_input1;
        /// <summary>
        /// Background image panel; the constructor moves volume_label and FW_Version into it.
        /// </summary>
        private System.Windows.Forms.Panel Panel;
        #endregion

        /// <summary>
        /// Builds the controls, wraps the designer port in m_Port, and starts the shared two-second
        /// status poll before the form is shown.
        /// </summary>
        public AP2511()
        {
            InitializeComponent();
            m_Port = new SerialConnector();
            // Must follow InitializeComponent, which is what creates MyserialPort.
            m_Port.SetSerialItem(MyserialPort);

            // The status timer raises Elapsed on this form's thread, so the poll draws the controls
            // there and never while a button handler runs.
            timer.SynchronizingObject = this;

            // With Panel as parent, the labels' Transparent BackColor shows the Panel image
            // instead of the form background.
            volume_label.Parent = Panel;
            FW_Version.Parent = Panel;
            volume_label.BackColor = System.Drawing.Color.Transparent;
            FW_Version.BackColor = System.Drawing.Color.Transparent;
            
            // timer is static, so every AP2511 instance shares one timer, and each construction
            // adds its own Status_Update handler to it.
            timer.Elapsed += new System.Timers.ElapsedEventHandler(Status_Update);
            timer.Interval = 2000;
            timer.Start();
        }

        /// <summary>
        /// Records the form size and every descendant's bounds before base.OnLoad raises Load, so
        /// the reference layout is the designer layout rather than anything AP2511_Load changes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            m_szInit = this.Size;
            GetInitSize(this);
            base.OnLoad(e);
        }

        /// <summary>
        /// Maps each control, at any depth, to its bounds at load; the bounds are relative to that
        /// control's own parent, so nested controls scale inside their scaled parent.
        /// </summary>
        private Dictionary<Control, Rectangle> m_dicSize = new Dictionary<Control, Rectangle>();

        /// <summary>
        /// Walks the control tree depth-first; Dictionary.Add throws if it runs a second time,
        /// because the keys already exist.
        /// </summary>
        private void GetInitSize(Control ctrl)
        {
            foreach (Control item in ctrl.Controls)
            {
                m_dicSize.Add(item, item.Bounds);
                GetInitSize(item);
            }
        }

        /// <summary>
        /// Scales every recorded control by the ratio of current to initial form size. Example:
        /// widening from 500 to 750 gives fWidth 1.5, so a button at Left 24, Width 103 moves to
        /// Left 36 with Width 154 after truncation. Before OnLoad the dictionary is empty and
        /// nothing moves.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            var fWidth = (float)this.Width / m_szInit.Width;
            var fHeight = (float)this.Height / m_szInit.Height;
            foreach (KeyValuePair<Control, Rectangle> item in m_dicSize)
            {
                item.Key.Left = (int)(item.Value.Left * fWidth);
                item.Key.Top = (int)(item.Value.Top * fHeight);
                item.Key.Width = (int)(item.Value.Width * fWidth);
                item.Key.Height = (int)(item.Value.Height * fHeight);
            }
            base.OnResize(e);
        }

        /// <summary>
        /// Resets AP2511_info, loads the port names and selects the first one; that selection
        /// raises ComSel_SelectedIndexChanged, which reads the device on that port.
        /// </summary>
        private void AP2511_Load(object sender, EventArgs e)
        {
            Initial_AP2511_Infomation();

            // Group_Port must be set before ComPortDetect is enabled below, because
            // SerialComDetect reads its Length.
            Group_Port = System.IO.Ports.SerialPort.GetPortNames();
            ComSel.Items.AddRange(Group_Port);
            int count = ComSel.Items.Count;

            if (ComSel.Items.Count != 0)
            {
                ComSel.SelectedIndex = 0;
                ALL_ComPort = new string[ComSel.Items.Count];
                for (int i = 0; i < ComSel.Items.Count; i++)
                {
                    ALL_ComPort[i] = ComSel.Items[i].ToString();
                }
            }
            else
            {
                ComSel.SelectedIndex = -1;
            }
            // Enabled last, so the first refresh compares against the list loaded here.
            ComPortDetect.Enabled = true;
        }

        /// <summary>
        /// Defaults used until the device is read: both channels muted, Filter_Status 1, audio
        /// embedded and an empty version.
        /// </summary>
        private void Initial_AP2511_Infomation()
        {
            AP2511_info.Volume = 0;
            AP2511_info.ARC_Enable = false;
            AP2511_info.Mix_L_Channel = 0;
            AP2511_info.Mix_R_Channel = 0;
            AP2511_info.Mute_L_Channel = true;
            AP2511_info.Mute_R_Channel = true;
            AP2511_info.Filter_Status = 0x1;
            AP2511_info.CornerFrequency = 0;
            AP2511_info.AudioDelay = 0;
            AP2511_info.AudioEmbedded = true;
            AP2511_info.FirmwareVersion = "";
        }

        /// <summary>
        /// 傳送指令函式，此函式會去呼叫SerialPort.Write方法發送指定的指令碼，
        /// 並等待回應後透過回傳判斷該動作是否成功。
        /// 此函式不應阻塞UI Thread導致假死現象，建議透過Thread的方式執行。
        /// </summary>
        /// <param name="cmd">實際需傳送的指定串列指令。</param>
        /// <param name="Feedback">若有動作回傳則"非同步"取回，並將回傳值存放至此參數中。</param>
        /// <param name="Length">欲讀取回傳值的長度。</param>
        /// <param name="TryCount">設定重試的次數。</param>
        /// <returns></returns>
        public bool SendCommand(byte[] cmd, ref byte[] Feedback, int Length, uint TryCount)
        {
            // Sends cmd, then waits a fixed TryCount × 50 ms without checking the buffer, and
            // returns true only if ReadData returns exactly Length bytes; Status_Update passes 10,
            // which gives 500 ms. It sets Isbusy and clears bEnd but resets neither, leaving that
            // to the caller, and a failed open returns false without sending.
            if (m_Port.OpenPort(115200))
            {
                m_Port.ClearReadBuf();
                m_Port.SendData(cmd, 0, cmd.Length);
                bEnd = false;
                this.Isbusy = true;
                for (int i = 0; i < TryCount; i++)
                {
                    Thread.Sleep(50);
                }
                if (m_Port.ReadData(Feedback, 0, Length) != Length)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 實際操作部分
        /// </summary>
        #region 當前COM Port偵測器
        private void ComPortDetect_Tick(object sender, EventArgs e)
        {
            SerialComDetect();
        }
        /// <summary>
        /// 在起始時初值化，之後每次有增減COM Port時偵測器自動搜尋COM Port
        /// </summary>
        private void SerialComDetect()
        {
            // Compares only the counts, so a list of the same size with other names leaves ComSel
            // unchanged.
            object[] TempGroup_Port = System.IO.Ports.SerialPort.GetPortNames();
            if (Group_Port.Length != TempGroup_Port.Length)
            {
                //若此時有異動則順從變化
                ComSel.Items.Clear();
                ComSel.Items.AddRange(TempGroup_Port);
                Group_Port = TempGroup_Port;

                //若Com Port至少有一個可用時預設顯示
                if (ComSel.Items.Count != 0)
                {
                    // Moving the selection from -1 to 0 raises ComSel_SelectedIndexChanged, so the
                    // device on the new first port is read.
                    ComSel.SelectedIndex = 0;
                }
                else
                {
                    ComSel.SelectedIndex = -1;
                }
                ALL_ComPort = new string[ComSel.Items.Count];
                for (int i = 0; i < ComSel.Items.Count; i++)
                {
                    ALL_ComPort[i] = ComSel.Items[i].ToString();
                }
            }
        }
        #endregion

        /// <summary>
        /// 當前串口通訊實作函式
        /// </summary>
        /// <param name="data1">下達數據1</param>
        /// <param name="data2">下達數據2</param>
        /// <returns>回傳是否寫入成功</returns>
        private bool CMD_Write_Task(byte data1, byte data2)
        {
            // Sends {0xAA, 0xBB, data1, data2} and redraws the matching button group at once,
            // without waiting for a reply; true means the port opened and the bytes went out. Both
            // returns set bUpdateIcon true, and finally releases Isbusy.
            bUpdateIcon = false;
            // Spins while a poll holds the port; it continues only while bEnd is false and Isbusy
            // is true, so a change to either flag ends it.
            while (bEnd == false && Isbusy == true)
            {
                Console.WriteLine("aa");
                if (Isbusy == false && bEnd == true)
                    break;
            }
            System.Threading.Thread.Sleep(200);
            // Bytes 2 and 3 are filled below: data1 picks the group (1 input, 2 mute, 3 solo or
            // stereo, 4 volume, as the handlers call it) and data2 the value.
            byte[] Write_Command = new byte[4] { 0xAA, 0xBB, 0, 0 };
            Isbusy = true;
            try
            {
                if (m_Port.OpenPort(115200))
                {
                    m_Port.ClearReadBuf();
                    Write_Command[2] = data1;
                    Write_Command[3] = data2;
                    m_Port.SendData(Write_Command, 0, Write_Command.Length);
                    // Ctrl_Btn_Image has no branch for group 4, so a volume write leaves the
                    // images unchanged.
                    Ctrl_Btn_Image(data1, data2);

                    System.Threading.Thread.Sleep(20);
                    bUpdateIcon = true;
                    return true;
                }
                else
                {
                    bUpdateIcon = true;
                    return false;
                }
            }
            finally
            {
                // Frees the port on every path, also when a write throws on a pulled cable.
                Isbusy = false;
            }
        }

        /// <summary>
        /// 讀取當前AP-2511資訊
        /// </summary>
        private void Get_AP2511_Information_Task()
        {
            // Reads all settings with two requests: the 12-byte settings reply is accepted only
            // with header 0xAA 0xCC, then the same command with its last byte changed to 0x21
            // returns a 10-byte reply whose bytes 2 to 9 are version text. Each return clears
            // Isbusy and closes the port; a failed second request keeps the settings already
            // stored.
            if (Isbusy == true) { return; }
            byte[] Sampler_Cmd = new byte[4] { 0x04, 0x53, 0x57, 0x20 };
            byte[] Sampler_Feedback = new byte[12];
            Isbusy = true;

            if (m_Port.OpenPort(115200))
            {
                m_Port.ClearReadBuf();
                // The length argument is Sampler_Cmd[0], which is 4, so the whole command is sent.
                m_Port.SendData(Sampler_Cmd, 0, Sampler_Cmd[0]);
                // Waits up to 10 × 50 = 500 ms, leaving as soon as 12 bytes are buffered; ReadData
                // then decides whether enough arrived.
                for (int i = 0; i < 10; i++)
                {
                    if (m_Port.GetReadBufferNum >= 12) { break; }
                    Thread.Sleep(50);
                }
                if (m_Port.ReadData(Sampler_Feedback, 0, 12) != 12)
                {
                    Isbusy = false;
                    m_Port.ClosePort();
                    return;
                }
                if ((Sampler_Feedback[0] != 0xAA) || (Sampler_Feedback[1] != 0xCC))
                {
                    Isbusy = false;
                    m_Port.ClosePort();
                    return; 
                }
                AP2511_info.Volume = Sampler_Feedback[2];
                if (Sampler_Feedback[3] > 0) { AP2511_info.ARC_Enable = true; } else { AP2511_info.ARC_Enable = false; }
                AP2511_info.Mix_L_Channel = Sampler_Feedback[4];
                AP2511_info.Mix_R_Channel = Sampler_Feedback[5];
                // Inverted: a nonzero byte means the channel is not muted.
                if (Sampler_Feedback[6] > 0) { AP2511_info.Mute_L_Channel = false; } else { AP2511_info.Mute_L_Channel = true; }
                if (Sampler_Feedback[7] > 0) { AP2511_info.Mute_R_Channel = false; } else { AP2511_info.Mute_R_Channel = true; }
                AP2511_info.Filter_Status = Sampler_Feedback[8];
                AP2511_info.CornerFrequency = Sampler_Feedback[9];
                AP2511_info.AudioDelay = Sampler_Feedback[10];
                if (Sampler_Feedback[11] > 0) { AP2511_info.AudioEmbedded = true; } else { AP2511_info.AudioEmbedded = false; }
                // Set before the version request, so a good settings read counts as a refresh even
                // if the version read fails.
                Refresh_SuccessfulFlag = true;
                Sampler_Cmd[3] = 0x21;
                m_Port.ClearReadBuf();
                m_Port.SendData(Sampler_Cmd, 0, Sampler_Cmd[0]);
                for (int i = 0; i < 10; i++)
                {
                    if (m_Port.GetReadBufferNum >= 10) { break; }
                    Thread.Sleep(50);
                }
                if (m_Port.ReadData(Sampler_Feedback, 0, 10) != 10)
                {
                    Isbusy = false;
                    m_Port.ClosePort();
                    return;
                }
                if ((Sampler_Feedback[0] != 0xAA) || (Sampler_Feedback[1] != 0xCC))
                {
                    Isbusy = false;
                    m_Port.ClosePort();
                    return;
                }
                AP2511_info.FirmwareVersion = "ver_" + Encoding.Default.GetString(Sampler_Feedback,2,8);
                Isbusy = false;
                m_Port.ClosePort();
                return;
            }
            else
            {
                Isbusy = false;
                m_Port.ClosePort();
            }
        }

        /// <summary>
        /// 選定某COM Port查詢RS-232 Device的存在，
        /// OpenPort時需避免要切換的port為目前的port，
        /// 否則會產生System Exception "Exception from HRESULT: 0x8000FFFF (E_UNEXPECTED)"
        /// </summary>
        /// <returns>若為RS-232 Device存在則true，否則false</returns>
        private bool Get_AP2511_Version_Task()
        {
            // Probes the port named in ComSel: returns false when busy or when no name is chosen,
            // otherwise sends {0xAA, 0xBB, 0x05}, waits up to 10 × 10 ms for 10 buffered bytes,
            // and returns true only for a full reply with header 0xAA 0xCC, storing bytes 2 to 9
            // as FirmwareVersion without the "ver_" prefix.
            if (this.Isbusy == true) { return false; }
            if (String.IsNullOrEmpty(ComSel.Text)) { return false; }
            byte[] Sampler_Cmd = new byte[3] { 0xAA, 0xBB, 0x05 };
            byte[] Sampler_Feedback = new byte[10];
            this.Isbusy = true;
            m_Port.PortName = ComSel.Text;
            if (m_Port.OpenPort(115200))
            {
                m_Port.ClearReadBuf();
                m_Port.SendData(Sampler_Cmd, 0, Sampler_Cmd.Length);
                for (int i = 0; i < 10; i++)
                {
                    if (m_Port.GetReadBufferNum >= 10) { break; }
                    Thread.Sleep(10);
                }
                this.Isbusy = false;
                m_Port.ClosePort();
                if (m_Port.ReadData(Sampler_Feedback, 0, 10) != 10)
                {
                    return false;
                }
                if ((Sampler_Feedback[0] != 0xAA) || (Sampler_Feedback[1] != 0xCC))
                {
                    return false;
                }
                AP2511_info.FirmwareVersion = Encoding.Default.GetString(Sampler_Feedback,2,8);
                return true;
            }
            else
            {
                this.Isbusy = false;
                return false;
            }
        }

        /// <summary>
        /// input_1 按鈕事件
        /// </summary>
        private void BN_input1_Click(object sender, EventArgs e)
        {
            // Each input, solo, stereo and mute handler follows the same sequence: stop the poll,
            // clear bUpdateIcon, write on the UI thread, then start WaitOver on a new thread to
            // restart the poll later.
            timer.Stop();
            timer.Enabled = false;
            bUpdateIcon = false;
            // Group 1, value 1 selects input 1; a failed open returns false, which is ignored, and
            // the images stay as they were.
            CMD_Write_Task(0x01, 0x01);
            // A separate thread, so the two-second wait in WaitOver does not block the UI.
            System.Threading.Thread thread = new System.Threading.Thread(WaitOver);//使用Thread    
            thread.Start();
            
        }

        /// <summary>
        /// input_2 按鈕事件
        /// </summary>
        private void BN_input2_Click(object sender, EventArgs e)
        {
            timer.Stop();
            bUpdateIcon = false;
            timer.Enabled = false;
            // Group 1, value 2 selects input 2.
            CMD_Write_Task(0x01, 0x02);
            System.Threading.Thread thread = new System.Threading.Thread(WaitOver);//使用Thread    
            thread.Start();
        }

        /// <summary>
        /// input_3 按鈕事件
        /// </summary>
        private void BN_input3_Click(object sender, EventArgs e)
        {
            timer.Stop();
            timer.Enabled = false;
            bUpdateIcon = false;
            // Group 1, value 3 selects input 3.
            CMD_Write_Task(0x01, 0x03);
            System.Threading.Thread thread = new System.Threading.Thread(WaitOver);//使用Thread    
            thread.Start();
        }

        /// <summary>
        /// input_4 按鈕事件
        /// </summary>
        private void BN_input4_Click(object sender, EventArgs e)
        {
            timer.Stop();
            timer.Enabled = false;
            bUpdateIcon = false;
            // Group 1, value 4 selects input 4.
            CMD_Write_Task(0x01, 0x04);
            System.Threading.Thread thread = new System.Threading.Thread(WaitOver);//使用Thread    
            thread.Start();
        }

        /// <summary>
        /// Solo Left 按鈕事件
        /// </summary>
        private void BN_SL_Click(object sender, EventArgs e)
        {
            timer.Stop();
            timer.Enabled = false;
            bUpdateIcon = false;
            // Group 3 with values 0, 1 and 2 is drawn by Ctrl_Btn_Image as solo left, solo right
            // and stereo; this handler sends 0.
            CMD_Write_Task(0x03, 0x00);
            System.Threading.Thread thread = new System.Threading.Thread(WaitOver);//使用Thread    
            thread.Start();
        }

        /// <summary>
        /// Solo Right 按鈕事件
        /// </summary>
        private void BN_SR_Click(object sender, EventArgs e)
        {
            timer.Stop();
            timer.Enabled = false;
            bUpdateIcon = false;
            CMD_Write_Task(0x03, 0x01);
            System.Threading.Thread thread = new System.Threading.Thread(WaitOver);//使用Thread    
            thread.Start();
        }

        /// <summary>
        /// Stereo 按鈕事件
        /// </summary>
        private void Stereo_Click(object sender, EventArgs e)
        {
            timer.Stop();
            timer.Enabled = false;
            bUpdateIcon = false;
            CMD_Write_Task(0x03, 0x02);
            System.Threading.Thread thread = new System.Threading.Thread(WaitOver);//使用Thread    
            thread.Start();
        }
        /// <summary>
        /// Mute 按鈕事件
        /// </summary>
        private void Mute_Click(object sender, EventArgs e)
        {
            timer.Stop();
            timer.Enabled = false;
            bUpdateIcon = false;
            // Group 2, value 1 mutes and value 0 in Unmute_Click unmutes, the same encoding
            // Ctrl_Btn_Image uses for byte 1 of the status reply.
            CMD_Write_Task(0x02, 0x01);
            System.Threading.Thread thread = new System.Threading.Thread(WaitOver);//使用Thread    
            thread.Start();
        }

        /// <summary>
        /// Unmute 按鈕事件
        /// </summary>
        private void Unmute_Click(object sender, EventArgs e)
        {
            timer.Stop();
            timer.Enabled = false;
            bUpdateIcon = false;
            CMD_Write_Task(0x02, 0x00);
            System.Threading.Thread thread = new System.Threading.Thread(WaitOver);//使用Thread    
            thread.Start();
        }

        /// <summary>
        /// volume - down
        /// </summary>
        private void BN_down_Click(object sender, EventArgs e)
        {
            // The volume buttons step by one within 0 to Volume.Maximum and then send group 4 with
            // the new value. Unlike the other handlers, they restart the poll at once and set
            // bUpdateIcon themselves. At 0, down sends 0 again.
            timer.Stop();
            bUpdateIcon = false;

            if(Volume.Value > 0) 
            {
                Volume.Value = (Volume.Value - 1);
                volume_label.Text = Convert.ToString(Volume.Value);
            }
            // The cast loses nothing because Volume.Value stays between 0 and 40.
            CMD_Write_Task(0x04, (byte)Volume.Value);
            bUpdateIcon = true;
            timer.Start();
        }

        /// <summary>
        /// volume - up
        /// </summary>
        private void BN_up_Click(object sender, EventArgs e)
        {
            timer.Stop();
            bUpdateIcon = false;
            // Going past the ProgressBar maximum would throw.
            if(Volume.Value < Volume.Maximum)
            {
                Volume.Value = (Volume.Value + 1);
                volume_label.Text = Convert.ToString(Volume.Value);
            }
            // At 40, up sends 40 again.
            CMD_Write_Task(0x04, (byte)Volume.Value);
            bUpdateIcon = true;
            timer.Start();
        }

        /// <summary>
        /// FW update
        /// </summary>
        private void FW_update_Click(object sender, EventArgs e)
        {
            // Opens AP_Advance, handing it m_Port and the stored version text; Show(this) makes it
            // owned but modeless. Nothing in this handler restarts the poll.
            timer.Stop();
            bUpdateIcon = false;
            this.Enabled = false;
            this.Enabled = true;
            AP_Advance Ctrl = new AP_Advance(m_Port, AP2511_info.FirmwareVersion);
            Ctrl.Show(this);
            timer.Stop();
        }

        /// <summary>
        /// FactoryReset
        /// </summary>
        private void FactoryReset_Click(object sender, EventArgs e)
        {
            // Reads the firmware version, sends {0xAA, 0xBB, 0x07}, then redraws the panel as
            // input 1, unmute, stereo and volume 5 without reading those values back from the
            // device.
            timer.Stop();
            if (Isbusy == true) { return; }
            if (String.IsNullOrEmpty(ComSel.Text)) { return; }
            Cursor.Current = Cursors.WaitCursor; //鼠标变为等待
            bUpdateIcon = false;
            // Refreshes FW_Version, the indicator and bUpdateIcon before the reset command goes
            // out.
            FirmwareVersionReading();
            Isbusy = true;
            byte[] Write_Command = new byte[3] { 0xAA, 0xBB, 0x07 };
            // The result of OpenPort is not checked, so the images below change even when the port
            // fails to open.
            m_Port.OpenPort(115200);
            m_Port.SendData(Write_Command, 0, Write_Command.Length);
            Ctrl_Btn_Image(0x01, 0x01);
            Ctrl_Btn_Image(0x02, 0x00);
            Ctrl_Btn_Image(0x03, 0x02);
            Volume.Value = 5;
            volume_label.Text = "5";
            Isbusy = false;
            timer.Start();
            bUpdateIcon = true;
            Cursor.Current = Cursors.Hand;
        }

        #region "Firmware Version Reading"
        /// <summary>
        /// 「Preset/Init」during for Firmware Version Reading
        /// </summary>
        private void FirmwareVersionReading()
        {
            // Asks for three bytes with {0xAA, 0xBB, 0x05}, waits a fixed 500 ms, and reads them
            // into a buffer that starts zeroed. A zero in any byte shows " N/A ", hides the
            // indicator and clears bUpdateIcon. Isbusy is false on exit whatever it was on entry,
            // and the port stays open afterwards.
            m_Port.ClosePort(); //每次close可以克服「對於一個已經打開的端口，必須先關閉，才能設置端口的參數，如波特率，數據位數等.不可以只open port的時候設置端口參數」

            byte[] Get_Command = new byte[3] { 0xAA, 0xBB, 0x05 };
            byte[] Get_Feedback = new byte[3];
            Isbusy = true;

            if (m_Port.OpenPort(115200))
            {
                m_Port.ClearReadBuf();
                m_Port.SendData(Get_Command, 0, Get_Command.Length);
                Thread.Sleep(500);

                m_Port.ReadData(Get_Feedback, 0, Get_Feedback.Length);
                if (Get_Feedback[0] == 0 || Get_Feedback[1] == 0 || Get_Feedback[2] == 0)
                {
                    FW_Version.Text = " N/A ";
                    AP2511_info.FirmwareVersion = " N/A ";
                    RS232_Connect_Flag = false;
                    RS232_Detector.Visible = false;
                    bUpdateIcon = false;
                }
                else
                {
                    // Each byte is appended as an unpadded decimal. Example: bytes 1, 2, 3 give
                    // "201/ 2/ 3".
                    FW_Version.Text = "20" + Convert.ToString(Get_Feedback[0]) + "/ " + Convert.ToString(Get_Feedback[1]) + "/ " + Convert.ToString(Get_Feedback[2]);
                    AP2511_info.FirmwareVersion = FW_Version.Text;
                    RS232_Connect_Flag = true;
                    RS232_Detector.Visible = true;
                    bUpdateIcon = true;
                }
            }
            Isbusy = false;
        }
        #endregion

        /// <summary>
        /// 當前COM Port選擇事件，目前設定當有異動時讀取AP-2511資訊並更新顯示
        /// </summary>
        private void ComSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switches m_Port to the chosen port, reads the firmware version, then requests status
            // with {0xAA, 0xBB, 0x06}. The poll is stopped for the whole handler, and each return
            // restarts it.
            timer.Stop();
            Cursor.Current = Cursors.WaitCursor; //鼠标变为等待
            RS232_Detector.Visible = false;

            if (Isbusy) {
                timer.Start();
                return; 
            }

            if (String.IsNullOrEmpty(ComSel.Text)) {
                timer.Start();
                return; 
            }

            // FirmwareVersionReading clears this mark again before the status request below.
            Isbusy = true;
            m_Port.ClosePort();
            m_Port.PortName = ComSel.Text;
            FirmwareVersionReading();
            
            if (m_Port.OpenPort(115200))
            {
                byte[] Sampler_Cmd = new byte[3] { 0xAA, 0xBB, 0x06 };
                // Pre-filled as a marker: the retry loop below stops only once all four bytes
                // differ from these values. Example: {1, 0, 2, 10} ends it; {1, 0, 3, 10} still
                // matches in byte 2, so up to five reads are made, 10 ms apart.
                byte[] Sampler_Feedback = new byte[4] { 0x00, 0x02, 0x03, 0x41 };
                m_Port.SendData(Sampler_Cmd, 0, Sampler_Cmd.Length);
                
                Thread.Sleep(500);
                //根據Led Status更新圖檔按鈕
                for (int i = 0; i < 5; i++)
                {
                    m_Port.ReadData(Sampler_Feedback, 0, Sampler_Feedback.Length);
                    if (Sampler_Feedback[0] != 0x00 && Sampler_Feedback[1] != 0x02 && Sampler_Feedback[2] != 0x03 && Sampler_Feedback[3] != 0x41)
                        break;
                    Thread.Sleep(10);
                }
                // Draws the reply only when bUpdateIcon, which FirmwareVersionReading set from its
                // reply, is true and byte 0 is a nonzero input number.
                if (bUpdateIcon && Sampler_Feedback[0] != 0)
                {
                    Ctrl_Btn_Image(0x01, Sampler_Feedback[0]);
                    Ctrl_Btn_Image(0x02, Sampler_Feedback[1]);
                    Ctrl_Btn_Image(0x03, Sampler_Feedback[2]);
                    Volume.Value = Sampler_Feedback[3];
                    volume_label.Text = Convert.ToString(Volume.Value);
                    RS232_Detector.Visible = true;
                }
                // An all-zero reply clears the selection in every group and shows volume 0.
                if (Sampler_Feedback[0] == 0 && Sampler_Feedback[1] == 0 && Sampler_Feedback[2] == 0 && Sampler_Feedback[3] == 0)
                {
                    Ctrl_Btn_Image(0x00, 0x00);
                    Volume.Value = Sampler_Feedback[3];
                    volume_label.Text = Convert.ToString(Volume.Value);
                }
            }
            Isbusy = false;
            timer.Start();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 圖片按鈕 source 代換
        /// </summary>
        private void Ctrl_Btn_Image(byte data1, byte data2)
        {
            // data1 picks a group and data2 the selected button: every image in the group is
            // reset, then at most one is swapped for its _sel image. Example: (1, 3) resets the
            // four inputs and marks input 3, while (1, 5) leaves all four unmarked. Group 0 resets
            // all three groups and ignores data2; any other group, such as volume's 4, changes
            // nothing.
            if (data1 == 1)
            {
                BN_input1.BackgroundImage = global::AP_2511.Properties.Resources.input1;
                BN_input2.BackgroundImage = global::AP_2511.Properties.Resources.input2;
                BN_input3.BackgroundImage = global::AP_2511.Properties.Resources.input3;
                BN_input4.BackgroundImage = global::AP_2511.Properties.Resources.input4;

                if (data2 == 1)
                    BN_input1.BackgroundImage = global::AP_2511.Properties.Resources.input1_sel;
                else if (data2 == 2) 
                    BN_input2.BackgroundImage = global::AP_2511.Properties.Resources.input2_sel;
                else if (data2 == 3) 
                    BN_input3.BackgroundImage = global::AP_2511.Properties.Resources.input3_sel;
                else if (data2 == 4) 
                    BN_input4.BackgroundImage = global::AP_2511.Properties.Resources.input4_sel;

                return;
            }
            else if (data1 == 2)
            {
                Unmute.BackgroundImage = global::AP_2511.Properties.Resources.Unmute;
                Mute.BackgroundImage = global::AP_2511.Properties.Resources.Mute;

                if (data2 == 0)
                    Unmute.BackgroundImage = global::AP_2511.Properties.Resources.unmute_sel;
                else if (data2 == 1) 
                    Mute.BackgroundImage = global::AP_2511.Properties.Resources.mute_sel;

                return;
            }
            else if (data1 == 3)
            {
                BN_SL.BackgroundImage = global::AP_2511.Properties.Resources.Solo_Left;
                BN_SR.BackgroundImage = global::AP_2511.Properties.Resources.Solo_Right;
                Stereo.BackgroundImage = global::AP_2511.Properties.Resources.Stereo;
                if (data2 == 0)
                    BN_SL.BackgroundImage = global::AP_2511.Properties.Resources.solo_left_sel;
                else if (data2 == 1) 
                    BN_SR.BackgroundImage = global::AP_2511.Properties.Resources.solo_right_sel;
                else if (data2 == 2) 
                    Stereo.BackgroundImage = global::AP_2511.Properties.Resources.stereo_sel;

                return;
            }
            else if (data1 == 0)
            {
                BN_input1.BackgroundImage = global::AP_2511.Properties.Resources.input1;
                BN_input2.BackgroundImage = global::AP_2511.Properties.Resources.input2;
                BN_input3.BackgroundImage = global::AP_2511.Properties.Resources.input3;
                BN_input4.BackgroundImage = global::AP_2511.Properties.Resources.input4;
                Unmute.BackgroundImage = global::AP_2511.Properties.Resources.Unmute;
                Mute.BackgroundImage = global::AP_2511.Properties.Resources.Mute;
                BN_SL.BackgroundImage = global::AP_2511.Properties.Resources.Solo_Left;
                BN_SR.BackgroundImage = global::AP_2511.Properties.Resources.Solo_Right;
                Stereo.BackgroundImage = global::AP_2511.Properties.Resources.Stereo;
                return;
            }
        }

        /// <summary>
        /// 使用Timer每兩秒更新AP-2511狀態
        /// </summary>
        private void Status_Update(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            // A tick is skipped when the port is busy, and a tick that finds bUpdateIcon false
            // only sets it true, so clearing the flag delays drawing by one period. Otherwise the
            // tick sends {0xAA, 0xBB, 0x06} through SendCommand and, on a full four-byte reply,
            // draws input, mute, mode and volume from bytes 0 to 3.
            timer.Stop();
            if (Isbusy) { timer.Start(); return; }
            if(!bUpdateIcon) {  timer.Start(); bUpdateIcon = true; return; }
            bEnd = false;
            Isbusy = true;
            try
            {
                byte[] Sampler_Cmd = new byte[3] { 0xAA, 0xBB, 0x06 };
                byte[] Sampler_Feedback = new byte[4];
                //對象方法提供的臨時緩衝區，支持同時讀取，必須先清空。
                m_Port.ClearReadBuf();
                // On failure the images and the indicator keep their last state.
                if (SendCommand(Sampler_Cmd, ref Sampler_Feedback, 4, 10))
                {
                    if (bUpdateIcon == false)
                    {
                        m_Port.ClearReadBuf();
                        Thread.Sleep(2000);
                        timer.Enabled = false;
                        timer.Enabled = true;
                        timer.Start();
                        bUpdateIcon = true;
                        return;
                    } 
                    if (bUpdateIcon == true)
                    {
                        RS232_Detector.Visible = true;
                        Ctrl_Btn_Image(0x01, Sampler_Feedback[0]);
                        Ctrl_Btn_Image(0x02, Sampler_Feedback[1]);
                        Ctrl_Btn_Image(0x03, Sampler_Feedback[2]);
                        // A byte above Volume.Maximum, which is 40, makes this setter throw.
                        Volume.Value = Sampler_Feedback[3];
                        volume_label.Text = Convert.ToString(Volume.Value);
                    }
                }
                // Restarts the timer for the normal paths; the early return above restarts it
                // itself.
                timer.Start();
            }
            finally
            {
                // bEnd marks the poll as finished, which releases a write waiting in
                // CMD_Write_Task, also when the poll throws.
                bEnd = true;
                Isbusy = false;
            }
        }

        /// <summary>
        /// Runs on the thread a button handler starts. After 2000 ms it restarts the poll and sets
        /// bUpdateIcon, so the first drawing poll comes about four seconds after the write: two
        /// seconds here plus one 2000 ms interval.
        /// </summary>
        public void WaitOver()
        {
            System.Threading.Thread.Sleep(2000);
            timer.Enabled = true;
            timer.Start();
            bUpdateIcon = true;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns MyserialPort, ComPortDetect and toolTip1, so disposing it releases
            // them; the static status timer is not among them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AP2511));
            this.MyserialPort = new System.IO.Ports.SerialPort(this.components);
            this.ComPortDetect = new System.Windows.Forms.Timer(this.components);
            this.ComSel = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Volume = new System.Windows.Forms.ProgressBar();
            this.FW_Version = new System.Windows.Forms.Label();
            this.RS232_Detector = new System.Windows.Forms.PictureBox();
            this.FactoryReset = new System.Windows.Forms.Button();
            this.FW_update = new System.Windows.Forms.Button();
            this.BN_up = new System.Windows.Forms.Button();
            this.BN_down = new System.Windows.Forms.Button();
            this.Stereo = new System.Windows.Forms.Button();
            this.Unmute = new System.Windows.Forms.Button();
            this.Mute = new System.Windows.Forms.Button();
            this.BN_SR = new System.Windows.Forms.Button();
            this.BN_SL = new System.Windows.Forms.Button();
            this.BN_input4 = new System.Windows.Forms.Button();
            this.BN_input3 = new System.Windows.Forms.Button();
            this.BN_input2 = new System.Windows.Forms.Button();
            this.BN_input1 = new System.Windows.Forms.Button();
            this.volume_label = new System.Windows.Forms.Label();
            this.Panel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.RS232_Detector)).BeginInit();
            this.SuspendLayout();
            // 
            // MyserialPort
            // 
            this.MyserialPort.BaudRate = 57600;
            this.MyserialPort.ReadTimeout = 500;
            this.MyserialPort.WriteBufferSize = 4096;
            this.MyserialPort.WriteTimeout = 500;
            // 
            // ComPortDetect
            // 
            this.ComPortDetect.Interval = 3000;
            this.ComPortDetect.Tick += new System.EventHandler(this.ComPortDetect_Tick);
            // 
            // ComSel
            // 
            this.ComSel.FormattingEnabled = true;
            this.ComSel.Location = new System.Drawing.Point(181, 44);
            this.ComSel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ComSel.Name = "ComSel";
            this.ComSel.Size = new System.Drawing.Size(159, 23);
            this.ComSel.TabIndex = 0;
            this.ComSel.SelectedIndexChanged += new System.EventHandler(this.ComSel_SelectedIndexChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.ReshowDelay = 500;
            this.toolTip1.ShowAlways = true;
            // 
            // Volume
            // 
            this.Volume.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Volume.Location = new System.Drawing.Point(100, 254);
            this.Volume.Maximum = 40;
            this.Volume.Name = "Volume";
            this.Volume.Size = new System.Drawing.Size(140, 23);
            this.Volume.Step = 1;
            this.Volume.TabIndex = 23;
            // 
            // FW_Version
            // 
            this.FW_Version.AutoSize = true;
            this.FW_Version.BackColor = System.Drawing.Color.Transparent;
            this.FW_Version.Image = ((System.Drawing.Image)(resources.GetObject("FW_Version.Image")));
            this.FW_Version.Location = new System.Drawing.Point(135, 384);
            this.FW_Version.Name = "FW_Version";
            this.FW_Version.Size = new System.Drawing.Size(29, 15);
            this.FW_Version.TabIndex = 25;
            this.FW_Version.Text = "N/A";
            // 
            // RS232_Detector
            // 
            this.RS232_Detector.BackgroundImage = global::AP_2511.Properties.Resources.RS232_on;
            this.RS232_Detector.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RS232_Detector.Location = new System.Drawing.Point(12, 38);
            this.RS232_Detector.Name = "RS232_Detector";
            this.RS232_Detector.Size = new System.Drawing.Size(25, 25);
            this.RS232_Detector.TabIndex = 26;
            this.RS232_Detector.TabStop = false;
            this.RS232_Detector.Visible = false;
            // 
            // FactoryReset
            // 
            this.FactoryReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.FactoryReset.BackgroundImage = global::AP_2511.Properties.Resources.Factory_Reset;
            this.FactoryReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FactoryReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FactoryReset.FlatAppearance.BorderSize = 0;
            this.FactoryReset.Location = new System.Drawing.Point(287, 324);
            this.FactoryReset.Name = "FactoryReset";
            this.FactoryReset.Size = new System.Drawing.Size(159, 47);
            this.FactoryReset.TabIndex = 22;
            this.FactoryReset.UseVisualStyleBackColor = true;
            this.FactoryReset.Click += new System.EventHandler(this.FactoryReset_Click);
            // 
            // FW_update
            // 
            this.FW_update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.FW_update.BackgroundImage = global::AP_2511.Properties.Resources.Firmware_Update;
            this.FW_update.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FW_update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FW_update.FlatAppearance.BorderSize = 0;
            this.FW_update.Location = new System.Drawing.Point(118, 324);
            this.FW_update.Name = "FW_update";
            this.FW_update.Size = new System.Drawing.Size(163, 47);
            this.FW_update.TabIndex = 21;
            this.FW_update.UseVisualStyleBackColor = true;
            this.FW_update.Click += new System.EventHandler(this.FW_update_Click);
            // 
            // BN_up
            // 
            this.BN_up.BackgroundImage = global::AP_2511.Properties.Resources.Up;
            this.BN_up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BN_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BN_up.FlatAppearance.BorderSize = 0;
            this.BN_up.Location = new System.Drawing.Point(254, 251);
            this.BN_up.Name = "BN_up";
            this.BN_up.Size = new System.Drawing.Size(64, 38);
            this.BN_up.TabIndex = 20;
            this.BN_up.UseVisualStyleBackColor = true;
            this.BN_up.Click += new System.EventHandler(this.BN_up_Click);
            // 
            // BN_down
            // 
            this.BN_down.BackgroundImage = global::AP_2511.Properties.Resources.Down;
            this.BN_down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BN_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BN_down.FlatAppearance.BorderSize = 0;
            this.BN_down.Location = new System.Drawing.Point(25, 251);
            this.BN_down.Name = "BN_down";
            this.BN_down.Size = new System.Drawing.Size(64, 38);
            this.BN_down.TabIndex = 19;
            this.BN_down.UseVisualStyleBackColor = true;
            this.BN_down.Click += new System.EventHandler(this.BN_down_Click);
            // 
            // Stereo
            // 
            this.Stereo.BackgroundImage = global::AP_2511.Properties.Resources.Stereo;
            this.Stereo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Stereo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Stereo.FlatAppearance.BorderSize = 0;
            this.Stereo.Location = new System.Drawing.Point(24, 188);
            this.Stereo.Name = "Stereo";
            this.Stereo.Size = new System.Drawing.Size(103, 38);
            this.Stereo.TabIndex = 18;
            this.Stereo.UseVisualStyleBackColor = true;
            this.Stereo.Click += new System.EventHandler(this.Stereo_Click);
            // 
            // Unmute
            // 
            this.Unmute.BackgroundImage = global::AP_2511.Properties.Resources.Unmute;
            this.Unmute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Unmute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Unmute.FlatAppearance.BorderSize = 0;
            this.Unmute.Location = new System.Drawing.Point(367, 144);
            this.Unmute.Name = "Unmute";
            this.Unmute.Size = new System.Drawing.Size(103, 38);
            this.Unmute.TabIndex = 17;
            this.Unmute.UseVisualStyleBackColor = true;
            this.Unmute.Click += new System.EventHandler(this.Unmute_Click);
            // 
            // Mute
            // 
            this.Mute.BackgroundImage = global::AP_2511.Properties.Resources.Mute;
            this.Mute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Mute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Mute.FlatAppearance.BorderSize = 0;
            this.Mute.Location = new System.Drawing.Point(255, 144);
            this.Mute.Name = "Mute";
            this.Mute.Size = new System.Drawing.Size(103, 38);
            this.Mute.TabIndex = 16;
            this.Mute.UseVisualStyleBackColor = true;
            this.Mute.Click += new System.EventHandler(this.Mute_Click);
            // 
            // BN_SR
            // 
            this.BN_SR.BackgroundImage = global::AP_2511.Properties.Resources.Solo_Right;
            this.BN_SR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BN_SR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BN_SR.FlatAppearance.BorderSize = 0;
            this.BN_SR.Location = new System.Drawing.Point(140, 143);
            this.BN_SR.Name = "BN_SR";
            this.BN_SR.Size = new System.Drawing.Size(103, 38);
            this.BN_SR.TabIndex = 15;
            this.BN_SR.UseVisualStyleBackColor = true;
            this.BN_SR.Click += new System.EventHandler(this.BN_SR_Click);
            // 
            // BN_SL
            // 
            this.BN_SL.BackgroundImage = global::AP_2511.Properties.Resources.Solo_Left;
            this.BN_SL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BN_SL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BN_SL.FlatAppearance.BorderSize = 0;
            this.BN_SL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BN_SL.Location = new System.Drawing.Point(24, 143);
            this.BN_SL.Name = "BN_SL";
            this.BN_SL.Size = new System.Drawing.Size(103, 38);
            this.BN_SL.TabIndex = 14;
            this.BN_SL.UseVisualStyleBackColor = true;
            this.BN_SL.Click += new System.EventHandler(this.BN_SL_Click);
            // 
            // BN_input4
            // 
            this.BN_input4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BN_input4.AutoSize = true;
            this.BN_input4.BackgroundImage = global::AP_2511.Properties.Resources.input4;
            this.BN_input4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BN_input4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BN_input4.FlatAppearance.BorderSize = 0;
            this.BN_input4.Location = new System.Drawing.Point(367, 100);
            this.BN_input4.Name = "BN_input4";
            this.BN_input4.Size = new System.Drawing.Size(103, 38);
            this.BN_input4.TabIndex = 13;
            this.BN_input4.UseVisualStyleBackColor = true;
            this.BN_input4.Click += new System.EventHandler(this.BN_input4_Click);
            // 
            // BN_input3
            // 
            this.BN_input3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BN_input3.AutoSize = true;
            this.BN_input3.BackgroundImage = global::AP_2511.Properties.Resources.input3;
            this.BN_input3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BN_input3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BN_input3.FlatAppearance.BorderSize = 0;
            this.BN_input3.Location = new System.Drawing.Point(255, 100);
            this.BN_input3.Name = "BN_input3";
            this.BN_input3.Size = new System.Drawing.Size(103, 38);
            this.BN_input3.TabIndex = 12;
            this.BN_input3.UseVisualStyleBackColor = true;
            this.BN_input3.Click += new System.EventHandler(this.BN_input3_Click);
            // 
            // BN_input2
            // 
            this.BN_input2.BackgroundImage = global::AP_2511.Properties.Resources.input2;
            this.BN_input2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BN_input2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BN_input2.FlatAppearance.BorderSize = 0;
            this.BN_input2.Location = new System.Drawing.Point(139, 100);
            this.BN_input2.Name = "BN_input2";
            this.BN_input2.Size = new System.Drawing.Size(102, 38);
            this.BN_input2.TabIndex = 11;
            this.BN_input2.UseVisualStyleBackColor = true;
            this.BN_input2.Click += new System.EventHandler(this.BN_input2_Click);
            // 
            // BN_input1
            // 
            this.BN_input1.BackColor = System.Drawing.SystemColors.Control;
            this.BN_input1.BackgroundImage = global::AP_2511.Properties.Resources.input1;
            this.BN_input1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BN_input1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BN_input1.FlatAppearance.BorderSize = 0;
            this.BN_input1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BN_input1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BN_input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BN_input1.Location = new System.Drawing.Point(24, 100);
            this.BN_input1.Name = "BN_input1";
            this.BN_input1.Size = new System.Drawing.Size(103, 38);
            this.BN_input1.TabIndex = 10;
            this.BN_input1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BN_input1.UseVisualStyleBackColor = false;
            this.BN_input1.Click += new System.EventHandler(this.BN_input1_Click);
            // 
            // volume_label
            // 
            this.volume_label.AutoSize = true;
            this.volume_label.BackColor = System.Drawing.Color.Transparent;
            this.volume_label.Image = ((System.Drawing.Image)(resources.GetObject("volume_label.Image")));
            this.volume_label.Location = new System.Drawing.Point(83, 232);
            this.volume_label.Name = "volume_label";
            this.volume_label.Size = new System.Drawing.Size(11, 21);
            this.volume_label.TabIndex = 27;
            this.volume_label.Text = "0";
            this.volume_label.UseCompatibleTextRendering = true;
            // 
            // Panel
            // 
            this.Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel.AutoSize = true;
            this.Panel.BackgroundImage = global::AP_2511.Properties.Resources.Panel;
            this.Panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Panel.Location = new System.Drawing.Point(1, 1);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(498, 522);
            this.Panel.TabIndex = 28;
            // 
            // AP2511
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 523);
            this.Controls.Add(this.BN_down);
            this.Controls.Add(this.volume_label);
            this.Controls.Add(this.RS232_Detector);
            this.Controls.Add(this.FW_Version);
            this.Controls.Add(this.Volume);
            this.Controls.Add(this.FactoryReset);
            this.Controls.Add(this.FW_update);
            this.Controls.Add(this.BN_up);
            this.Controls.Add(this.Stereo);
            this.Controls.Add(this.Unmute);
            this.Controls.Add(this.Mute);
            this.Controls.Add(this.BN_SR);
            this.Controls.Add(this.BN_SL);
            this.Controls.Add(this.BN_input4);
            this.Controls.Add(this.BN_input3);
            this.Controls.Add(this.BN_input2);
            this.Controls.Add(this.BN_input1);
            this.Controls.Add(this.ComSel);
            this.Controls.Add(this.Panel);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AP2511";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AR-AM4-BG-2 ";
            this.Load += new System.EventHandler(this.AP2511_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RS232_Detector)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
