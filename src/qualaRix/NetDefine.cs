namespace qualaRix
{
    /// <summary>
    /// Per-connection cipher state: packet counters, byte-map rounds and XOR keys, and the two
    /// byte maps (g_RecvByteMap undoes g_SendByteMap).
    /// </summary>
    public class NetDefine
    {
        public uint m_dwSendPacketCount;
        public uint m_dwRecvPacketCount;
        public byte m_cbSendRound;
        public byte m_cbRecvRound;
        public uint m_dwSendXorKey;
        public uint m_dwRecvXorKey;

        static readonly byte[] sendByteMap = new byte[256];
        static readonly byte[] recvByteMap = new byte[256];

        static NetDefine()
        {
            // 167 is odd, so i * 167 + 89 visits every byte once: a permutation of 0..255.
            for (int i = 0; i < 256; i++)
            {
                sendByteMap[i] = (byte)(i * 167 + 89);
                recvByteMap[sendByteMap[i]] = (byte)i;
            }
        }

        public byte[] g_SendByteMap = sendByteMap;
        public byte[] g_RecvByteMap = recvByteMap;
    }
}
