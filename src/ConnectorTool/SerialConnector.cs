using System;
using System.IO.Ports;

namespace ConnectorTool
{
    /// <summary>
    /// The serial helper the forms talk through: it drives the SerialPort it is handed.
    /// </summary>
    public class SerialConnector
    {
        private SerialPort m_SerialPort;

        public void SetSerialItem(SerialPort port)
        {
            m_SerialPort = port;
        }

        public string PortName
        {
            set { m_SerialPort.PortName = value; }
        }

        /// <summary>
        /// Opens the port at the given rate when it is not open; false when it can't be opened.
        /// </summary>
        public bool OpenPort(int baudRate)
        {
            if (!m_SerialPort.IsOpen)
            {
                try
                {
                    m_SerialPort.BaudRate = baudRate;
                    m_SerialPort.Open();
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        public void ClosePort()
        {
            m_SerialPort.Close();
        }

        /// <summary>
        /// Drops what was received and not read.
        /// </summary>
        public void ClearReadBuf()
        {
            if (m_SerialPort.IsOpen) { m_SerialPort.DiscardInBuffer(); }
        }

        public void SendData(byte[] buffer, int offset, int count)
        {
            if (m_SerialPort.IsOpen) { m_SerialPort.Write(buffer, offset, count); }
        }

        /// <summary>
        /// How many received bytes are waiting to be read.
        /// </summary>
        public int GetReadBufferNum
        {
            get { return m_SerialPort.IsOpen ? m_SerialPort.BytesToRead : 0; }
        }

        /// <summary>
        /// Takes up to count waiting bytes without waiting for more; returns how many it took.
        /// </summary>
        public int ReadData(byte[] buffer, int offset, int count)
        {
            int waiting = Math.Min(count, GetReadBufferNum);
            return waiting > 0 ? m_SerialPort.Read(buffer, offset, waiting) : 0;
        }
    }
}
