// Stand-in for System.Messaging (Microsoft Message Queuing, MSMQ, a Windows server that cannot run here):
// message queues kept per path inside the process. A sent message's body is written by its formatter and
// read back on receive; Receive returns the highest priority first, then in arrival order.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace System.Messaging
{
    public enum MessagePriority
    {
        Lowest,
        VeryLow,
        Low,
        Normal,
        AboveNormal,
        High,
        VeryHigh,
        Highest
    }

    public class XmlMessageFormatter
    {
        public XmlMessageFormatter() : this(new Type[0])
        {
        }

        public XmlMessageFormatter(Type[] targetTypes)
        {
            TargetTypes = targetTypes;
        }

        public Type[] TargetTypes { get; set; }

        public void Write(Message message, object obj)
        {
            MemoryStream stream = new MemoryStream();
            new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            message.BodyStream = stream;
        }

        public object Read(Message message)
        {
            foreach (Type type in TargetTypes)
            {
                message.BodyStream.Position = 0;
                XmlSerializer serializer = new XmlSerializer(type);
                using (XmlReader reader = XmlReader.Create(message.BodyStream, new XmlReaderSettings { CloseInput = false }))
                {
                    if (serializer.CanDeserialize(reader))
                    {
                        return serializer.Deserialize(reader);
                    }
                }
            }
            throw new InvalidOperationException("Cannot find a formatter capable of reading this message.");
        }
    }

    public class Message
    {
        private object _body;

        public Message()
        {
            Formatter = new XmlMessageFormatter();
            Priority = MessagePriority.Normal;
        }

        public Message(object body) : this()
        {
            _body = body;
        }

        public Message(object body, XmlMessageFormatter formatter) : this(body)
        {
            Formatter = formatter;
        }

        public object Body
        {
            get { return _body ?? (BodyStream != null ? _body = Formatter.Read(this) : null); }
            set { _body = value; }
        }

        public Stream BodyStream { get; set; }

        public XmlMessageFormatter Formatter { get; set; }

        public string Label { get; set; }

        public MessagePriority Priority { get; set; }
    }

    public class MessageQueue : IDisposable
    {
        private static readonly Dictionary<string, List<Message>> Queues = new Dictionary<string, List<Message>>(StringComparer.OrdinalIgnoreCase);

        public MessageQueue(string path)
        {
            Path = path;
            Formatter = new XmlMessageFormatter();
        }

        public string Path { get; set; }

        public XmlMessageFormatter Formatter { get; set; }

        public void Send(object obj)
        {
            Message message = obj as Message ?? new Message(obj, Formatter);
            message.Formatter.Write(message, message.Body);
            Message sent = new Message { BodyStream = message.BodyStream, Label = message.Label, Priority = message.Priority };
            List<Message> messages = Messages;
            lock (messages)
            {
                messages.Add(sent);
                Monitor.PulseAll(messages);
            }
        }

        public Message Receive()
        {
            List<Message> messages = Messages;
            lock (messages)
            {
                while (messages.Count == 0)
                {
                    Monitor.Wait(messages);
                }
                Message message = messages.OrderByDescending(m => m.Priority).First();
                messages.Remove(message);
                message.Formatter = Formatter;
                return message;
            }
        }

        public Message[] GetAllMessages()
        {
            List<Message> messages = Messages;
            lock (messages)
            {
                return messages.OrderByDescending(m => m.Priority).ToArray();
            }
        }

        public void Dispose()
        {
        }

        private List<Message> Messages
        {
            get
            {
                lock (Queues)
                {
                    List<Message> messages;
                    if (!Queues.TryGetValue(Path, out messages))
                    {
                        messages = new List<Message>();
                        Queues.Add(Path, messages);
                    }
                    return messages;
                }
            }
        }
    }
}
