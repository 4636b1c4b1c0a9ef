/*
 * Runs an export task over a set of entities and export definitions. For each entity it may first
 * validate the task against that entity's export rules; then, for each XSLTManager, it calls the
 * configured export method by reflection to get an XmlDocument, writes it to a file (through the
 * stored XSLT when one is set), and hands the file to a delivery component when one is configured.
 * Progress lines go to the task controller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml;
using System.Xml.Xsl;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Common;
using Brinofen.Data.Core;
using Brinofen.Exports.Interfaces;
using Brinofen.Services.Interfaces;

namespace Brinofen.Services
{
    public static class XSLTService
    {
        public static void ExecuteXSLTExport(XSLTExportTask task, List<long> xsltManagerIds, List<long> entityIds, DateTime? businessDay, ITaskController taskController, bool validate, XSLTQueueExport queueExport)
        {
            foreach (long entityId in entityIds)
            {
                Entity entity = EntityService.GetEntityByEntityID(entityId, true);
                // An explicit businessDay wins, then the queue entry's BusinessDay, then the
                // task's ExportStartDate.
                DateTime day = businessDay ?? (queueExport != null ? queueExport.BusinessDay : task.ExportStartDate);
                // ExportEntityID is set and ValidationResults cleared on the shared task for each
                // entity, so one store's failures do not carry over to the next.
                if (validate && task.ValidateExportRule && !string.IsNullOrEmpty(task.ExportRuleName))
                {
                    task.ExportEntityID = entityId;
                    task.ValidationResults.Clear();
                    IoC.Resolve<IRuleService>().LoadByEntityId(RuleModule.Exports, entityId).ValidateByName(task, task.ExportRuleName);
                    // Any validation result skips this entity for every manager.
                    if (task.ValidationResults.Count > 0)
                    {
                        taskController.ReportProgress(string.Format("Skipping store {0} because: {1}", entity.StoreNumber, string.Join("; ", task.ValidationResults.Select(r => r.GetLogMessage()))));
                        continue;
                    }
                }
                foreach (long xsltManagerId in xsltManagerIds)
                {
                    // First throws when an ID has no XSLTManager, ending the whole run.
                    XSLTManager definition = DataStore.Current.XSLTManagers.First(m => m.XSLTManagerID == xsltManagerId);
                    taskController.ReportProgress(string.Format("{0}: store {1}, {2:yyyy-MM-dd}", definition.Name, entity.StoreNumber, day));
                    XmlDocument document = Export(definition, task, entityId, day);
                    // An export returning no document, or one without a root element, produces
                    // neither a file nor a delivery.
                    if (document == null || document.DocumentElement == null)
                    {
                        continue;
                    }
                    // FileName is a format string with {0} as store number and {1} as the day, so
                    // Sales_{0}.xml for store 12 gives Sales_12.xml inside OutputFolder.
                    string fileName = WriteFile(definition, document, Path.Combine(definition.OutputFolder, string.Format(definition.FileName, entity.StoreNumber, day)));
                    if (!string.IsNullOrEmpty(definition.DeliveryType))
                    {
                        // The delivery type is resolved through IoC and must implement
                        // IWebServiceDelivery, or the cast throws.
                        IWebServiceDelivery delivery = (IWebServiceDelivery)IoC.Resolve(FindType(definition.DeliveryType));
                        delivery.DeliveryFile(entityId, fileName, definition.EndpointAddress, definition.ClientCertificate, definition.PartnerId, definition.Username, definition.Password, entity.StoreNumber);
                    }
                }
            }
        }

        private static XmlDocument Export(XSLTManager definition, XSLTExportTask task, long entityId, DateTime businessDay)
        {
            Type type = FindType(definition.ExportType);
            // GetMethod by name alone finds only public methods and throws when the name is
            // overloaded.
            MethodInfo method = type.GetMethod(definition.ExportMethod);
            if (method == null)
            {
                throw new InvalidOperationException(string.Format("Export method {0}.{1} not found.", definition.ExportType, definition.ExportMethod));
            }
            // Arguments are bound by parameter name, not position, so an export method may declare
            // any of the names GetArgument knows, in any order.
            object[] arguments = method.GetParameters().Select(p => GetArgument(p.Name, definition, task, entityId, businessDay)).ToArray();
            try
            {
                // Static methods are called with no target; instance methods run on an object
                // resolved from IoC.
                return (XmlDocument)method.Invoke(method.IsStatic ? null : IoC.Resolve(type), arguments);
            }
            catch (TargetInvocationException exception)
            {
                // Rethrows the export method's own exception with its original stack trace instead
                // of the reflection wrapper.
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                throw;
            }
        }

        private static object GetArgument(string name, XSLTManager definition, XSLTExportTask task, long entityId, DateTime businessDay)
        {
            // Names compare case-insensitively, so BusinessDay and applyDate both get the business
            // day; a value that cannot pass as the parameter's type makes Invoke throw.
            switch (name.ToLowerInvariant())
            {
                case "entityid":
                    return entityId;
                case "businessday":
                case "applydate":
                    return businessDay;
                case "appliedonorafter":
                    return task.ExportStartDate;
                case "appliedonorbefore":
                    return task.ExportEndDate;
                case "xsltmanagerid":
                    return definition.XSLTManagerID;
                case "entitylocaltime":
                    return EntityService.GetLocalEntityTime(entityId);
                case "clerkid":
                    return task.IntegerKey;
                case "shiftnumber":
                case "stockcountlocationid":
                    return task.LongKey;
                case "xsltexporttaskid":
                    return task.TaskNameId;
                default:
                    throw new InvalidOperationException(string.Format("Export parameter {0} of {1}.{2} cannot be bound.", name, definition.ExportType, definition.ExportMethod));
            }
        }

        private static string WriteFile(XSLTManager definition, XmlDocument document, string fileName)
        {
            // The full path is both written to and returned, so delivery receives an absolute file
            // name.
            fileName = Path.GetFullPath(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            if (string.IsNullOrEmpty(definition.XSLT))
            {
                document.Save(fileName);
                return fileName;
            }
            XslCompiledTransform transform = new XslCompiledTransform();
            using (XmlReader reader = XmlReader.Create(new StringReader(definition.XSLT)))
            {
                transform.Load(reader);
            }
            // Writing with the transform's OutputSettings lets the stylesheet's xsl:output
            // settings, such as encoding and indentation, shape the file.
            using (XmlWriter writer = XmlWriter.Create(fileName, transform.OutputSettings))
            {
                transform.Transform(document, writer);
            }
            return fileName;
        }

        private static Type FindType(string typeName)
        {
            // This service's own assembly is searched by full type name first; Type.GetType then
            // covers assembly-qualified names.
            Type type = typeof(XSLTService).Assembly.GetType(typeName) ?? Type.GetType(typeName);
            if (type == null)
            {
                throw new InvalidOperationException(string.Format("Type {0} not found.", typeName));
            }
            return type;
        }
    }
}
