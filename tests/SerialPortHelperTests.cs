/*
 * Exercises SerialPortHelper against one real device and absent names: checking and resolving port
 * names, opening at 9600 baud 8N1, and the dialog Open shows when it fails. In the failure tests a
 * timer captures the modal dialog's caption and closes it, because Open only returns once the
 * dialog is gone. The captions show that the language argument picks the dialog's text.
 */
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;
using VALLALIA;

namespace VALLALIA.Tests
{
    // Run under stubs/radio, which puts the radio's port at /dev/ttyUSB0. One class, since the
    // dialogs share one display.
    public class SerialPortHelperTests
    {
        const string Radio = "/dev/ttyUSB0";
        const string Missing = "/dev/ttyUSB9";

        [Fact]
        public void CheckPortName()
        {
            Assert.True(SerialPortHelper.CheckPortName(Radio));
            Assert.False(SerialPortHelper.CheckPortName(Missing));
        }

        [Fact]
        public void GetCurPortName()
        {
            Assert.Equal(Radio, SerialPortHelper.GetCurPortName(Radio));
            // An unknown name falls back to the first port the system lists, so this test needs at
            // least one port present.
            Assert.Equal(SerialPort.GetPortNames()[0], SerialPortHelper.GetCurPortName(Missing));
        }

        [Fact]
        public void OpenAt9600N81()
        {
            SerialPort port = SerialPortHelper.Open(Radio, "English");
            Assert.True(port.IsOpen);
            Assert.Equal(9600, port.BaudRate);
            Assert.Equal(8, port.DataBits);
            Assert.Equal(Parity.None, port.Parity);
            Assert.Equal(StopBits.One, port.StopBits);
            port.Close();
        }

        [Theory]
        [InlineData("English", "Warning")]
        [InlineData("Chinese", "警告")]
        public void OpenMissingPortWarns(string language, string caption)
        {
            Assert.Equal(caption, DialogCaptionOfFailedOpen(Missing, language));
        }

        [Fact]
        public void OpenPortThatFailsWarns()
        {
            const string notAPort = "/dev/ttyUSB7";
            // An empty regular file gives a name that exists but is not a port, and it gets the
            // error caption 错误 rather than the warning caption 警告 used for a missing name.
            File.WriteAllText(notAPort, "");
            try
            {
                Assert.Equal("错误", DialogCaptionOfFailedOpen(notAPort, "Chinese"));
            }
            finally
            {
                // Removing the file in finally keeps it from lingering when the assertion fails.
                File.Delete(notAPort);
            }
        }

        // Open's dialog is modal: a timer on this thread ticks inside it, reads its caption and closes it.
        static string DialogCaptionOfFailedOpen(string portName, string language)
        {
            string caption = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Ticks that come before the dialog appears do nothing and wait for the next one.
                if (Application.OpenForms.Count == 0)
                    return;
                timer.Stop();
                caption = Application.OpenForms[0].Text;
                Application.OpenForms[0].Close();
            };
            timer.Start();
            // The timer ticks only inside the dialog's message loop. If Open returns without a
            // dialog, caption stays null.
            Assert.Null(SerialPortHelper.Open(portName, language));
            timer.Dispose();
            return caption;
        }
    }
}
