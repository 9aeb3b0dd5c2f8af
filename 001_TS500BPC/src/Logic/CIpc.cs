/*
 * Shares one object between processes on the same machine through .NET Remoting over an IPC
 * channel. The server publishes a single IpcRemoteObject, and the client gets a proxy to it, so
 * RegUpB reads and writes from the client reach the server's instance.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;

namespace TS_500PC.Logic
{
    public class IpcRemoteObject : MarshalByRefObject
    {
        public bool RegUpB { get; set; }

        /// <summary>
        /// Returning null gives the object an infinite lease, so the published instance is not
        /// dropped after idle time and client proxies keep working.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    public class CIpcServer
    {
        public IpcRemoteObject RemoteObject { get; set; }

        public CIpcServer()
        {
            IDictionary properties = new Hashtable();
            properties["portName"] = "IpcRegUpB";
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                // Only the current user's account is allowed to connect to the channel.
                properties["authorizedGroup"] = identity.Name;
            }
            BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
            provider.TypeFilterLevel = TypeFilterLevel.Low;
            IpcServerChannel channel = new IpcServerChannel(properties, provider);
            // Mono の IPC チャネル (Unix ドメインソケット) は ISecurableChannel ではない
            ChannelServices.RegisterChannel(channel, (object)channel is ISecurableChannel);

            RemoteObject = new IpcRemoteObject();
            RemotingServices.Marshal(RemoteObject, "RegUpB", typeof(IpcRemoteObject));
        }

    }

    public class CIpcClicent
    {
        public IpcRemoteObject RemoteObject { get; set; }
        public CIpcClicent()
        {
            IpcClientChannel channel = new IpcClientChannel();
            ChannelServices.RegisterChannel(channel, (object)channel is ISecurableChannel);
            // GetObject only builds a proxy, so a missing server shows up as an exception on the
            // first RegUpB access.
            RemoteObject = Activator.GetObject(typeof(IpcRemoteObject), "ipc://IpcRegUpB/RegUpB") as IpcRemoteObject;
        }

    }
}
