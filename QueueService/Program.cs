/*
 * Runs one export queue pass from the command line. It loads a data file into DataStore.Current
 * and optionally sends one event message. It then processes delayed messages and drains the
 * numbered queue, executing and printing each received XSLTQueueExport. The data file is saved
 * back to the same path only after the queue is empty.
 */
using System;
using System.Globalization;
using System.Messaging;
using Brinofen.BusinessObjects.Enums;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Common;
using Brinofen.Data.Core;
using Brinofen.Exports.Interfaces;
using Brinofen.Services.BaseSystem.Queues;

namespace Brinofen.QueueService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Two arguments run a plain drain. Five also send one event first. Any other count
            // prints usage and returns 2 before the data file is read.
            if (args.Length != 2 && args.Length != 5)
            {
                Console.Error.WriteLine("usage: QueueService <data.xml> <queueNumber> [<EventDrivenType name> <entityId> <yyyy-MM-dd>]");
                return 2;
            }
            DataStore.Current = DataStore.Load(args[0]);
            int queueNumber = int.Parse(args[1]);
            IExportsQueue exportsQueue = IoC.Resolve<IExportsQueue>();
            if (args.Length == 5)
            {
                // Parsing ignores case and also accepts a numeric string, so "closebank" and "2"
                // both give CLOSEBANK, which is passed on as the short 2.
                EventDrivenType exportEvent = (EventDrivenType)Enum.Parse(typeof(EventDrivenType), args[2], true);
                // The date must match yyyy-MM-dd exactly under the invariant culture, or
                // ParseExact throws before anything is sent.
                exportsQueue.SendQueueMessage((short)exportEvent, long.Parse(args[3]), DateTime.ParseExact(args[4], "yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            exportsQueue.ProcessDelayMessage();
            using (MessageQueue queue = new MessageQueue(ExportMessage.GetQueuePath(queueNumber)))
            {
                // Naming XSLTQueueExport as a target type lets each message body deserialize into
                // that class.
                queue.Formatter = new XmlMessageFormatter(new[] { typeof(XSLTQueueExport) });
                // GetAllMessages peeks at a snapshot without removing anything, so the loop stops
                // once the queue is empty. Receive then removes the front message.
                while (queue.GetAllMessages().Length > 0)
                {
                    XSLTQueueExport queueExport = (XSLTQueueExport)queue.Receive().Body;
                    exportsQueue.ExecuteExport(queueExport, new ConsoleTaskController(), queueNumber);
                    // Casting Status to QueueExportStatus prints the member name, so 4 prints as
                    // Failed.
                    Console.WriteLine("Queue export {0} (task {1}, store {2}, {3:yyyy-MM-dd}): {4} {5}", queueExport.XSLTQueueExportID, queueExport.XSLTExportTaskID,
                        queueExport.StoreNumber, queueExport.BusinessDay, (QueueExportStatus)queueExport.Status, queueExport.Comment);
                }
            }
            DataStore.Current.Save(args[0]);
            return 0;
        }
    }
}
