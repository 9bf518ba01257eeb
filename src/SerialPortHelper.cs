/*
 * Checks serial port names against the ports the operating system currently reports, then opens
 * one with fixed settings and shows a message box in English or Chinese if something goes wrong.
 * Open returns null on any failure, so callers must test the result, and a returned port stays
 * open until the caller closes it.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace VALLALIA
{
    /* 
     * 这个类是用来管理串口的
     */

    public class SerialPortHelper
    {
        /* 检测端口名称是否合法 return true-port is valid */
        public static bool CheckPortName(string portName)  
        { 
            string[] portNames=SerialPort.GetPortNames();
            if(portNames.Length!=0)
            {
                // The match is exact and case-sensitive, since Array.IndexOf uses string equality,
                // so "com3" does not match "COM3".
                int pos = Array.IndexOf(portNames, portName);
                if (pos != -1)
                {          
                    return true;
                } 
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            } 
        }

        /* 获取当前的端口名称 */
        public static string GetCurPortName(string portName)
        {
            string[] portNames = SerialPort.GetPortNames();
            if (portNames.Length != 0)
            {
                int pos = Array.IndexOf(portNames, portName);
                if (pos != -1)
                {                    
                    return portName;
                }
                else
                {                    
                    // An unknown name silently becomes the first reported port, and "" is returned
                    // when no ports exist.
                    return portNames[0];
                }
            }
            else
            {
                return "";
            }
        }

        /* 打开端口 */
        public static SerialPort Open(string portName, string language)
        {
            if (!CheckPortName(portName))
            {
                // Only the exact text "English" selects English messages; any other value gives
                // Chinese.
                if (language == "English")
                {
                    MessageBox.Show("Port is invalid!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("端口不存在!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return null;
            }

            SerialPort port = new SerialPort();
            port.PortName = portName;
            // The settings are fixed at 9600 baud, 8 data bits, no parity and one stop bit, and
            // the device must match them.
            port.BaudRate = 9600;
            port.DataBits = 8;
            port.Parity = Parity.None;
            port.StopBits = StopBits.One;
            port.WriteBufferSize = 1024;
            port.ReadBufferSize = 1024;

            try
            {
                port.Open();
                return port;            
            }
            catch
            {
                if (language == "English")
                {
                    MessageBox.Show("Port is occupied!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("端口被占用!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return null;
            }
        }
    }
}
