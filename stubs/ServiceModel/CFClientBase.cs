// Replacement for the client base of the phone's WCF toolkit (Microsoft.Tools.ServiceModel.CFClientBase),
// served by no registry: only the members the generated client calls. Invoke sends the request as a SOAP
// message through the binding handed in (System.ServiceModel) and reads the reply (MessageSerializer).
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace Microsoft.Tools.ServiceModel
{
    public abstract class CFClientBase<TChannel> where TChannel : class
    {
        public class CFInvokeInfo
        {
            public string Action;
            public string ReplyAction;
            public Type[] ExtraTypes;
            public bool RequestIsWrapped;
            public bool ResponseIsWrapped;
        }

        private readonly Binding binding;
        private readonly EndpointAddress remoteAddress;
        protected readonly BindingParameterCollection Parameters = new BindingParameterCollection();

        protected CFClientBase(Binding binding, EndpointAddress remoteAddress)
        {
            this.binding = binding;
            this.remoteAddress = remoteAddress;
        }

        protected static bool IsSecureMessageBinding(Binding binding)
        {
            return binding.CreateBindingElements().Find<SecurityBindingElement>() != null;
        }

        protected static void ApplyProtection(string action, ScopedMessagePartSpecification parts, bool protection)
        {
            if (protection)
                parts.AddParts(new MessagePartSpecification(true), action);
        }

        protected TResponse Invoke<TRequest, TResponse>(CFInvokeInfo info, TRequest request)
        {
            // The channel completes its calls on the caller's synchronization context; the window's
            // context would wait for the very thread that waits here.
            SynchronizationContext caller = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            IChannelFactory<IRequestChannel> factory = binding.BuildChannelFactory<IRequestChannel>(Parameters);
            try
            {
                factory.Open();
                IRequestChannel channel = factory.CreateChannel(remoteAddress);
                channel.Open();
                Message message = Message.CreateMessage(binding.MessageVersion, info.Action, new SerializedBody(MessageSerializer.For(typeof(TRequest), info.ExtraTypes), request));
                Message reply = channel.Request(message);
                if (reply.IsFault)
                    throw new FaultException(MessageFault.CreateFault(reply, 65536), reply.Headers.Action);
                using (XmlDictionaryReader body = reply.GetReaderAtBodyContents())
                    return (TResponse)MessageSerializer.For(typeof(TResponse), info.ExtraTypes).Deserialize(body);
            }
            finally
            {
                factory.Abort();
                SynchronizationContext.SetSynchronizationContext(caller);
            }
        }

        private class SerializedBody : BodyWriter
        {
            private readonly XmlSerializer serializer;
            private readonly object body;

            public SerializedBody(XmlSerializer serializer, object body) : base(true)
            {
                this.serializer = serializer;
                this.body = body;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                serializer.Serialize(writer, body);
            }
        }
    }
}
