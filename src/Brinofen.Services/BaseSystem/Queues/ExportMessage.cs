/*
 * Sends one XSLT export request to a numbered local private MSMQ queue.
 */
using System.Messaging;
using Brinofen.BusinessObjects.ExportAndImports;

namespace Brinofen.Services.BaseSystem.Queues
{
    public class ExportMessage
    {
        private readonly XSLTQueueExport _queueExport;

        public ExportMessage(XSLTQueueExport queueExport)
        {
            _queueExport = queueExport;
        }

        /// <summary>
        /// For example, queue number 3 gives .\private$\brinofen.exports.3 on the local machine.
        /// </summary>
        public static string GetQueuePath(int queueNumber)
        {
            return string.Format(@".\private$\brinofen.exports.{0}", queueNumber);
        }

        public void Send(int queueNumber, MessagePriority priority)
        {
            using (MessageQueue queue = new MessageQueue(GetQueuePath(queueNumber)))
            {
                // The XmlMessageFormatter is given XSLTQueueExport so the body is XML-serialized
                // as that type; the queue is disposed once sent.
                Message message = new Message(_queueExport, new XmlMessageFormatter(new[] { typeof(XSLTQueueExport) }));
                message.Priority = priority;
                queue.Send(message);
            }
        }
    }
}
