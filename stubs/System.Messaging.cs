// Stand-in for System.Messaging (Microsoft Message Queuing, MSMQ, a Windows server that cannot run here):
// each queue path is a folder under MSMQ_ROOT (by default brinofen-msmq under the system temp folder) holding
// one file per message, so a message outlives the process that sent it. A sent message's body is written by
// its formatter and read back on receive; Receive returns the highest priority first, then in arrival order,
// and deletes the message's file.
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

        public MessagePriority Priority { get; set; }
    }

    public class MessageQueue : IDisposable
    {
        private static readonly object Sync = new object();
        private static long _lastTicks;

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
            lock (Sync)
            {
                _lastTicks = Math.Max(DateTime.UtcNow.Ticks, _lastTicks + 1);
                string file = System.IO.Path.Combine(Folder, string.Format("{0}-{1:D19}-{2:N}", MessagePriority.Highest - message.Priority, _lastTicks, Guid.NewGuid()));
                File.WriteAllBytes(file + ".tmp", ((MemoryStream)message.BodyStream).ToArray());
                File.Move(file + ".tmp", file + ".msg");
            }
        }

        public Message Receive()
        {
            lock (Sync)
            {
                string file;
                while ((file = Files().FirstOrDefault()) == null)
                {
                    Monitor.Wait(Sync, 100);
                }
                Message message = Read(file);
                File.Delete(file);
                return message;
            }
        }

        public Message[] GetAllMessages()
        {
            lock (Sync)
            {
                return Files().Select(Read).ToArray();
            }
        }

        /// <summary>
        /// The body is empty in this stub because a queue here holds no open handle, whereas the
        /// real MessageQueue.Dispose releases the resources the queue holds.
        /// </summary>
        public void Dispose()
        {
        }

        private string Folder
        {
            get
            {
                string name = Path.ToLowerInvariant();
                foreach (char invalid in System.IO.Path.GetInvalidFileNameChars().Concat(new[] { '\\' }))
                {
                    name = name.Replace(invalid, '_');
                }
                string root = Environment.GetEnvironmentVariable("MSMQ_ROOT") ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "brinofen-msmq");
                // CreateDirectory makes the queue's folder on first use, so this stub sends to and
                // receives from any path. The real MessageQueue instead throws a
                // MessageQueueException for a queue that does not exist.
                return Directory.CreateDirectory(System.IO.Path.Combine(root, name.TrimStart('.', '_'))).FullName;
            }
        }

        private IEnumerable<string> Files()
        {
            return Directory.GetFiles(Folder, "*.msg").OrderBy(System.IO.Path.GetFileName, StringComparer.Ordinal);
        }

        private Message Read(string file)
        {
            MessagePriority priority = MessagePriority.Highest - int.Parse(System.IO.Path.GetFileName(file).Split('-')[0]);
            return new Message { BodyStream = new MemoryStream(File.ReadAllBytes(file)), Formatter = Formatter, Priority = priority };
        }
    }
}
