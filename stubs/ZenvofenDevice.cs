// Stand-in for the ZENVOFEN echosounder, behind the serial-port stand-in's COM1 (non-Windows
// builds only); not the device's firmware. It answers only while the port runs at its own rate
// (ZENVOFEN_BAUD, default 9600): "*n" with "v" and its version (ZENVOFEN_FIRMWARE, default
// 2.1.0b), "*G" with "s" and its 58 setting bytes, a setting command (R M T F D I) by changing
// those bytes and answering the command and " OK". Every 500 ms it sends the next line of a
// frames file (ZENVOFEN_FRAMES, else frames.txt beside the program), in a loop.
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    class ZenvofenDevice
    {
        readonly SerialPort port;
        readonly StringBuilder commands = new StringBuilder();

        /// <summary>
        /// The bytes of the "s" reply after the "s", laid out as
        /// echosounderBoardSetting.updateSettingsFromES reads them (byte i here is its index i + 1).
        /// </summary>
        readonly char[] settings = new char[58];

        /// <summary>
        /// Stands for the current run; null while the port is closed. A run whose token is no
        /// longer current ends.
        /// </summary>
        volatile object running;

        public ZenvofenDevice(SerialPort port)
        {
            this.port = port;
            putNumber(4, 4, 750);           // frequency: 150000 / 750 = 200 kHz
            putNumber(8, 4, 100);           // mute time, us
            putNumber(12, 4, 10000000);     // total sample time: 50 m at 1500 m/s
            putNumber(16, 4, 3125);         // sample time, us
            putNumber(20, 4, 6000);         // mute settle time: 3 m of blanking
            putNumber(24, 4, 100);          // ping gap, ms
            putNumber(28, 2, 100);          // static gain
            putNumber(30, 2, 1500);         // velocity, m/s
            settings[36] = '0';             // auto mode
            settings[37] = (char)5;         // pings per second
            settings[38] = (char)1;         // TVG
            settings[52] = (char)40;        // detection threshold
            settings[53] = '0';             // pinging
            settings[54] = '1';             // output format
            settings[55] = '0';             // RS232 baud rate
            settings[56] = '0';             // port
            settings[57] = '0';             // RS422 baud rate
        }

        public void Start()
        {
            object token = new object();
            lock (this) running = token;
            Thread run = new Thread(() => Run(token));
            run.IsBackground = true;
            run.Start();
        }

        public void Stop()
        {
            lock (this)
            {
                running = null;
                Monitor.PulseAll(this);
            }
        }

        public void Receive(string text)
        {
            lock (this)
            {
                commands.Append(text);
                Monitor.PulseAll(this);
            }
        }

        void Run(object token)
        {
            int baudRate = Convert.ToInt32(Environment.GetEnvironmentVariable("ZENVOFEN_BAUD") ?? "9600");
            string firmware = Environment.GetEnvironmentVariable("ZENVOFEN_FIRMWARE") ?? "2.1.0b";
            string framesFile = Environment.GetEnvironmentVariable("ZENVOFEN_FRAMES") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "frames.txt");
            string[] frames = File.Exists(framesFile) ? File.ReadAllLines(framesFile, Encoding.GetEncoding(28591)) : new string[0];
            int nextFrame = 0;
            DateTime frameDue = DateTime.Now.AddMilliseconds(500);

            while (true)
            {
                StringBuilder reply = new StringBuilder();

                lock (this)
                {
                    TimeSpan wait = frameDue - DateTime.Now;
                    if ((commands.Length < 8) && (wait > TimeSpan.Zero))
                        Monitor.Wait(this, wait);
                    if (running != token)
                        return;

                    // At another rate the device hears only noise, and what it sends is lost.
                    if (port.BaudRate != baudRate)
                        commands.Clear();

                    int start;
                    while (((start = commands.ToString().IndexOf('*')) >= 0) && (commands.Length - start >= 8))
                    {
                        reply.Append(answer(commands.ToString(start, 8), firmware));
                        commands.Remove(0, start + 8);
                    }
                    // What comes before a command's "*" is noise.
                    commands.Remove(0, (start < 0) ? commands.Length : start);
                }

                if (DateTime.Now >= frameDue)
                {
                    frameDue = DateTime.Now.AddMilliseconds(500);
                    if (frames.Length > 0)
                    {
                        string frame = frames[nextFrame];
                        nextFrame = (nextFrame + 1) % frames.Length;
                        // " et" frames end in CR alone, every other line in CR LF.
                        reply.Append(frame + (frame.StartsWith(" et") ? "\r" : "\r\n"));
                    }
                }

                if ((reply.Length > 0) && (port.BaudRate == baudRate) && (running == token))
                    port.Deliver(reply.ToString());
            }
        }

        /// <summary>
        /// A command is "*", one letter and six characters: a number zero-padded, or a character
        /// after five zeros.
        /// </summary>
        string answer(string command, string firmware)
        {
            char letter = command[1];
            string value = command.Substring(2, 6);
            int number;
            int.TryParse(value, out number);

            switch (letter)
            {
                case 'n':
                    return "v" + firmware + "\r\n";
                case 'G':
                    return "s" + new string(settings) + "\r\n";
                case 'R':
                    // The total sample time that gives this range back at the set velocity.
                    putNumber(12, 4, (long)number * 300000000 / getNumber(30, 2));
                    break;
                case 'M':
                    settings[36] = value[5];
                    break;
                case 'T':
                    settings[52] = (char)number;
                    break;
                case 'F':
                    settings[54] = value[5];
                    break;
                case 'D':
                    putNumber(32, 2, number);
                    break;
                case 'I':
                    putNumber(34, 2, number);
                    break;
                default:
                    return "";
            }
            return command + " OK\r\n";
        }

        /// <summary>
        /// Big-endian, as the board sends its words and double words.
        /// </summary>
        void putNumber(int at, int length, long value)
        {
            for (int i = length - 1; i >= 0; i--, value >>= 8)
                settings[at + i] = (char)(value & 0xFF);
        }

        long getNumber(int at, int length)
        {
            long value = 0;
            for (int i = 0; i < length; i++)
                value = (value << 8) | settings[at + i];
            return value;
        }
    }
}
