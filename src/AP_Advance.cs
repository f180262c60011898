/*
 * Sends a firmware image to the device over the SerialConnector its owner hands in, then shows the
 * outcome. Browse only fills the path box. Update reads that file and builds one frame: three
 * fixed bytes, a four-byte big-endian length, then the image. It writes the frame and waits about
 * two seconds for a two-byte reply. The port is shared, so it is opened only when not already
 * open, and it is never closed here.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ConnectorTool;

namespace AP_2511
{
    /// <summary>
    /// Firmware update window: sends a chosen image to the device through the main form's port.
    /// </summary>
    public class AP_Advance : Form
    {
        /// <summary>
        /// Com_Port SerialPort 物件, shared with the AP2511 form
        /// </summary>
        private SerialConnector m_Port;

        private System.ComponentModel.IContainer components = null;

        #region 元件物件宣告
        private System.Windows.Forms.Label FW_Version;
        private System.Windows.Forms.TextBox FilePath;
        private System.Windows.Forms.Button BN_Browse;
        private System.Windows.Forms.Button BN_Update;
        private System.Windows.Forms.Label Result;
        #endregion

        public AP_Advance(SerialConnector port, string firmwareVersion)
        {
            InitializeComponent();
            m_Port = port;
            FW_Version.Text = "Firmware: " + firmwareVersion;
        }

        /// <summary>
        /// Browse 按鈕事件
        /// </summary>
        private void BN_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    FilePath.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Update 按鈕事件: frame 0xAA 0xBB 0x08, the image length (4 bytes, big-endian), the
        /// image; the device answers 0xAA 0xCC once it holds the whole image.
        /// </summary>
        private void BN_Update_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(FilePath.Text))
            {
                Result.Text = "Choose a firmware file first.";
                return;
            }
            byte[] image = File.ReadAllBytes(FilePath.Text);
            // Seven header bytes come before the image: three fixed bytes, then four length bytes.
            byte[] Write_Command = new byte[7 + image.Length];
            Write_Command[0] = 0xAA;
            Write_Command[1] = 0xBB;
            Write_Command[2] = 0x08;
            for (int i = 0; i < 4; i++)
            {
                // Shifts of 24, 16, 8 and 0 put the most significant byte first, and the byte cast
                // keeps only the low eight bits of each; 3000 bytes (0x0BB8) becomes 00 00 0B B8.
                Write_Command[3 + i] = (byte)(image.Length >> (24 - 8 * i));
            }
            image.CopyTo(Write_Command, 7);
            byte[] Feedback = new byte[2];
            // OpenPort sets the rate only on a closed port, so an already open shared port keeps
            // its current rate.
            if (m_Port.OpenPort(115200))
            {
                // Dropping unread bytes keeps an older reply from being taken as this answer.
                m_Port.ClearReadBuf();
                m_Port.SendData(Write_Command, 0, Write_Command.Length);
                // At most 40 checks of 50 ms each, about two seconds, stopping as soon as two
                // bytes are waiting.
                for (int i = 0; i < 40; i++)
                {
                    if (m_Port.GetReadBufferNum >= 2) { break; }
                    Thread.Sleep(50);
                }
                // ReadData takes only bytes already waiting, so a short or missing reply leaves
                // zeros in Feedback.
                m_Port.ReadData(Feedback, 0, 2);
            }
            // When the port could not be opened, Feedback stays all zero, so that case also
            // reports no answer.
            if (Feedback[0] == 0xAA && Feedback[1] == 0xCC)
                Result.Text = "Firmware updated: the device took " + image.Length + " bytes.";
            else
                Result.Text = "The device did not answer.";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.FW_Version = new System.Windows.Forms.Label();
            this.FilePath = new System.Windows.Forms.TextBox();
            this.BN_Browse = new System.Windows.Forms.Button();
            this.BN_Update = new System.Windows.Forms.Button();
            this.Result = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // FW_Version
            // 
            this.FW_Version.AutoSize = true;
            this.FW_Version.Location = new System.Drawing.Point(12, 15);
            this.FW_Version.Name = "FW_Version";
            this.FW_Version.Size = new System.Drawing.Size(60, 15);
            this.FW_Version.TabIndex = 0;
            // 
            // FilePath
            // 
            this.FilePath.Location = new System.Drawing.Point(12, 44);
            this.FilePath.Name = "FilePath";
            this.FilePath.Size = new System.Drawing.Size(280, 23);
            this.FilePath.TabIndex = 1;
            // 
            // BN_Browse
            // 
            this.BN_Browse.Location = new System.Drawing.Point(298, 43);
            this.BN_Browse.Name = "BN_Browse";
            this.BN_Browse.Size = new System.Drawing.Size(80, 25);
            this.BN_Browse.TabIndex = 2;
            this.BN_Browse.Text = "Browse";
            this.BN_Browse.UseVisualStyleBackColor = true;
            this.BN_Browse.Click += new System.EventHandler(this.BN_Browse_Click);
            // 
            // BN_Update
            // 
            this.BN_Update.Location = new System.Drawing.Point(298, 74);
            this.BN_Update.Name = "BN_Update";
            this.BN_Update.Size = new System.Drawing.Size(80, 25);
            this.BN_Update.TabIndex = 3;
            this.BN_Update.Text = "Update";
            this.BN_Update.UseVisualStyleBackColor = true;
            this.BN_Update.Click += new System.EventHandler(this.BN_Update_Click);
            // 
            // Result
            // 
            this.Result.AutoSize = true;
            this.Result.Location = new System.Drawing.Point(12, 110);
            this.Result.Name = "Result";
            this.Result.Size = new System.Drawing.Size(0, 15);
            this.Result.TabIndex = 4;
            // 
            // AP_Advance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 140);
            this.Controls.Add(this.FW_Version);
            this.Controls.Add(this.FilePath);
            this.Controls.Add(this.BN_Browse);
            this.Controls.Add(this.BN_Update);
            this.Controls.Add(this.Result);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AP_Advance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
