// Part of the replacement for the phone's WCF toolkit, shared with the service stand-in so that both ends
// write and read the same messages: a message is the wrapper element its message contract names, holding
// its body members, written with XmlSerializer.
using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Microsoft.Tools.ServiceModel
{
    internal static class MessageSerializer
    {
        public static XmlSerializer For(Type message, Type[] extraTypes)
        {
            MessageContractAttribute contract = (MessageContractAttribute)Attribute.GetCustomAttribute(message, typeof(MessageContractAttribute));
            XmlRootAttribute root = new XmlRootAttribute(contract.WrapperName);
            root.Namespace = contract.WrapperNamespace;
            return new XmlSerializer(message, null, extraTypes, root, contract.WrapperNamespace);
        }
    }
}
