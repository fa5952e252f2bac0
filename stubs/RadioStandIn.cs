// Stand-in for the radio. It opens one end of a pty pair (made by socat) and serves the serial
// protocol that spComForm speaks, from a memory image file of 1172 blocks x 16 bytes (block n at
// address n*16). A missing image file starts as all 0xFF; END saves the image to the file.
//   mono RadioStandIn.exe PORT IMAGE
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace RadioStandIn
{
    public class Radio
    {
        public const int BlockCount = 1172;

        private static readonly byte[] Program = { 0x50, 0x52, 0x4F, 0x47, 0x52, 0x41, 0x4D };
        private static readonly byte[] End = { 0x45, 0x4E, 0x44 };
        // The identification: six fixed bytes, the model, padding and 06.
        private static readonly byte[] Identification = { 0x4C, 0x55, 0x49, 0x54, 0x4F, 0x4E, 0x4C, 0x54, 0x37, 0x37, 0x38, 0x20, 0x20, 0x20, 0x20, 0x06 };

        private readonly string imagePath;
        private readonly byte[] image;
        private readonly SerialPort port = new SerialPort();
        private readonly List<byte> pending = new List<byte>();

        public Radio(string portName, string imagePath)
        {
            this.imagePath = imagePath;
            image = File.Exists(imagePath) ? File.ReadAllBytes(imagePath) : Enumerable.Repeat((byte)0xFF, BlockCount * 16).ToArray();
            port.PortName = portName;
            port.DataReceived += Port_DataReceived;
        }

        public void Start()
        {
            port.Open();
        }

        public void Stop()
        {
            port.Close();
        }

        public static void Main(string[] args)
        {
            Radio radio = new Radio(args[0], args[1]);
            radio.Start();
            Console.WriteLine("Radio stand-in on " + args[0] + " with image " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            lock (pending)
            {
                byte[] data = new byte[port.BytesToRead];
                port.Read(data, 0, data.Length);
                pending.AddRange(data);
                while (pending.Count > 0 && Serve())
                {
                }
            }
        }

        // Answers the command at the head of the pending bytes and drops it. Returns false when
        // that command has not fully arrived yet.
        private bool Serve()
        {
            byte command = pending[0];
            int length = command == 0x50 ? Program.Length : command == 0x52 ? 4 : command == 0x57 ? 22 : command == 0x45 ? End.Length : 1;
            if (pending.Count < length)
            {
                return false;
            }
            byte[] frame = pending.Take(length).ToArray();
            int address = length >= 4 ? (frame[1] << 8) | frame[2] : 0;
            pending.RemoveRange(0, length);

            if (frame.SequenceEqual(Program))
            {
                Send(new byte[] { 0x51, 0x58, 0x06 });
            }
            else if (command == 0x02)
            {
                Send(Identification);
            }
            else if (command == 0x52 && address + 16 <= image.Length)
            {
                byte[] reply = new byte[22];
                reply[0] = 0x57;
                reply[1] = frame[1];
                reply[2] = frame[2];
                reply[3] = 0x10;
                Array.Copy(image, address, reply, 4, 16);
                reply[20] = Checksum(reply);
                reply[21] = 0x06;
                Send(reply);
            }
            else if (command == 0x57 && address + 16 <= image.Length && frame[20] == Checksum(frame) && frame[21] == 0x06)
            {
                Array.Copy(frame, 4, image, address, 16);
                Send(new byte[] { 0x06 });
            }
            else if (frame.SequenceEqual(End))
            {
                File.WriteAllBytes(imagePath, image);
            }
            return true;
        }

        // The sum of bytes 1-19, modulo 256.
        private static byte Checksum(byte[] frame)
        {
            int sum = 0;
            for (int i = 1; i <= 19; i++)
            {
                sum += frame[i];
            }
            return (byte)sum;
        }

        private void Send(byte[] data)
        {
            port.Write(data, 0, data.Length);
        }
    }
}
