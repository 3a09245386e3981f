/*
 * Encodes outgoing packets and decodes incoming ones: an 8-byte header whose first 4 bytes stay in
 * clear (kind, check code, size) and whose last 4 bytes hold the command IDs, followed by the
 * body. Pack places the body behind the header. EncryptBuffer then maps each byte through nd's
 * send table, XORs the data word by word with a key chained from the previous ciphertext word, and
 * writes the header. unPack reverses this through CrevasseBuffer and checks the checksum. All
 * cipher state lives in the shared NetDefine, so packets must be packed, and received packets
 * unpacked, strictly in order on one NetDefine.
 */
using System.Net.Sockets;
using System;
using UnityEngine;

namespace qualaRix
{
    /// <summary>
    /// One packet's buffer and parsed header; ipos is a single read/write cursor that every helper
    /// advances, so callers reposition it before each access.
    /// </summary>
    public class qualaRixData
    {
        /// <summary>
        /// 头部
        /// </summary>
        public TCP_Head head = new TCP_Head();

        /// <summary>
        /// Pack and unPack allocate it with HEAD_LEN + 20 bytes of slack beyond the given length;
        /// the slack holds alignment padding and the 4-byte key inserted into the first sent
        /// packet.
        /// </summary>
        public byte[] buff;
        /// <summary>
        /// The encrypted length after Pack, the raw received length after unPack, or 0 when the
        /// input is rejected.
        /// </summary>
        public uint bufLen;
        /// <summary>
        /// 偏移
        /// </summary>
        private uint ipos;

        /// <summary>
        /// Shared per-connection cipher state: byte maps, rounds, XOR keys and packet counts;
        /// nearly every method here mutates it.
        /// </summary>
        private NetDefine nd;
        public qualaRixData(NetDefine nd1)
        {
            nd = nd1;
        }


        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="mainCmdID">主命令ID</param>
        /// <param name="subCmdID">子命令ID</param>
        /// <param name="data">消息体</param>
        /// <param name="dataLen">消息体长度</param>
        /// <returns>返回实际数据大小</returns>
        public uint Pack(ushort mainCmdID, ushort subCmdID, byte[] data, ushort dataLen)
        {
            //消息体+头部+审计
            buff = new byte[dataLen + NetPacket.HEAD_LEN + 20];
            // The command IDs must be set before EncryptBuffer, which writes them at offset 4 so
            // they are encrypted along with the body.
            head.CommandInfo.wMainCmdID = mainCmdID;
            head.CommandInfo.wSubCmdID = subCmdID;
            // The result is the number of bytes to send from buff; it includes the header and the
            // first-packet key but not the padding.
            bufLen = EncryptBuffer(data, dataLen);
            return bufLen;
        }
        /// <summary>
        /// 解包
        /// </summary>
        /// <param name="bs"></param>
        /// <param name="bsLen"></param>
        /// <returns>大小</returns>
        public uint unPack(byte[] bs,uint bsLen)
        {
            //消息体+头部+审计
            buff = new byte[bsLen + NetPacket.HEAD_LEN+ 20];
            // Rejects null input, input shorter than the header, or bsLen larger than the array;
            // bufLen becomes 0 and nd is left unchanged.
            if (bs == null || bsLen < NetPacket.HEAD_LEN || bsLen > bs.Length)
            {
                bufLen = 0;
                return 0;
            }
            Array.Copy(bs, buff, bsLen);         
            bufLen = bsLen;
            // 计数自增
            nd.m_dwRecvPacketCount++;
            // 提取包头
            setTcpInfo();
            // The declared size must cover the header and fit within the received bytes;
            // CrevasseBuffer decodes only wPacketSize bytes, so extra trailing bytes are ignored.
            if (head.TCPInfo.wPacketSize < NetPacket.HEAD_LEN || head.TCPInfo.wPacketSize > bsLen)
            {
                return 0;
            }
            // CrevasseBuffer returns 0 on a checksum mismatch, so command IDs are read only from a
            // buffer that decoded correctly; they come after decoding because bytes 4-7 are
            // encrypted.
            uint len = CrevasseBuffer();
            if (len > 0)
            {
                //重置ipos
                ipos = NetPacket.HEAD_LEN/2;
                head.CommandInfo.wMainCmdID = readUShort();
                head.CommandInfo.wSubCmdID = readUShort();
            }
            return len;
        }
        /// <summary>
        /// 读包头
        /// </summary>
        public void setTcpInfo()
        {
            // Bytes 0-3 are never mapped or XORed, so they are read straight from the received
            // data; this leaves ipos at 4.
            ipos = 0;
            head.TCPInfo.cbDataKind = readByte();
            head.TCPInfo.cbCheckCode = readByte();
            head.TCPInfo.wPacketSize = readUShort();
        }

