// Stand-in for the Y13R reader module and the card on it, a device that this machine does not
// have. It sits on the module end of the socat cable, takes the frames that FormMain sends and
// answers them as the module does (see "Frames" in the README). Its card, of 64 blocks of 16
// bytes, is chosen when it starts.
//
// Usage: mono Y13RModule.exe <module end of the cable> [S50|UltraLight|none]
using System;
using System.Collections.Generic;
using System.IO;

namespace Y13R
{
    internal static class Y13RModule
    {
        private static byte address = 0;
        /// <summary>Type bytes 4..5 of a card reply; null while no card is on the module.</summary>
        private static byte[] cardType;
        /// <summary>The card number, least significant byte first.</summary>
        private static byte[] cardNumber;
        private static byte[][] blocks = new byte[64][];
        private static byte[] keyA = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        private static byte[] keyB = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        private static byte keyMode = 0;
        private static uint baud = 9600;
        private static byte[] workMode = new byte[6];

        private static void Main(string[] args)
        {
            string card = args.Length > 1 ? args[1] : "S50";
            if (card == "S50")
            {
                cardType = new byte[] { 0x04, 0x00 };
                cardNumber = new byte[] { 0x01, 0x02, 0x03, 0x04 };
            }
            else if (card == "UltraLight")
            {
                cardType = new byte[] { 0x44, 0x00 };
                cardNumber = new byte[] { 0x04, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66 };
            }
            for (int block = 0; block < 64; ++block)
                blocks[block] = block % 4 == 3
                    ? new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }
                    : new byte[16];
            if (cardNumber != null)
                Array.Copy(cardNumber, blocks[0], cardNumber.Length);
            Console.WriteLine("Y13R 模块: " + args[0] + ", 卡: " + card);
            // One stream each way: Mono's FileStream shares one buffer between reads and writes,
            // and on a terminal a short write would send the bytes last read along with it.
            using (FileStream input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (FileStream output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                while (true)
                {
                    byte[] frame = ReadFrame(input);
                    // A bad checksum or another module's address gets no answer.
                    if (CheckSum(frame, frame[0] + 1) != 0 || frame[1] != address)
                    {
                        Console.WriteLine("不回答 " + BitConverter.ToString(frame, 0, frame[0] + 1));
                        continue;
                    }
                    List<byte> reply = new List<byte> { 0, frame[1], (byte)(frame[2] + 0x80), 0 };
                    reply[3] = Answer(frame, reply);
                    // Only a success carries more than the status.
                    if (reply[3] != 0)
                        reply.RemoveRange(4, reply.Count - 4);
                    reply[0] = (byte)reply.Count;
                    reply.Add(CheckSum(reply.ToArray(), reply.Count));
                    List<byte> wire = new List<byte> { 0x7F };
                    foreach (byte b in reply)
                    {
                        wire.Add(b);
                        if (b == 0x7F)
                            wire.Add(b);
                    }
                    output.Write(wire.ToArray(), 0, wire.Count);
                    output.Flush();
                    Console.WriteLine(BitConverter.ToString(frame, 0, frame[0] + 1) + " -> " + BitConverter.ToString(reply.ToArray()));
                }
            }
        }

        /// <summary>
        /// Waits for the 7F start marker and returns the frame after it with the doubled 7Fs made
        /// single again. A lone 7F starts the frame anew.
        /// </summary>
        private static byte[] ReadFrame(Stream port)
        {
            while (ReadByte(port) != 0x7F)
            {
            }
            byte[] frame = new byte[256];
            int count = 0;
            while (count == 0 || count <= frame[0])
            {
                byte b = ReadByte(port);
                if (b == 0x7F && (b = ReadByte(port)) != 0x7F)
                    count = 0;
                frame[count++] = b;
            }
            return frame;
        }

        private static byte ReadByte(Stream port)
        {
            int b = port.ReadByte();
            if (b < 0)
                throw new EndOfStreamException("串口已断开");
            return (byte)b;
        }

        private static byte CheckSum(byte[] data, int length)
        {
            byte sum = 0;
            for (int index = 0; index < length; ++index)
                sum ^= data[index];
            return sum;
        }

