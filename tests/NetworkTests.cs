/*
 * Checks the packet format and the Lua-facing socket classes against GameServer running in-process
 * on loopback. The packet tests pack with one NetDefine and unpack with another; only the first
 * client packet goes through GameServer.TakeKey, and the same pair then carries later packets both
 * ways. The socket tests start the Lua Session, whose Net callbacks append to Net.events. They
 * then run frames with EngineLoop until the joined events match or a timeout passes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LuaFramework;
using qualaRix;
using qualaRix.Data;
using UnityEngine;
using Xunit;

public class NetworkTests
{
    /// <summary>
    /// A fixed pattern of i*7+1 cut to a byte, so Body(5) is 1, 8, 15, 22, 29 and a moved or lost
    /// byte shows.
    /// </summary>
    static byte[] Body(int n)
    {
        byte[] body = new byte[n];
        for (int i = 0; i < n; i++) body[i] = (byte)(i * 7 + 1);
        return body;
    }

    /// <summary>What the client packs, the server unpacks; and the other way round.</summary>
    static qualaRixData Through(NetDefine from, NetDefine to, ushort main, ushort sub, byte[] body, bool firstFromClient)
    {
        qualaRixData packed = new qualaRixData(from);
        packed.Pack(main, sub, body, (ushort)body.Length);
        // The wire buffer holds the packed bytes plus 28 zero bytes; TakeKey gets size by
        // reference, and unPack must report exactly the size that comes out of it.
        byte[] wire = new byte[packed.bufLen + 28];
        Array.Copy(packed.buff, wire, packed.bufLen);
        ushort size = (ushort)packed.bufLen;
        if (firstFromClient) GameServer.TakeKey(to, wire, ref size);
        qualaRixData received = new qualaRixData(to);
        Assert.Equal(size, received.unPack(wire, size));
        return received;
    }

    [Fact]
    public void PacketsRoundTripThroughTheServersPathAndACorruptByteIsRejected()
    {
        NetDefine client = new NetDefine(), server = new NetDefine();
        byte[] body = Body(10);
        qualaRixData first = Through(client, server, 100, 2, body, true);
        Assert.Equal(100, first.head.CommandInfo.wMainCmdID);
        Assert.Equal(2, first.head.CommandInfo.wSubCmdID);
        // The body is read back out of the unpacked buffer as a DataBase over its 10 bytes.
        Assert.Equal(body, new DataBase(first.buff, 10).data);
        // Later packets both ways, one of a body length that needs padding to four bytes.
        Assert.Equal(Body(5), new DataBase(Through(client, server, 3, 4, Body(5), false).buff, 5).data);
        Assert.Equal(Body(33), new DataBase(Through(server, client, 5, 6, Body(33), false).buff, 33).data);
        Assert.Equal(Body(8), new DataBase(Through(client, server, 7, 8, Body(8), false).buff, 8).data);

        qualaRixData packed = new qualaRixData(server);
        packed.Pack(1, 1, Body(12), 12);
        // Flipping bit 0x40 of byte 13 must make unPack return 0, which marks the packet as
        // rejected.
        packed.buff[13] ^= 0x40;
        Assert.Equal(0u, new qualaRixData(client).unPack(packed.buff, packed.bufLen));
    }

    [Fact]
    public void DataBaseWritesReadBack()
    {
        DataBase db = new DataBase();
        db.WriteByte(7);
        // WriteByte also takes an object, and the string 200 here reads back as the byte 200.
        db.WriteByte((object)"200");
        db.WriteShort(-3);
        db.WriteUShort(65000);
        db.WriteInt(-123456);
        db.WriteUInt(4000000000);
        db.WriteLong(-9000000000L);
        db.WriteULong(18000000000000000000UL);
        db.WriteFloat(1.5f);
        db.WriteDouble(-2.25);
        // Strings and byte arrays take the field width given rather than their own length: 16 for
        // the Chinese text, 6 for three bytes with zero padding, and 4 for abcdef, which reads
        // back as abcd.
        db.WriteString("红中麻将", 16);
        db.WriteBytes(new byte[] { 1, 2, 3 }, 6);
        db.WriteString("abcdef", 4);
        db.WriteString("end", 8);
        // The widths add up as 1+1 for bytes, 2+2 for shorts, 4+4 for ints, 8+8 for longs, 4 for
        // the float and 8 for the double, then 16, 6, 4 and 8 for the fields, giving 76.
        Assert.Equal(1 + 1 + 2 + 2 + 4 + 4 + 8 + 8 + 4 + 8 + 16 + 6 + 4 + 8, db.len);

        // The reader takes the values back in write order, and each read uses the same width as
        // its write.
        DataBase rd = new DataBase(db.data, 0, db.len);
        Assert.Equal(7, rd.ReadByte());
        Assert.Equal(200, rd.ReadByte());
        Assert.Equal(-3, rd.ReadShort());
        Assert.Equal(65000, rd.ReadUShort());
        Assert.Equal(-123456, rd.ReadInt());
        Assert.Equal(4000000000u, rd.ReadUInt());
        Assert.Equal(-9000000000L, rd.ReadLong());
        Assert.Equal(18000000000000000000UL, rd.ReadULong());
        Assert.Equal(1.5f, rd.ReadFloat());
        Assert.Equal(-2.25, rd.ReadDouble());
        Assert.Equal("红中麻将", rd.ReadString(16));
        Assert.Equal(new byte[] { 1, 2, 3, 0, 0, 0 }, rd.ReadBytes(6));
        Assert.Equal("abcd", rd.ReadString(4));
        Assert.Equal(new[] { "end", "" }, rd.ReadStrings(2, 8));
    }

    static int StartServer(string address = "127.0.0.1")
    {
        // Port 0 lets the system choose, and the real port is read back from the listener's
        // endpoint.
        TcpListener listener = GameServer.Listen(address, 0);
        new Thread(() =>
        {
            while (true)
            {
                Socket s = listener.AcceptSocket();
                // Each accepted socket gets its own background thread, so several clients are
                // served at once, as the short-network test needs.
                new Thread(() => GameServer.Serve(s)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    /// <summary>
    /// Every received packet must hold an int followed by an 8-byte string, the shape Net.Send
    /// writes; since Send fixes subID at 2, echoes log as main/2.
    /// </summary>
    const string Session = @"
        Net = { events = {} }
        local function log(s) Net.events[#Net.events + 1] = s end
        function Net.OnConnected(c) log('connected') end
        function Net.OnReceived(db, c) log(string.format('received %d/%d %d %s', db.mainID, db.subID, db:ReadInt(), db:ReadString(8))) end
        function Net.OnLost(c) log('lost') end
        function Net.OnFailed(c) log('failed') end
        function Net.OnConnectFailed(c) log('connect failed') end
        function Net.Send(c, main, n)
            local db = qualaRix.Data.DataBase.New()
            db.mainID, db.subID = main, 2
            db:WriteInt(n)
            db:WriteString('牌', 8)
            c:SendData(db)
        end
        function Events() return table.concat(Net.events, ', ') end";

    static string Events()
    {
        // CallMethod returns the Lua results as an array, and the first result is the joined log.
        return (string)Util.CallMethod("_G", "Events")[0];
    }

    [Fact]
    public void ALuaSessionConnectsSendsReceivesTheEchoAnswersTheNetTestAndIsLost()
    {
        int port = StartServer();
        // netTestsAnswered is a static counter shared by every server, so the test reads it first
        // and then waits for it to grow.
        int netTests = GameServer.netTestsAnswered;
        Game.Start(Session + @"
            function Main()
                client = qualaRix.Net.ClientNetWork.Init('Net'):Create()
                client:Connect('127.0.0.1', " + port + @")
            end");
        Assert.True(EngineLoop.RunUntil(() => Events() == "connected", 5));
        Game.Lua("Net", "Send", Main.lua["client"], 100, 42);
        Assert.True(EngineLoop.RunUntil(() => GameServer.netTestsAnswered > netTests, 5));
        Assert.Equal("connected, received 100/2 42 牌", Events());
        // The empty 9/9 packet must be followed by OnLost within five seconds.
        Main.lua.DoString("client:SendEmptyData(9, 9)");
        Assert.True(EngineLoop.RunUntil(() => Events().EndsWith("lost"), 5));
    }

    [Fact]
    public void PacketsArrivingBetweenTwoFramesAreAllHandledAndACorruptOneIsDropped()
    {
        TcpListener listener = GameServer.Listen("127.0.0.1", 0);
        new Thread(() =>
        {
            Socket s = listener.AcceptSocket();
            byte[] first = new byte[256];
            // The server sends 1, 2 and 3, with a flipped bit in 2, only after reading the
            // client's first packet into 256 bytes and taking its key.
            ushort size = (ushort)s.Receive(first);
            NetDefine nd = new NetDefine();
            GameServer.TakeKey(nd, first, ref size);
            foreach (int n in new[] { 1, 2, 3 })
            {
                DataBase db = new DataBase();
                db.WriteInt(n);
                db.WriteString("牌", 8);
                qualaRixData packet = new qualaRixData(nd);
                packet.Pack(100, 2, db.data, (ushort)db.len);
                if (n == 2) packet.buff[13] ^= 0x40;
                s.Send(packet.buff, (int)packet.bufLen, SocketFlags.None);
            }
        }) { IsBackground = true }.Start();
        Game.Start(Session + @"
            function Main()
                client = qualaRix.Net.ClientNetWork.Init('Net'):Create()
                client:Connect('127.0.0.1', " + ((IPEndPoint)listener.LocalEndpoint).Port + @")
            end");
        Assert.True(EngineLoop.RunUntil(() => Events() == "connected", 5));
        Game.Lua("Net", "Send", Main.lua["client"], 100, 0);
        // No frame runs until the two sound packets are queued.
        System.Collections.Queue queue = (System.Collections.Queue)typeof(NetManager)
            .GetField("PacketsList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .GetValue(((ClientSocket)Main.lua["client"]).netManager);
        // SpinUntil waits up to 5000 ms on the test thread without running a frame, so both sound
        // packets sit in the private PacketsList queue together.
        Assert.True(SpinWait.SpinUntil(() => queue.Count >= 2, 5000));
        EngineLoop.Frame(0.02f);
        // One frame delivers both in order, and the corrupt packet 2 never reaches OnReceived.
        Assert.Equal("connected, received 100/2 1 牌, received 100/2 3 牌", Events());
    }

    [Fact]
    public void AHostOnIPv6Connects()
    {
        int port = StartServer("::1");
        Game.Start(Session + @"
            function Main()
                qualaRix.Net.ClientNetWork.Init('Net'):Create():Connect('::1', " + port + @")
            end");
        // Waiting for any event and then requiring connected reports a connect failure as a
        // mismatch rather than a timeout.
        Assert.True(EngineLoop.RunUntil(() => Events() != "", 5));
        Assert.Equal("connected", Events());
    }

    [Fact]
    public void AConnectionSilentForReciveTimesoutSecondsIsReportedLost()
    {
        int port = StartServer();
        Game.Start(Session + @"
            function Main()
                qualaRix.Net.ClientNetWork.reciveTimesout = 0.5
                client = qualaRix.Net.ClientNetWork.Init('Net'):Create()
                client:Connect('127.0.0.1', " + port + @")
            end");
        try
        {
            Assert.True(EngineLoop.RunUntil(() => Events() == "connected", 5));
            Game.Lua("Net", "Send", Main.lua["client"], 100, 1);
            Assert.True(EngineLoop.RunUntil(() => Events().Contains("received"), 5));
            // With a 0.5 second timeout, no lost may come in the first 0.3 seconds after the echo,
            // but one must arrive within the next 2 seconds.
            Assert.False(EngineLoop.RunUntil(() => Events().EndsWith("lost"), 0.3f));
            Assert.True(EngineLoop.RunUntil(() => Events().EndsWith("lost"), 2));
        }
        finally
        {
            // reciveTimesout is static, so it is set back to 15 even when an assert fails, and
            // later tests keep the longer wait.
            qualaRix.Net.ClientNetWork.reciveTimesout = 15;
        }
    }

    [Fact]
    public void AConnectionToAPortNobodyListensOnReportsConnectFailed()
    {
        // The port is taken and freed at once, so the client aims at a port that has no listener.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Game.Start(Session + @"
            function Main()
                qualaRix.Net.ClientNetWork.Init('Net'):Create():Connect('127.0.0.1', " + port + @")
            end");
        Assert.True(EngineLoop.RunUntil(() => Events().Contains("connect failed"), 5));
    }

    [Fact]
    public void AShortNetWorkServesTwoSocketsUntilOneIsRemoved()
    {
        int port = StartServer();
        Game.Start(Session + @"
            function Main()
                short = qualaRix.Net.ClientShortNetWork.InIt('Net')
                a, b = short:Create(), short:Create()
                a:Connect('127.0.0.1', " + port + @")
                b:Connect('127.0.0.1', " + port + @")
            end");
        Assert.True(EngineLoop.RunUntil(() => Events() == "connected, connected", 5));
        Main.lua.DoString("Net.Send(a, 1, 1) Net.Send(b, 2, 2)");
        Assert.True(EngineLoop.RunUntil(() => Events().Contains("1/2 1") && Events().Contains("2/2 2"), 5));
        // After Remove(b), b's send of 3 must bring no event, while a's 4 still comes back.
        Main.lua.DoString("short:Remove(b) Net.Send(b, 3, 3) Net.Send(a, 4, 4)");
        Assert.True(EngineLoop.RunUntil(() => Events().Contains("4/2 4"), 5));
        // The extra 0.3 seconds of frames give b's echo time to show up if it had been handled.
        EngineLoop.Run(0.3f);
        Assert.DoesNotContain("3/2", Events());
    }
}
