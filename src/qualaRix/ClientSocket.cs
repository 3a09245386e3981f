/*
 * Runs one asynchronous TCP client connection and frames the incoming byte stream into packets.
 * Connect resolves the host and starts BeginConnect; ConnectionCallback optionally sends a queued
 * request and then starts a read loop in which ReceiveHeader and ReceiveBody alternate on one
 * reused NetPacket, handing each complete packet to netManager. Outgoing data is packed by
 * qualaRixData and written through a fresh NetworkStream per send. The callbacks run off the main
 * thread and report status only by setting action, isConnecting and isConncetFailed, which a
 * ClientNetWork reads and clears each frame.
 */
using qualaRix.Data;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System;
using System.Text.RegularExpressions;

using System.Runtime.InteropServices;

namespace qualaRix
{
    public class ClientSocket
    {
        public Socket socket;
        public NetManager netManager;
        public NetDefine nd = new NetDefine();
        public bool isConnecting;
        public NetAction action;
        public bool isConncetFailed;

        public ClientSocket(string name)
        {
            netManager = new NetManager(this);
        }

        private qualaRix.Data.DataBase mDataBase;

        [DllImport("__Internal", EntryPoint = "getIPv6")]
        private static extern string getIPv6(string mHost,string mPort);

        public static string GetIPv6(string mHost, string mPort)
        {
            // Always tags the host as "ipv4", so getIPType keeps the address it was given and that
            // address's own family.
            return string.Format("{0}&&{1}", mHost, "ipv4");
        }
        private void getIPType(string serverIp, string serverPorts, out string newServerIp, out AddressFamily mIPType)
        {
            // Parse throws on a host name; Connect passes an address it has already resolved, so
            // this is a literal.
            mIPType = IPAddress.Parse(serverIp).AddressFamily;
            newServerIp = serverIp;
            try
            {
                string mIPv6 = GetIPv6(serverIp, serverPorts);
                if (!String.IsNullOrEmpty(mIPv6))
                {
                    // Expected format is "address&&type"; anything else leaves the address and its
                    // own family.
                    string[] m_StrTemp = System.Text.RegularExpressions.Regex.Split(mIPv6, "&&");
                    if (m_StrTemp != null && m_StrTemp.Length >= 2)
                    {
                        string IPType = m_StrTemp[1];
                        if (IPType == "ipv6")
                        {
                            newServerIp = m_StrTemp[0];
                            mIPType = AddressFamily.InterNetworkV6;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                
            }
        }

        public void Connect(string ip,int port)
        {
            try
            {
                // Zeroes the packet counters, rounds and keys in nd, so every new connection
                // starts from zero.
                nd.m_dwRecvPacketCount = 0;
                nd.m_dwSendPacketCount = 0;
                nd.m_cbRecvRound = 0;
                nd.m_cbSendRound = 0;
                nd.m_dwRecvXorKey = 0;
                nd.m_dwSendXorKey = 0;     

  
                    // Only the first resolved address is tried; an empty result throws on the
                    // index and ends in the catch below.
                    IPAddress[] ipAddress = Dns.GetHostAddresses(ip);
                    ip = ipAddress[0].ToString();
                    String newServerIp; 
                    AddressFamily mIPType; 
                    getIPType(ip, port.ToString(), out newServerIp, out mIPType);
                    if (!String.IsNullOrEmpty(newServerIp))
                    {
                        ip = newServerIp;
                    }
                    IPEndPoint server = new IPEndPoint(IPAddress.Parse(ip), port);
                    socket = new Socket(mIPType, SocketType.Stream, ProtocolType.Tcp);
                    // Completion arrives on a thread-pool thread in ConnectionCallback.
                    socket.BeginConnect(server,new AsyncCallback(ConnectionCallback), socket); 
               
            }
            catch (Exception e)
            {
                LuaFramework.Util.LogError(String.Format("ip:{0},port:{1}", ip, port));
                isConncetFailed = true;
                // A failed Connect sets both the flag and ConnectFailed; ClientNetWork reports it
                // through the flag, because DoNetAction has no case for ConnectFailed.
                OnChangeNetAction(NetAction.ConnectFailed);
                LuaFramework.Util.LogError("Connect Error: " + e.Message);
            }
        }

        public void CloseConnect()
        {
            // Disconnect clears isConnecting before the socket is closed, so the receive callbacks
            // that then fail return quietly instead of overwriting the status with Failed.
            OnChangeNetAction(NetAction.Disconnect);
            netManager.Clear();            
            socket.Close();
        }

        void ConnectionCallback(IAsyncResult ar) //连接回调函数
        {
            Socket s = (Socket)ar.AsyncState;
            try
            {
                s.EndConnect(ar);
                // A request queued by SendData(ip, port, pro) goes out before Connected is
                // reported. mDataBase is kept afterwards, so a later Connect on this object sends
                // it again.
                if(mDataBase!=null)
                {
                    SendData(mDataBase);
                }
                OnChangeNetAction(NetAction.Connected);
                NetPacket recivePacket = new NetPacket();
                recivePacket.socket = s;
                // Begins the read loop: the first read asks for exactly one header's worth of
                // bytes at offset 0.
                s.BeginReceive(recivePacket.bytes, 0, NetPacket.HEAD_LEN, 0, new AsyncCallback(ReceiveHeader), recivePacket);
            }
            catch (Exception e)
            {
                LuaFramework.Util.LogError("ConnectionCallback Error: " + e.Message);
                isConncetFailed = true;
                OnChangeNetAction(NetAction.Failed);
            }
        }

        void ReceiveHeader(IAsyncResult ar) //包头接受
        {
            NetPacket recivePacket = (NetPacket)ar.AsyncState;
            try
            {
                int recive = recivePacket.socket.EndReceive(ar);
                // EndReceive returning 0 means the peer closed the connection.
                if (recive < 1)
                {
                    OnChangeNetAction(NetAction.Lost);
                    return;
                }
                recivePacket.readLength += recive;
                // TCP can deliver a header in pieces. With header length H, if 3 bytes arrive
                // first, the next read asks for H minus 3 bytes at offset 3.
                if (recivePacket.readLength < NetPacket.HEAD_LEN)
                {
                    recivePacket.socket.BeginReceive(recivePacket.bytes, recivePacket.readLength, NetPacket.HEAD_LEN - recivePacket.readLength, 0, new AsyncCallback(ReceiveHeader), recivePacket);
                }
                else
                {
                    recivePacket.getHeader();
                    // A header-only packet is queued at once, and the loop goes straight on to the
                    // next header.
                    if (recivePacket.bodyLenght == 0)
                    {
                        netManager.AddPacket(recivePacket);
                        recivePacket.Reset();
                        recivePacket.socket.BeginReceive(recivePacket.bytes, 0, NetPacket.HEAD_LEN, 0, new AsyncCallback(ReceiveHeader), recivePacket);
                    }
                    else
                    {
                        // Rejects a body that cannot fit in the buffer after the header. The loop
                        // then stops, because no further read is started.
                        if (recivePacket.bodyLenght < 0 || recivePacket.bodyLenght > recivePacket.bytes.Length - NetPacket.HEAD_LEN)
                        {
                            LuaFramework.Util.LogError("ReceiveHeader Error: invalid body length " + recivePacket.bodyLenght);
                            OnChangeNetAction(NetAction.Failed);
                            return;
                        }
                        // From here readLength counts body bytes only, and each body read writes
                        // at HEAD_LEN plus readLength.
                        recivePacket.readLength = 0;
                        recivePacket.socket.BeginReceive(recivePacket.bytes, NetPacket.HEAD_LEN, recivePacket.bodyLenght, 0, new AsyncCallback(ReceiveBody), recivePacket);
                    }
                }
            }
            catch (Exception e)
            {
                // Once isConnecting is false, for example after CloseConnect, the exceptions from
                // the closed socket are expected and ignored.
                if (!isConnecting) { return; }
                OnChangeNetAction(NetAction.Failed);
                LuaFramework.Util.LogError("ReceiveHeader Error: " + e.Message);
            }
        }

        void ReceiveBody(IAsyncResult ar) //数据包接受
        {
            NetPacket recivePacket = (NetPacket)ar.AsyncState;
            try
            {
                int recive = recivePacket.socket.EndReceive(ar);
                if (recive < 1)
                {
                    OnChangeNetAction(NetAction.Lost);
                    return;
                }
                recivePacket.readLength += recive;
                // A partial body continues at the same offset arithmetic. For a 100-byte body of
                // which 60 bytes have arrived, the next read asks for 40 bytes at HEAD_LEN plus
                // 60.
                if (recivePacket.readLength < recivePacket.bodyLenght)
                {
                    recivePacket.socket.BeginReceive(recivePacket.bytes, NetPacket.HEAD_LEN + recivePacket.readLength, recivePacket.bodyLenght - recivePacket.readLength, 0, new AsyncCallback(ReceiveBody), recivePacket);
                }
                else
                {
                    // After the packet is queued, the same NetPacket is reset and reused for the
                    // next header.
                    netManager.AddPacket(recivePacket); //接受到完整的一个包
                    recivePacket.Reset();
                    recivePacket.socket.BeginReceive(recivePacket.bytes, 0, NetPacket.HEAD_LEN, 0, new AsyncCallback(ReceiveHeader), recivePacket);
                }
            }
            catch (Exception e)
            {
                if (!isConnecting) { return; }
                LuaFramework.Util.LogError("ReceiveBody Error: " + e.Message);
                OnChangeNetAction(NetAction.Failed);
            }
        }

        public void SendData(qualaRix.Data.DataBase pro)
        {
            try
            { 
                SendData(pro.mainID, pro.subID, pro.data, pro.len);
            }
            catch (Exception e)
            {
                LuaFramework.Util.LogError("SendData Error: " + e.Message);
                OnChangeNetAction(NetAction.Failed);
            }
        }

        public void SendData(string ip, int port, qualaRix.Data.DataBase pro)
        {
            // The request is only stored here; ConnectionCallback sends it once the connection is
            // up.
            mDataBase = pro;
            Connect(ip, port);
        }

        public void SendEmptyData(ushort mainID, ushort subID)
        {
            // Sends a packet made of the command ids with an empty body.
            SendData(mainID, subID, new byte[0], 0);
        }

        public void SendData(ushort mainCmdID,ushort subCmdID,byte[] data,ushort dataLen)
        {
            qualaRixData datapro = new qualaRixData(nd);
            datapro.Pack(mainCmdID,subCmdID, data, dataLen);
            SendBuf(datapro.buff, (int)datapro.bufLen);
        }

        public void SendBuf(byte[] buf, int bufLen)
        {
            // Lock on a null or unconnected socket, and the NetworkStream constructor on an
            // unconnected socket, both throw before the try. Only SendData(DataBase) catches that.
            lock (socket)
            {
                // This constructor does not take ownership of the socket, so closing the stream in
                // SendCallback leaves the connection open.
                NetworkStream stream = new NetworkStream(socket);
                if (stream.CanWrite)
                {
                    try
                    {
                        stream.BeginWrite(buf, 0, bufLen, new AsyncCallback(SendCallback), stream);
                    }
                    catch (Exception e)
                    {
                        LuaFramework.Util.LogError("SendBuf Error: " + e.Message);
                        OnChangeNetAction(NetAction.Failed);
                    }
                }
            }
        }

        void SendCallback(IAsyncResult ar)
        { 
            NetworkStream stream = (NetworkStream)ar.AsyncState;
            try
            { 
                stream.EndWrite(ar); 
                stream.Flush();
                stream.Close();
            }
            catch (Exception e)
            {
                LuaFramework.Util.LogError("SendCallback Error: " + e.Message);
                OnChangeNetAction(NetAction.Failed);
            } 
        }

        public void OnChangeNetAction(NetAction status, qualaRixData packet = null)
        {
            // Connected sets isConnecting, None and Received leave it unchanged, and every other
            // status clears it.
            if (status == NetAction.Connected)
            {
                isConnecting = true;
            }
            else if(status!= NetAction.None && status!= NetAction.Received)
            {
                isConnecting = false;
            }
            // Only the latest status is kept, so when two changes happen between frames
            // ClientNetWork dispatches only the second.
            action = status;
        }



        public bool IsNetTest(qualaRixData packet)
        {
            // Command 0/1 is answered by echoing its body back under the same ids. The return
            // value tells whether the packet was answered this way.
            if (packet != null && packet.head.CommandInfo.wMainCmdID == 0 && packet.head.CommandInfo.wSubCmdID == 1)
            {
                DataBase buffer = new DataBase(packet.buff, packet.head.TCPInfo.wPacketSize - NetPacket.HEAD_LEN);
                SendData(0, 1, buffer.data, buffer.len);

                return true;
            }
            return false;
        }
    }
}