        /// <summary>
        /// Carries out one request and adds what its reply carries after the status. Returns the
        /// status: 0 ok, 0xFF no card, 252 balance too low, 1 any other error.
        /// </summary>
        private static byte Answer(byte[] frame, List<byte> reply)
        {
            int block = frame[3];
            switch (frame[2])
            {
                case 0x2B:
                    if (!Fixed(frame, 16, 0x03, 0x08, 0x05, 0x02, 0x07))
                        return 1;
                    Array.Copy(frame, 3, keyA, 0, 6);
                    Array.Copy(frame, 9, keyB, 0, 6);
                    keyMode = frame[15];
                    Console.WriteLine("密钥A " + BitConverter.ToString(keyA) + ", 密钥B " + BitConverter.ToString(keyB) + ", 方式 " + keyMode);
                    return 0;
                case 0x2C:
                    if (!Fixed(frame, 7, 0x98, 0x24, 0x31))
                        return 1;
                    baud = BigEndian(frame, 3);
                    Console.WriteLine("波特率 " + baud);
                    return 0;
                case 0x2D:
                    if (!Fixed(frame, 4, 0x37, 0x21, 0x56))
                        return 1;
                    // The reply was begun with the old address; from now on only the new one.
                    address = frame[3];
                    Console.WriteLine("地址 " + address);
                    return 0;
                case 0x2E:
                    if (frame[3] > 5 || frame[4] != frame[3] + 10 || !Fixed(frame, 10, 0x23, 0x12, 0x54))
                        return 1;
                    Array.Copy(frame, 3, workMode, 0, 6);
                    Console.WriteLine("工作方式 " + BitConverter.ToString(workMode));
                    return 0;
            }
            if (cardType == null)
                return 0xFF;
            reply.AddRange(cardType);
            reply.AddRange(cardNumber);
            if (frame[2] == 0x10)
                return 0;
            // A sector's blocks open only with the key A in its trailer, block 4n+3.
            if (block > 63 || !Equal(blocks[block | 3], keyA, 6))
                return 1;
            byte[] data = blocks[block];
            if (frame[2] == 0x11)
            {
                reply.AddRange(data);
                return 0;
            }
            // Block 0 holds the card number and is never written.
            if (block == 0)
                return 1;
            switch (frame[2])
            {
                case 0x12:
                    Array.Copy(frame, 4, data, 0, 16);
                    return 0;
                case 0x13:
                    SetWallet(block, BigEndian(frame, 5));
                    return 0;
                case 0x14:
                    if (!Fixed(frame, 4, 0x38, 0x52, 0x7A))
                        return 1;
                    blocks[block] = new byte[16];
                    return 0;
                case 0x15:
                case 0x16:
                    if (!IsWallet(data))
                        return 1;
                    uint balance = BitConverter.ToUInt32(data, 0);
                    uint amount = BigEndian(frame, 4);
                    if (frame[2] == 0x16 && amount > balance)
                        return 252;
                    balance = frame[2] == 0x15 ? balance + amount : balance - amount;
                    SetWallet(block, balance);
                    reply.AddRange(new byte[] { (byte)(balance >> 24), (byte)(balance >> 16), (byte)(balance >> 8), (byte)balance });
                    return 0;
            }
            return 1;
        }

        private static bool Fixed(byte[] frame, int offset, params byte[] expected) => Equal(expected, frame, offset, expected.Length);

        private static bool Equal(byte[] a, byte[] b, int length) => Equal(a, b, 0, length);

        private static bool Equal(byte[] a, byte[] b, int offset, int length)
        {
            for (int index = 0; index < length; ++index)
                if (a[index] != b[offset + index])
                    return false;
            return true;
        }

        private static uint BigEndian(byte[] data, int offset) =>
            (uint)data[offset] << 24 | (uint)data[offset + 1] << 16 | (uint)data[offset + 2] << 8 | data[offset + 3];

        /// <summary>
        /// Mifare value block: the value (little-endian), its inverse, the value again, then the
        /// block address, its inverse, the address and its inverse.
        /// </summary>
        private static void SetWallet(int block, uint value)
        {
            byte[] data = blocks[block];
            for (int index = 0; index < 4; ++index)
            {
                data[index] = data[8 + index] = (byte)(value >> 8 * index);
                data[4 + index] = (byte)~data[index];
            }
            data[12] = data[14] = (byte)block;
            data[13] = data[15] = (byte)~block;
        }

        private static bool IsWallet(byte[] data)
        {
            for (int index = 0; index < 4; ++index)
                if (data[index] != data[8 + index] || data[index] != (byte)~data[4 + index])
                    return false;
            return data[12] == data[14] && data[13] == data[15] && data[12] == (byte)~data[13];
        }
    }
}
