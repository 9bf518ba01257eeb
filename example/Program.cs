/*
 * Runs the helpers once from the command line with a frequency, a port name and a language. The
 * frequency is checked and, if valid, adjusted, then stored in a VFO that is written to a
 * temporary file with BinaryFormatter and read back. Finally the port name is resolved, the port
 * is opened, its settings are printed and it is closed.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;
using VALLALIA;

namespace Example
{
    /*
     * Calls the helpers as the radio's programming software would: Example.exe FREQUENCY PORT LANGUAGE
     */
    class Program
    {
        static void Main(string[] args)
        {
            // All three arguments are required; fewer than three throws before anything is
            // printed.
            string freq = args[0], portName = args[1], language = args[2];
            FrequencyHelper.ENUM_FREQ_STATUS status = FrequencyHelper.CheckFreqFormat(freq, 480, 400);
            Console.WriteLine("CheckFreqFormat: " + status);
            // A frequency that fails the check is not adjusted and goes into the VFO as typed.
            if (status == FrequencyHelper.ENUM_FREQ_STATUS.FREQ_OK)
            {
                freq = FrequencyHelper.AdjustFrequency(freq);
                Console.WriteLine("AdjustFrequency: " + freq);
            }

            VFO vfo = new VFO();
            vfo.Frequency = freq;
            string file = Path.GetTempFileName();
            BinaryFormatter formatter = new BinaryFormatter();
            using (FileStream stream = File.Create(file))
                formatter.Serialize(stream, vfo);
            using (FileStream stream = File.OpenRead(file))
                vfo = (VFO)formatter.Deserialize(stream);
            File.Delete(file);
            Console.WriteLine("VFO read back: " + vfo.Frequency);

            Console.WriteLine("GetCurPortName: " + SerialPortHelper.GetCurPortName(portName));
            // Open returns null when it could not open the port, so the run stops there.
            SerialPort port = SerialPortHelper.Open(portName, language);
            if (port == null)
            {
                Console.WriteLine("Port not opened");
                return;
            }
            Console.WriteLine("Opened " + port.PortName + " at " + port.BaudRate + " baud, " + port.DataBits + " data bits, parity " + port.Parity + ", stop bits " + port.StopBits);
            port.Close();
        }
    }
}