        private byte MapSendByte(byte cbData)
        {
            // Adds the current round to the byte before the table lookup, wrapping modulo 256
            // through the byte cast; for example, byte 250 at round 10 looks up entry 4.
            byte cbMap = nd.g_SendByteMap[(byte)(cbData + nd.m_cbSendRound)];
            // Each mapped byte moves the round by 3, so the same byte value maps differently at
            // each position, and the round carries over into the next packet.
            nd.m_cbSendRound += 3;
            return cbMap;
        }

        private byte MapRecvByte(byte cbData)
        {
            // Looks up the received byte, then subtracts the receive round, wrapping modulo 256;
            // the round steps by 3 per byte, as on the send side.
            byte cbMap = (byte)(nd.g_RecvByteMap[cbData] - nd.m_cbRecvRound);
            nd.m_cbRecvRound += 3;
            return cbMap;
        }

        /// <summary>
        /// All read and write helpers store multi-byte values little-endian regardless of host
        /// order and advance ipos by the value's size; an out-of-range ipos throws.
        /// </summary>
        protected void writeByte(byte value)
        {
            buff[ipos] = value;
            ipos += 1;
        }

        protected void writeInt(int value)
        {
            byte[] by = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(by);
            Array.Copy(by, 0, buff, ipos, sizeof(int));
            ipos += sizeof(int);
        }

        protected void writeUInt(uint value)
        {
            byte[] by = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(by);
            Array.Copy(by, 0, buff, ipos, sizeof(uint));
            ipos += sizeof(uint);
        }

        protected byte readByte()
        {
            byte b = buff[ipos];
            ipos += 1;
            return b;
        }

        protected uint readUInt()
        {
            uint ret = 0;
            byte[] by = new byte[sizeof(uint)];
            Array.Copy(buff, ipos, by, 0, sizeof(uint));
            ipos += sizeof(uint);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(by);
            ret = BitConverter.ToUInt32(by, 0);
            return ret;
        }
        
        protected ushort readUShort()
        {
            ushort ret = 0;
            byte[] by = new byte[sizeof(ushort)];
            Array.Copy(buff, ipos, by, 0, sizeof(ushort));
            ipos += sizeof(ushort);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(by);
            ret = BitConverter.ToUInt16(by, 0);
            return ret;
        }

        protected void writeUShort(ushort value)
        {
            byte[] by = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(by);
            Array.Copy(by, 0, buff, ipos, sizeof(ushort));
            ipos += sizeof(ushort);
        }

        /// <summary>
        /// Advances a 16-bit seed by one multiply-add step and keeps bits 16 and up, truncated to
        /// ushort; the ulong keeps the product from overflowing. For example, seed 0 gives 2533101
        /// &gt;&gt; 16 = 38.
        /// </summary>
        public ushort SeedRandMap(ushort wSeed)
        {
            // 定义变量  
            ulong dwHold = wSeed;
            return (ushort)((dwHold = dwHold * 241103 + 2533101) >> 16);
        }

