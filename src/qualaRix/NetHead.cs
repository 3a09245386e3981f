/*
 * Containers for the 8-byte packet header: TCP_Info holds the clear first 4 bytes (kind, check
 * code, total size), and TCP_Command holds the next 4, the command IDs.
 */
using System.Net.Sockets;
using UnityEngine;

namespace qualaRix
{
    public class TCP_Info
    {
        public byte cbDataKind;
        public byte cbCheckCode;
        public ushort wPacketSize;
    }

    public class TCP_Command
    {
        public ushort wMainCmdID;
        public ushort wSubCmdID;
    }

    public class TCP_Head
    {
        public TCP_Info TCPInfo = new TCP_Info();
        public TCP_Command CommandInfo = new TCP_Command();
    }    
}
