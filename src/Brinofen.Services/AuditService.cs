/*
 * Builds audit items and appends them to the shared audit list; the builders only create objects,
 * and nothing is recorded until Audit runs.
 */
using System;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public static class AuditService
    {
        public static AuditItem GetStandardAuditItem(AuditItem.AuditCategory category, AuditItem.AuditEvent auditEvent, string auditTitle, string logMessage)
        {
            // The message fills both AuditDetails and LogMessage, and AuditDate is the server's
            // local time.
            return new AuditItem
            {
                Category = category,
                Event = auditEvent,
                AuditTitle = auditTitle,
                AuditDetails = logMessage,
                LogMessage = logMessage,
                AuditDate = DateTime.Now
            };
        }

        public static AuditItem GetStandardAuditItemWithActionOriginator(AuditActionOriginator originator, AuditItem.AuditCategory category, AuditItem.AuditEvent auditEvent)
        {
            // Title and messages stay null; only the originator's Name is copied.
            AuditItem auditItem = GetStandardAuditItem(category, auditEvent, null, null);
            auditItem.ActionOriginator = originator.Name;
            return auditItem;
        }

        public static void Audit(AuditableItem auditableItem)
        {
            Audit(auditableItem, true);
        }

        public static void Audit(AuditableItem auditableItem, bool queued, string auditSource = null)
        {
            // Locks the shared list so concurrent Audit calls add their items one at a time.
            lock (DataStore.Current.AuditItems)
            {
                DataStore.Current.AuditItems.Add(auditableItem.AuditItem);
            }
        }
    }
}