        /// <summary>
        /// Requires buff from Pack and the command IDs already in head. Example: dataLen 10 gives
        /// cbMaxPacket 18, cbCryptSize 14, padding 2, and four XOR words covering offsets 4-19; the
        /// method returns 18, or 22 on the first packet.
        /// </summary>
        public uint EncryptBuffer(byte[] data, ushort dataLen)
        {
            // 拷贝数据
            Array.Copy(data, 0, buff, NetPacket.HEAD_LEN, dataLen);
            // 设置ipos
            ipos = NetPacket.HEAD_LEN / 2;

            //将命令码数据拷贝至buff中
            writeUShort(head.CommandInfo.wMainCmdID);
            writeUShort(head.CommandInfo.wSubCmdID);
            // 包大小，消息体大小+头部
            ushort cbMaxPacket = (ushort)(dataLen + NetPacket.HEAD_LEN);
            // 加密数据长度，包长-4字节
            ushort cbCryptSize = (ushort)(cbMaxPacket - NetPacket.HEAD_LEN / 2);
            // Padding bytes are zeroed and encrypted with the last word, but they lie outside the
            // returned size and wPacketSize.
            ushort cbPadding = 0;
            // 加密字节长度并补足4字节对齐
            if (cbCryptSize % 4 != 0)
            {
                //设置加密字节长度,并补足字节数是4的整数倍
                cbPadding = (ushort)(NetPacket.HEAD_LEN / 2 - cbCryptSize % 4);
                for (int i = 0; i < cbPadding; i++)
                {
                    buff[NetPacket.HEAD_LEN + dataLen + i] = 0;
                }
            }
            // The checksum sums the plaintext bytes from offset 4 to cbMaxPacket - 1, and the
            // stored code is its two's-complement negation, so sum plus code is 0 mod 256; for
            // example, sum 0x30 gives code 0xD0. CrevasseBuffer checks this.
            byte cbCheckCode = 0;
            // 映射加密数据
            for (int index = NetPacket.HEAD_LEN / 2; index < cbMaxPacket; index++)
            {
                cbCheckCode += buff[index];
                buff[index] = MapSendByte(buff[index]);
            }
            // 映射值
            head.TCPInfo.cbCheckCode = (byte)(~cbCheckCode + 1);
            // 包实际长度
            head.TCPInfo.wPacketSize = cbMaxPacket;
            // 包类型
            head.TCPInfo.cbDataKind = 0x02;

            // The header is written last because the check code is known only after the mapping
            // loop; bytes 0-3 are never mapped or XORed.
            ipos = 0;
            writeByte(head.TCPInfo.cbDataKind);
            writeByte(head.TCPInfo.cbCheckCode);
            writeUShort(head.TCPInfo.wPacketSize);
            // Later packets continue from the key the previous packet left in nd, so each packet's
            // encryption depends on every earlier packet packed with this nd.
            uint dwXorKey = nd.m_dwSendXorKey;
            // 首包特殊处理
            if (nd.m_dwSendPacketCount == 0)
            {
                //此值为随机数
                Random rmd = new Random();
                // On the first packet, a fresh key is built from a random value and stored as both
                // the send key and the initial receive key that CrevasseBuffer starts from.
                dwXorKey = (uint)rmd.Next();                             
                // 对种子做映射操作
                dwXorKey = SeedRandMap((ushort)dwXorKey);
                dwXorKey |= ((uint)SeedRandMap((ushort)(dwXorKey >> 16))) << 16;
                //和掩码进行按位异或操作
                dwXorKey = dwXorKey ^ 0xA55AA55A;
                // 保存增量的种子
                nd.m_dwSendXorKey = dwXorKey;
                nd.m_dwRecvXorKey = dwXorKey;
            }
            // pTmpEncrypt marks the word being XORed and pTmpSeed the word the next key is drawn
            // from; both start at 4 and step by 4 per pass, so each next key comes from the
            // ciphertext just written.
            uint pTmpSeed = 4;
            uint pTmpEncrypt = 4;
            // 加密 4字节部分
            uint dwEncrypCount = (ushort)((cbCryptSize + cbPadding) / 4);
            for (ushort i = 0; i < dwEncrypCount; i++)
            {
                //由于len已经此处已经经过字节序转换，从网络序转成主机序
                ipos = pTmpEncrypt;
                uint lmap = readUInt();
                lmap ^= dwXorKey;
                ipos = pTmpEncrypt;
                writeUInt(lmap);

                //偏移四字节
                pTmpEncrypt += 4;
                ipos = pTmpSeed;
                ushort map = readUShort();
                dwXorKey = SeedRandMap(map);
                pTmpSeed += 2;
                ipos = pTmpSeed;
                map = readUShort();
                dwXorKey |= ((uint)SeedRandMap(map)) << 16;
                //偏移2字节
                pTmpSeed += 2;
                // 上一次结果映射
                dwXorKey = dwXorKey ^ 0xA55AA55A;
            }
            //首包特殊处理   
            if (nd.m_dwSendPacketCount == 0)
            {
                // Shifts everything from offset 8 up by 4 bytes, which Array.Copy handles
                // correctly within one array, to insert the initial key in clear between the
                // encrypted command word and the encrypted body; the slack in buff absorbs the
                // move.
                Array.Copy(buff, NetPacket.HEAD_LEN, buff, NetPacket.HEAD_LEN + 4, cbMaxPacket);
                //写种子
                ipos = NetPacket.HEAD_LEN;
                // nd.m_dwSendXorKey still holds the initial key at this point; it is replaced by
                // the running key only after this block.
                writeUInt(nd.m_dwSendXorKey);
                // The size grows by 4 and is rewritten at offset 2 (HEAD_LEN / 4); the check code
                // is unchanged because it covers only the mapped bytes.
                head.TCPInfo.wPacketSize += 4;
                cbMaxPacket += 4;
                // 重写包大小
                ipos = NetPacket.HEAD_LEN / 4;
                //重新写大小
                writeUShort(head.TCPInfo.wPacketSize);

            }
            nd.m_dwSendPacketCount++;
            // Saves the running key so the next packet's first word continues the chain.
            nd.m_dwSendXorKey = dwXorKey;
            return cbMaxPacket;
        }

