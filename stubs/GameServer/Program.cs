// Stand-in for the game server: speaks the client's packet protocol with the project's own
// qualaRixData and NetDefine. It takes the key from the client's first packet, echoes every
// message back with its command and body, sends one 0/1 net-test packet after the first message,
// and closes the connection on command 9/9.
// Usage: dotnet run --project stubs/GameServer -- 127.0.0.1 PORT
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using qualaRix;

public static class GameServer
{
    public const ushort CloseMain = 9;
    public const ushort CloseSub = 9;
    /// <summary>How many net-test packets clients have echoed back.</summary>
    public static int netTestsAnswered;

    public static int Main(string[] args)
    {
        TcpListener listener = Listen(args.Length > 0 ? args[0] : "127.0.0.1", args.Length > 1 ? int.Parse(args[1]) : 8600);
        Console.WriteLine("game server listening on " + listener.LocalEndpoint);
        while (true)
        {
            Socket client = listener.AcceptSocket();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    public static TcpListener Listen(string address, int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Parse(address), port);
        listener.Start();
        return listener;
    }

    /// <summary>One connection, until the client leaves or asks for the close.</summary>
    public static void Serve(Socket client)
    {
        NetDefine nd = new NetDefine();
        bool first = true;
        try
        {
            while (true)
            {
                byte[] packet = Read(client, out ushort size);
                if (packet == null) break;
                if (first) TakeKey(nd, packet, ref size);
                qualaRixData data = new qualaRixData(nd);
                if (data.unPack(packet, size) == 0)
                {
                    Console.WriteLine("bad packet: check code failed");
                    break;
                }
                ushort main = data.head.CommandInfo.wMainCmdID;
                ushort sub = data.head.CommandInfo.wSubCmdID;
                byte[] body = new byte[size - NetPacket.HEAD_LEN];
                Array.Copy(data.buff, NetPacket.HEAD_LEN, body, 0, body.Length);
                Console.WriteLine(string.Format("received {0}/{1}, {2} bytes", main, sub, body.Length));
                if (main == 0 && sub == 1)
                {
                    netTestsAnswered++;
                    continue;
                }
                if (main == CloseMain && sub == CloseSub) break;
                Send(client, nd, main, sub, body);
                if (first) Send(client, nd, 0, 1, new byte[] { 1, 2, 3, 4 });
                first = false;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("connection error: " + e.Message);
        }
        client.Close();
        Console.WriteLine("connection closed");
    }

    /// <summary>
    /// The first packet carries the key after the header: it is taken out, and both directions
    /// start from it (the client deciphers what we send with the same key, so we never send one).
    /// </summary>
    public static void TakeKey(NetDefine nd, byte[] packet, ref ushort size)
    {
        uint key = BitConverter.ToUInt32(packet, NetPacket.HEAD_LEN);
        nd.m_dwRecvXorKey = key;
        nd.m_dwSendXorKey = key;
        nd.m_dwSendPacketCount = 1;
        Array.Copy(packet, NetPacket.HEAD_LEN + 4, packet, NetPacket.HEAD_LEN, size - NetPacket.HEAD_LEN - 4);
        size -= 4;
        BitConverter.GetBytes(size).CopyTo(packet, 2);
    }

    static void Send(Socket client, NetDefine nd, ushort main, ushort sub, byte[] body)
    {
        qualaRixData data = new qualaRixData(nd);
        data.Pack(main, sub, body, (ushort)body.Length);
        client.Send(data.buff, (int)data.bufLen, SocketFlags.None);
    }

    static byte[] Read(Socket client, out ushort size)
    {
        byte[] head = new byte[NetPacket.HEAD_LEN];
        size = 0;
        if (!ReadAll(client, head, 0, head.Length)) return null;
        size = BitConverter.ToUInt16(head, 2);
        byte[] packet = new byte[size + NetPacket.HEAD_LEN + 20];
        head.CopyTo(packet, 0);
        return ReadAll(client, packet, NetPacket.HEAD_LEN, size - NetPacket.HEAD_LEN) ? packet : null;
    }

    static bool ReadAll(Socket client, byte[] buffer, int offset, int count)
    {
        while (count > 0)
        {
            int n = client.Receive(buffer, offset, count, SocketFlags.None);
            if (n <= 0) return false;
            offset += n;
            count -= n;
        }
        return true;
    }
}
