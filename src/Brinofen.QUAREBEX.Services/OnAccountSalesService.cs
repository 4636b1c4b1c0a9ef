/*
 * Read-side queries over DataStore.Current for an entity's on-account sales, customer credits,
 * petty-cash payment ids, customers and offsite locations, each filtering the in-memory
 * collections with LINQ. Dates are compared by their Date part, so a time of day never excludes a
 * row. GetOnAccountSaleByDateRange loads every sale of the entity first. It then links customers,
 * transaction summaries, payments, control infos and balance events to one another, and only then
 * filters by range, because that filter reads through those links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.BusinessObjects.Export;
using Brinofen.Data.Core;
using Brinofen.QUAREBEX.BusinessObjects;
using Brinofen.QUAREBEX.BusinessObjects.Reporting;
using Brinofen.Services;

namespace Brinofen.QUAREBEX.Services
{
    public class OnAccountSalesService
    {
        public static List<OnAccountSalesSummary> GetOnAccountSalesByDate(long entityID, DateTime businessDay)
        {
            return DataStore.Current.OnAccountSalesSummaries.Where(s => s.EntityID == entityID && s.BusinessDay.Date == businessDay.Date).ToList();
        }

        public static List<OnAccountSale> GetOnAccountSaleByDateRange(long entityId, DateTime startDate, DateTime endDate)
        {
            DataStore store = DataStore.Current;
            // Both ends are inclusive and compared by date only, so an endDate at midnight still
            // covers that whole day.
            Func<DateTime, bool> inRange = day => day.Date >= startDate.Date && day.Date <= endDate.Date;
            List<OnAccountSale> sales = store.OnAccountSales.Where(s => s.EntityID == entityId).ToList();
            foreach (OnAccountSale sale in sales)
            {
                sale.Customer = store.Customers.FirstOrDefault(c => c.Id == sale.CustomerId);
                sale.TransactionSummary = store.TransactionSummaries.FirstOrDefault(t => t.Id == sale.TransactionSummaryId);
                // Payments go through Clone() before OnAccountSale and TransactionControlInfo are
                // set on them below.
                sale.Payments = store.OnAccountSalePayments.Where(p => p.OnAccountSaleId == sale.Id).Select(p => p.Clone()).ToList();
                foreach (OnAccountSalePayment payment in sale.Payments)
                {
                    payment.OnAccountSale = sale;
                    // The HasValue test makes a payment with no control info id match nothing,
                    // which leaves its TransactionControlInfo null.
                    payment.TransactionControlInfo = store.OnAccountTransactionControlInfos.FirstOrDefault(c => payment.TransactionControlInfoId.HasValue && c.Id == payment.TransactionControlInfoId);
                }
            }

            List<OnAccountSalePayment> payments = sales.SelectMany(s => s.Payments).ToList();
            // Distinct stops a control info shared by several payments from being linked more than
            // once, and its payment list is rebuilt only from the payments loaded in this call.
            foreach (OnAccountTransactionControlInfo info in payments.Select(p => p.TransactionControlInfo).Where(c => c != null).Distinct())
            {
                info.TransactionSummary = store.TransactionSummaries.FirstOrDefault(t => t.Id == info.TransactionSummaryId);
                info.OnAccountSalePayments = payments.Where(p => p.TransactionControlInfo == info).ToList();
                info.CustomerOnAccountBalanceEvents = store.CustomerOnAccountBalanceEvents.Where(e => e.TransactionControlInfoId == info.Id).ToList();
                foreach (CustomerOnAccountBalanceEvent balanceEvent in info.CustomerOnAccountBalanceEvents)
                {
                    balanceEvent.Customer = store.Customers.FirstOrDefault(c => c.Id == balanceEvent.CustomerId);
                    balanceEvent.TransactionControlInfo = info;
                }
            }

            // A sale is kept if any of these falls in range: its own transaction day, the day of
            // any payment's control-info transaction, or the trading calendar day of its
            // uncollectible timestamp. For example, a sale made before startDate but paid inside
            // the range is returned.
            return sales.Where(s => (s.TransactionSummary != null && inRange(s.TransactionSummary.BusinessDay))
                || s.Payments.Any(p => p.TransactionControlInfo != null && p.TransactionControlInfo.TransactionSummary != null && inRange(p.TransactionControlInfo.TransactionSummary.BusinessDay))
                || (s.UncollectibleTimestamp.HasValue && inRange(MXDayService.GetCalendarDayForTradingTime(entityId, s.UncollectibleTimestamp.Value))))
                .ToList();
        }

        public static List<CustomerCredit> GetCustomerCreditPaymentsByDateRange(long entityId, DateTime startDate, DateTime endDate)
        {
            return DataStore.Current.CustomerCredits
                .Where(c => c.EntityID == entityId && c.BusinessDay.Date >= startDate.Date && c.BusinessDay.Date <= endDate.Date)
                .ToList();
        }

        /// <summary>
        /// Returns the id of the first payment linked to the petty-cash transaction, or null when
        /// there is none.
        /// </summary>
        public static long? GetPaymentIdByPettyCashId(long transactionPettyCashId)
        {
            OnAccountSalePayment payment = DataStore.Current.OnAccountSalePayments.FirstOrDefault(p => p.TransactionPettyCashId == transactionPettyCashId);
            return payment != null ? payment.Id : (long?)null;
        }

        public static List<Customer> GetEntityCustomers(long entityID)
        {
            return DataStore.Current.Customers.Where(c => c.EntityID == entityID).ToList();
        }

        public static List<OffsiteSalesLocationExportData> GetOffsiteLocations(long entityID)
        {
            // Offsite locations are matched by store number, which EntityService resolves from the
            // entity.
            string storeNumber = EntityService.GetStoreNumberByEntityID(entityID);
            return DataStore.Current.OffsiteLocations.Where(l => l.StoreNumber == storeNumber).ToList();
        }
    }
}
