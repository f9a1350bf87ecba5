// Stand-in for System.IO.Ports.SerialPort, compiled only into non-Windows builds: Mono cannot
// open, read or list this program's serial link (README). It has the members the program calls
// and one port, COM1, behind which sits the ZENVOFEN device stand-in (ZenvofenDevice.cs).
using System.Collections.Generic;
using System.ComponentModel;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort : Component
    {
        readonly Queue<byte> received = new Queue<byte>();
        readonly ZenvofenDevice device;
        bool open;

        public SerialPort(IContainer container)
        {
            container.Add(this);
            device = new ZenvofenDevice(this);
            PortName = "COM1";
            BaudRate = 9600;
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }

        public int BaudRate { get; set; }

        public bool IsOpen
        {
            get { return open; }
        }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public static string[] GetPortNames()
        {
            return new[] { "COM1" };
        }

        public void Open()
        {
            if (PortName != "COM1")
                throw new IOException("The port '" + PortName + "' does not exist.");
            open = true;
            device.Start();
        }

        /// <summary>
        /// Returns at once, whatever thread calls it; the device's thread ends by itself.
        /// </summary>
        public void Close()
        {
            open = false;
            device.Stop();
        }

        public int ReadByte()
        {
            lock (received) return received.Dequeue();
        }

        public void Write(string text)
        {
            if (!open)
                throw new InvalidOperationException("The port is closed.");
            device.Receive(text);
        }

        public void DiscardInBuffer()
        {
            lock (received) received.Clear();
        }

        /// <summary>
        /// Called on the device's own thread with what it sends, one byte a character.
        /// </summary>
        internal void Deliver(string text)
        {
            lock (received)
            {
                foreach (char c in text)
                    received.Enqueue((byte)c);
            }
            if (open && DataReceived != null)
                DataReceived(this, new SerialDataReceivedEventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }
    }
}