        /// <summary>
        /// Decodes buff in place using the header read by setTcpInfo and returns wPacketSize, or 0
        /// on a checksum failure; nd's receive key and round have advanced even when the check
        /// fails. Example: size 18 gives padding 2 and (18 + 2 - 4) / 4 = 4 words at offsets 4-19.
        /// </summary>
        public uint CrevasseBuffer()
        {
            ushort cbPadding = 0;
            ushort realBuffersize = head.TCPInfo.wPacketSize;
            // 解密加密字节长度并补足4字节对齐
            if (realBuffersize % 4 != 0)
            {
                cbPadding = (ushort)(4 - realBuffersize % 4);
                //对加密字节进行空字符补齐
                for (int i = 0; i < cbPadding; i++)
                {
                    buff[realBuffersize + i] = 0;
                }
            }
            // 置换表键值
            uint dwXorKey = nd.m_dwRecvXorKey;
            // preInt marks the word being decrypted and lastInt the word the next key is read
            // from; both start at 4, so each next key is derived from the still-encrypted current
            // word, matching EncryptBuffer.
            uint preInt = NetPacket.HEAD_LEN / 2;
            uint lastInt = NetPacket.HEAD_LEN / 2;
            uint iFeed = (uint)((realBuffersize + cbPadding - NetPacket.HEAD_LEN / 2) / 4);
            //解密4字节部分
            for (ushort i = 0; i < iFeed; i++)
            {
                // In the last word, the padding positions are filled with the matching byte lanes
                // of the current key, so the XOR below turns them into zeros.
                if (i == iFeed - 1 && cbPadding > 0)
                {
                    //将不够的用种子值填充
                    byte[] key = BitConverter.GetBytes(nd.m_dwRecvXorKey);
                    if (!BitConverter.IsLittleEndian)
                        Array.Reverse(key);
                    Array.Copy(key, 4 - cbPadding, buff, realBuffersize, cbPadding);
                }
                //取值计算种子
                ipos = lastInt;
                ushort map = readUShort();
                dwXorKey = SeedRandMap(map);
                lastInt += 2;

                ipos = lastInt;
                map = readUShort();
                dwXorKey |= ((uint)SeedRandMap(map)) << 16;
                lastInt += 2;

                //上一次结果映射
                dwXorKey = dwXorKey ^ 0xA55AA55A;

                //解密数据
                ipos = preInt;
                // Decrypts with nd.m_dwRecvXorKey, the key for this word; the dwXorKey just
                // derived becomes the key for the next word.
                uint lmap = readUInt();
                lmap ^= nd.m_dwRecvXorKey;
                ipos = preInt;
                writeUInt(lmap);
                preInt += (uint)sizeof(uint);
                //存映射结果
                nd.m_dwRecvXorKey = dwXorKey;

            }
            // Starting the sum at the check code means a correct packet sums to 0 mod 256 over the
            // decoded bytes from offset 4 to wPacketSize - 1; padding is not mapped.
            byte cbCheckCodeTemp = head.TCPInfo.cbCheckCode;
            // 映射数据
            for (int index = NetPacket.HEAD_LEN / 2; index < realBuffersize; index++)
            {
                buff[index] = MapRecvByte(buff[index]);
                cbCheckCodeTemp += buff[index];
            }
            if (cbCheckCodeTemp != 0)
            {
                return 0;
            }
            return realBuffersize;
        }
    }
}
