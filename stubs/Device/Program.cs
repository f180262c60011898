// Device stand-in, not the device: it holds the audio switching box's state and answers the
// program's serial frames on the far end of a virtual cable. Usage:
//   mono Device.exe PORT [YY M D]
// PORT is the stand-in's end of the cable; YY M D is the firmware date (default 24 3 15).
// It prints one line for each frame it handles. Lines typed on standard input, such as "01 3",
// act as the device's own front panel: the same change as that frame.
using System;
using System.IO;
using System.Threading;

namespace Device
{
    static class Program
    {
        // input 1-4, mute 1/0, mode 0 solo left / 1 solo right / 2 stereo, volume 0-40
        static byte input, mute, mode, volume;
        static byte[] firmwareDate = { 24, 3, 15 };
        static readonly object state = new object();
        static FileStream answers;

        static void Main(string[] args)
        {
            for (int i = 0; i < 3 && i + 1 < args.Length; i++)
            {
                firmwareDate[i] = byte.Parse(args[i + 1]);
            }
            Reset();
            new Thread(FrontPanel) { IsBackground = true }.Start();
            // Reads and answers go through two streams, so a read-ahead buffer is never disturbed.
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (answers = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                Console.WriteLine("ready on " + args[0] + " | " + State());
                while (true)
                {
                    if (ReadByte(port) != 0xAA || ReadByte(port) != 0xBB) { continue; }
                    int opcode = ReadByte(port);
                    lock (state)
                    {
                        Handle(port, opcode);
                    }
                }
            }
        }

        static void Handle(FileStream port, int opcode)
        {
            string frame = "AA BB " + opcode.ToString("X2");
            if (opcode >= 0x01 && opcode <= 0x04)
            {
                byte value = ReadByte(port);
                Set(opcode, value);
                frame += " " + value.ToString("X2");
            }
            else if (opcode == 0x05)
            {
                Answer(firmwareDate);
            }
            else if (opcode == 0x06)
            {
                Answer(new byte[] { input, mute, mode, volume });
            }
            else if (opcode == 0x07)
            {
                Reset();
            }
            else if (opcode == 0x08)
            {
                int length = 0;
                for (int i = 0; i < 4; i++)
                {
                    length = (length << 8) | ReadByte(port);
                }
                for (int i = 0; i < length; i++)
                {
                    ReadByte(port);
                }
                Answer(new byte[] { 0xAA, 0xCC });
                frame += " + image of " + length + " bytes taken";
            }
            Console.WriteLine(frame + " | " + State());
        }

        static void Set(int opcode, byte value)
        {
            if (opcode == 0x01) { input = value; }
            else if (opcode == 0x02) { mute = value; }
            else if (opcode == 0x03) { mode = value; }
            else if (opcode == 0x04) { volume = value; }
        }

        static void Reset()
        {
            input = 1;
            mute = 0;
            mode = 2;
            volume = 5;
        }

        static string State()
        {
            return "input " + input + " mute " + mute + " mode " + mode + " volume " + volume +
                " firmware " + firmwareDate[0] + "/" + firmwareDate[1] + "/" + firmwareDate[2];
        }

        static byte ReadByte(FileStream port)
        {
            int value = port.ReadByte();
            if (value < 0) { throw new EndOfStreamException("the cable is gone"); }
            return (byte)value;
        }

        static void Answer(byte[] reply)
        {
            answers.Write(reply, 0, reply.Length);
            answers.Flush();
        }

        /// <summary>
        /// Front panel: "OP VALUE" (decimal), as frames 01 to 04 would set it.
        /// </summary>
        static void FrontPanel()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int opcode;
                byte value;
                if (words.Length != 2 || !int.TryParse(words[0], out opcode) || opcode < 1 || opcode > 4 || !byte.TryParse(words[1], out value))
                {
                    Console.WriteLine("front panel: type OP VALUE, OP 01 to 04");
                    continue;
                }
                lock (state)
                {
                    Set(opcode, value);
                    Console.WriteLine("front panel " + line.Trim() + " | " + State());
                }
            }
        }
    }
}
