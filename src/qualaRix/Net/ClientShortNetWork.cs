/*
 * Runs several ClientSockets for one Lua module instead of a single one, polling each of them
 * every frame. In each frame it dispatches the status first, then the connect-failed flag, then
 * the received packets, and it has no receive timeout.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;

namespace qualaRix.Net
{
    public class ClientShortNetWork : ClientNetWork
    {
        public static ClientShortNetWork InIt(string name)
        {
            GameObject go = new GameObject("ClientShortNetWork_" + name);
            ClientShortNetWork network = go.AddComponent<ClientShortNetWork>();
            network.moduleName = name;
            return network;
        }

        List<ClientSocket> list = new List<ClientSocket>();
        /// <summary>
        /// mClient stays null here, so the base timeout and its polling never run for these
        /// sockets.
        /// </summary>
        protected override ClientSocket OnCreate()
        {
            ClientSocket temp = new ClientSocket(moduleName);
            list.Add(temp);
            return temp;
        }

        protected override void OnUpdate()
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].action != NetAction.None && list[i].action != NetAction.Received)
                {
                    DoNetAction(list[i]);
                    list[i].action = NetAction.None;
                }
                if (list[i].isConncetFailed)
                {
                    OnConnectFailed(list[i]);
                    list[i].isConncetFailed = false;
                }
                if (list[i].isConnecting)
                {
                    // The result is ignored, since no timer needs resetting.
                    list[i].netManager.handler(OnReceived);
                }
            }
        }

        /// <summary>
        /// Only stops the per-frame polling; the socket is not closed.
        /// </summary>
        public void Remove(ClientSocket client)
        {
            if (list.Contains(client))
                list.Remove(client);
        }
    }
}
