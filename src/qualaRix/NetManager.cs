/*
 * Decodes received frames into qualaRixData and queues them for a consumer. AddPacket unpacks each
 * NetPacket with the socket's shared NetDefine and enqueues only the ones that decode. handler
 * drains the queue, passing each packet to the callback unless cs.IsNetTest returns true. Decoding
 * advances cipher state in nd, so frames must be added in the order they arrived.
 */
using UnityEngine;
using System.Collections;
using System.Net.Sockets;
using System;

namespace qualaRix
{
	public class NetManager
	{
        public ClientSocket cs;
        private Queue PacketsList = new Queue();
        public NetManager(ClientSocket cs)
        {
            this.cs = cs;
        }

        public void AddPacket(NetPacket packet)
        {
            qualaRixData data = new qualaRixData(cs.nd);
            if (data.unPack(packet.bytes, packet.head.TCPInfo.wPacketSize) == 0)
                return;
            lock (PacketsList)
            {
                PacketsList.Enqueue(data);
            }
        }

        public qualaRixData GetPacket()
        {
            lock (PacketsList)
            {
                if (PacketsList.Count == 0)
                    return null;
                return (qualaRixData)PacketsList.Dequeue();
            }
        }

        /// <summary>
        /// Returns true when at least one packet was dequeued, including ones consumed as net
        /// tests.
        /// </summary>
        public bool handler(Action<ClientSocket, qualaRixData> onhandler)
        {
            bool result = false;
            qualaRixData packet = GetPacket();
            while (packet != null)
            {
                if (! cs.IsNetTest(packet))
                    onhandler(cs,packet);
                packet = GetPacket();
                result = true;
            }
            return result;
        }


        public void Clear()
        {
            PacketsList.Clear();
        }
	}
}
