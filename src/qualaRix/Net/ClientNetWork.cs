/*
 * Connects one ClientSocket to a Lua module named moduleName on the main thread. Each Update
 * drains the received packets into the Lua function OnReceived and turns the status the socket set
 * into calls to OnConnected, OnDisconnect, OnFailed, OnLost or OnConnectFailed. A receive timeout
 * reports OnLost when no packets arrive for reciveTimesout seconds after traffic has started.
 */
using UnityEngine;
using System.Net.Sockets;
namespace qualaRix.Net
{
    public class ClientNetWork : MonoBehaviour
    {
        /// <summary>
        /// Static, so one value in seconds is shared by every instance.
        /// </summary>
        static public float reciveTimesout = 15;
        ClientSocket mClient;
        public string moduleName = string.Empty;
        public static ClientNetWork Init(string name)
        {
            GameObject go = new GameObject("ClientNetWork_" + name);
            ClientNetWork network = go.AddComponent<ClientNetWork>();
            network.moduleName = name;
            return network;
        }

        public ClientSocket Create()
        {
            return OnCreate();
        }

        protected virtual ClientSocket OnCreate()
        {
            mClient = new ClientSocket(moduleName);
            return mClient;
        }


        protected void DoNetAction(ClientSocket client)
        {
            // ConnectFailed, None and Received fall through to default; a failed connect is
            // reported through the isConncetFailed flag instead.
            switch (client.action)
            {
                //连接成功
                case NetAction.Connected:
                    OnConnected(client);
                    break;
                //主动断开
                case NetAction.Disconnect:
                    OnDisconnect(client);
                    break;
                //连接失败
                case NetAction.Failed:
                    OnFailed(client);
                    break;
                //丢失连接
                case NetAction.Lost:
                    OnLost(client);
                    break;
                default: break;
            }
        }

        void OnConnected(ClientSocket client)
        {
            LuaFramework.Util.CallMethod(moduleName, "OnConnected", client);
        }

        void OnDisconnect(ClientSocket client)
        {
            LuaFramework.Util.CallMethod(moduleName, "OnDisconnect", client);
        }

        void OnFailed(ClientSocket client)
        {
            LuaFramework.Util.CallMethod(moduleName, "OnFailed", client);
        }

        void OnLost(ClientSocket client)
        {
            LuaFramework.Util.CallMethod(moduleName, "OnLost", client);
        }

        protected void OnConnectFailed(ClientSocket client)
        {
            LuaFramework.Util.CallMethod(moduleName, "OnConnectFailed", client);
        }

        protected void OnReceived(ClientSocket client, qualaRixData packet)
        {
            try
            {
                // The body length is the packet size from the header minus the header length. The
                // catch keeps one bad packet or Lua error from escaping into netManager.handler.
                qualaRix.Data.DataBase databuffer = new qualaRix.Data.DataBase(packet.buff, packet.head.TCPInfo.wPacketSize - NetPacket.HEAD_LEN);
                databuffer.mainID = packet.head.CommandInfo.wMainCmdID;
                databuffer.subID = packet.head.CommandInfo.wSubCmdID;
                LuaFramework.Util.CallMethod(moduleName, "OnReceived", databuffer, client);
            }
            catch (System.Exception e)
            {
                LuaFramework.Util.LogError("OnReceived " + e.ToString());
            }
        }

        protected virtual void OnUpdate()
        {
            if (mClient != null)
            {
                if (mClient.isConnecting)
                {
                    // When handler reports that packets were handled, the timeout is pushed back.
                    // The timer therefore starts only after the first such frame.
                    if (mClient.netManager.handler(OnReceived))
                    {
                        CancelInvoke("OnReciveTimeOut");
                        Invoke("OnReciveTimeOut", reciveTimesout);
                    }
                }

                // Read after the packets, so a connect that fails reaches Lua as OnConnectFailed.
                // When the failure came from ConnectionCallback, the action check below also sends
                // OnFailed in the same frame.
                if (mClient.isConncetFailed)
                {
                    OnConnectFailed(mClient);
                    mClient.isConncetFailed = false;
                }

                if (mClient.action != NetAction.None && mClient.action != NetAction.Received)
                {
                    DoNetAction(mClient);
                    // Clearing action after dispatch makes each status reach Lua only once.
                    mClient.action = NetAction.None;
                }
            }
        }

        void Update()
        {
            OnUpdate();
        }

        void OnReciveTimeOut()
        {
            // Calls the Lua function OnLost directly, leaving action and isConnecting unchanged,
            // so the timer can fire again after each further packet.
            if (mClient.isConnecting)
            {
                OnLost(mClient);
            }
        }
    }
}
