/*
 * Holds the raw bytes of one received frame, in a buffer sized for the largest body plus the
 * header. getHeader resets the cursor and reads the clear kind, check code and little-endian size,
 * then derives the body length. Callers track readLength and bodyLenght, and Reset clears both
 * without touching bytes. NetManager.AddPacket later passes bytes and wPacketSize to
 * qualaRixData.unPack.
 */
using System.Net.Sockets;
using System;
using UnityEngine;

namespace qualaRix
{
    public class NetPacket
    {
        public Socket socket;
        private int ipos;
        public const int HEAD_LEN = 8;
        public const int MAX_SEND_SIZE = 16384;        
        public TCP_Head head = new TCP_Head();
        public NetPacket()
        {
            readLength = 0;
            bytes = new byte[MAX_SEND_SIZE + HEAD_LEN];
        }
        public int readLength { get; set; }
        public int bodyLenght { get; set; }
        public byte[] bytes { get; set; }
        protected byte readByte()
        {
            byte b = bytes[ipos];
            ipos += 1;
            return b;
        }
        protected ushort readUShort()
        {
            ushort ret = 0;
            byte[] by = new byte[sizeof(ushort)];
            Array.Copy(bytes, ipos, by, 0, sizeof(ushort));
            ipos += sizeof(ushort);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(by);
            ret = BitConverter.ToUInt16(by, 0);
            return ret;
        }

        public void getHeader()
        {
            ipos = 0;          
            head.TCPInfo.cbDataKind = readByte();
            head.TCPInfo.cbCheckCode = readByte();
            head.TCPInfo.wPacketSize = readUShort();
            // The body length excludes the 8-byte header; for example, size 40 gives 32.
            bodyLenght = head.TCPInfo.wPacketSize - HEAD_LEN;
        }   

        public void Reset()
        {
            readLength = 0;
            bodyLenght = 0;
        }       
    }
}
