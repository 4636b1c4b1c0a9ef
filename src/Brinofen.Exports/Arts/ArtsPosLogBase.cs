/*
 * Builds an ARTS POSLog document for one entity and business day from stored transaction summaries
 * and their sales items, payments, discounts and speed-of-service rows. GetArtsFinanceForExport
 * wraps GetArtsFinanceForBusinessDay. That method resolves the trading day and loads the entity,
 * currency and poll data into fields, then calls GetFinancialTransaction, which turns each summary
 * into either a retail transaction or a tender-control transaction. Finally it builds the batch
 * header. Per-run state is kept in instance fields: the day, the entity, the clerk carried from
 * one transaction to the next, the current transaction status, the running tender totals and the
 * speed-of-service summaries. The transactions must therefore be built before GetBatchInformation
 * reads the tender totals, and each run overwrites the fields of the previous one. Services are
 * resolved through IoC on first use and then cached.
 */
using Brinofen.BusinessObjects;
using static Brinofen.BusinessObjects.AuditItem;
using static Brinofen.BusinessObjects.AutoNotification;
using Brinofen.BusinessObjects.MxEnums;
using Brinofen.BusinessObjects.Sales;
using Brinofen.Common;
using Brinofen.Common.Domain;
using Brinofen.Core;
using Brinofen.Services;
using Brinofen.Services.Interfaces;
using Brinofen.Services.Interfaces.Reporting.Exports;
using RENVATEC.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Brinofen.BusinessObjects.Reporting.Exports;
using Brinofen.BusinessObjects.Utilities;

namespace Brinofen.Exports.Arts
{
    /// <summary>
    /// Every build step is a virtual member, so a derived export can replace one part of the
    /// document while reusing the rest of the pipeline and its shared fields.
    /// </summary>
    public class ArtsPosLogBase : IArtsPosLog
    {
        /// <summary>
        /// Strips the tokens DeletionBefore, DeletionAfter and every hyphen from a line item void
        /// type, and the remainder becomes the line's Reason; for example "DeletionAfter-WrongItem"
        /// leaves "WrongItem", while "DeletionBefore" alone leaves an empty string and so no
        /// reason.
        /// </summary>
        private readonly Regex LineItemVoidTypePattern = new Regex("(DeletionBefore|DeletionAfter|\\-)");

        private IEntityService _entityService;

        private IMxDayService _mxDayService;

        private IArtsTransactionSummaryService _artsTransactionSummaryService;

        private IArtsTransactionPaymentService _artsTransactionPaymentService;

        private IArtsTransactionDiscountService _artsTransactionDiscountService;

        private IArtsTransactionSalesItemService _artsTransactionSalesItemService;

        private IAccountingService _accountingService;
        
        /// <summary>
        /// Worker ID of the last clerk parsed by GetTransactionWithCommonData, starting at "0". It
        /// is the fallback for tender pickups, discount approvers, speed-of-service operators and
        /// security operators, so a transaction without clerk text reuses the previous
        /// transaction's clerk.
        /// </summary>
        private string _clerkId = "0";

        /// <summary>
        /// Clerk name that is paired with _clerkId and used as the same fallback; it keeps its
        /// value across transactions in the loop.
        /// </summary>
        private string _clerkName = "";

        private IArtsTransactionSOSService _artsTransactionSOSService;

        private IXSLTManagerHighWatermarkService _xSLTManagerHighWatermarkService;

        private Entity _entity;

        private MxDay _businessDay;

        /// <summary>
        /// ID of the accounting system named by _artsAccSystem, or 0 when none is found; it is
        /// passed to the sales item and payment lookups.
        /// </summary>
        private long _accSystemId;

        private const string _artsAccSystem = "Arts Export";

        /// <summary>
        /// Constant passed unchanged as an argument to the sales item and payment lookups.
        /// </summary>
        private const int exportEntityId = 1;

        private CurrencyInfo _currency;

        private PollPos _pollPos;

        /// <summary>
        /// Starts at the trading day's open and is replaced by the earliest transaction date when
        /// transactions exist; it becomes the batch's first timestamp.
        /// </summary>
        private DateTime FirstTransactionTime;

        /// <summary>
        /// Starts at the trading day's close and is replaced by the latest transaction date (retail
        /// or control) when transactions exist; it becomes the batch's last timestamp.
        /// </summary>
        private DateTime LastTransactionTime;

        /// <summary>
        /// Read from configuration each run; when true, the transaction sequence number is the
        /// TransactionSummaryID instead of the POSTransactionID.
        /// </summary>
        private bool _useTransactionSummaryIdAsTransactionSequence;

        /// <summary>
        /// Status of the summary currently being converted; it is set at the top of the loop and
        /// read by the operator, void-link, tender-sign and modifier logic further down.
        /// </summary>
        private ArtsTransactionStatus _transactionStatus;

        /// <summary>
        /// Report group passed when fetching control (drawer pickup) transactions that lie in the
        /// loaded summary ID range.
        /// </summary>
        private const string controlTransactionReportGroup = "DrawerPull";

        /// <summary>
        /// Count and amount per tender type, summed over every retail transaction in the run; it is
        /// recreated at the start of each run and read by GetTenderTotals for the batch summary.
        /// </summary>
        private Dictionary<string, AmountQuantityType> _tenderSummary;

        /// <summary>
        /// Summaries with TransactionCount 0 and TransactionVersion -1, set aside before the
        /// zero-count rows are dropped; GetRetailTransaction searches them for the source of
        /// speed-of-service data.
        /// </summary>
        private List<ArtsTransactionSummary> _sOSTransaction;

        #region Properties

        /// <summary>
        /// Resolves the service from IoC on first access and caches it in the backing field; the
        /// properties that follow use the same pattern.
        /// </summary>
        private IEntityService EntityService
        {
            get
            {
                if (_entityService == null)
                {
                    _entityService = IoC.Resolve<IEntityService>();
                }

                return _entityService;
            }
        }

        private IMxDayService MxDayService
        {
            get
            {
                if (_mxDayService == null)
                {
                    _mxDayService = IoC.Resolve<IMxDayService>();
                }

                return _mxDayService;
            }
        }

        private IArtsTransactionSummaryService ArtsTransactionSummaryService
        {
            get
            {
                if (_artsTransactionSummaryService == null)
                {
                    _artsTransactionSummaryService = IoC.Resolve<IArtsTransactionSummaryService>();
                }

                return _artsTransactionSummaryService;
            }
        }

        private IArtsTransactionPaymentService ArtsTransactionPaymentService
        {
            get
            {
                if (_artsTransactionPaymentService == null)
                {
                    _artsTransactionPaymentService = IoC.Resolve<IArtsTransactionPaymentService>();
                }

                return _artsTransactionPaymentService;
            }
        }

        private IArtsTransactionDiscountService ArtsTransactionDiscountService
        {
            get
            {
                if (_artsTransactionDiscountService == null)
                {
                    _artsTransactionDiscountService = IoC.Resolve<IArtsTransactionDiscountService>();
                }

                return _artsTransactionDiscountService;
            }
        }

        private IArtsTransactionSalesItemService ArtsTransactionSalesItemService
        {
            get
            {
                if (_artsTransactionSalesItemService == null)
                {
                    _artsTransactionSalesItemService = IoC.Resolve<IArtsTransactionSalesItemService>();
                }

                return _artsTransactionSalesItemService;
            }
        }

        private IAccountingService AccountingService
        {
            get
            {
                if (_accountingService == null)
                {
                    _accountingService = IoC.Resolve<IAccountingService>();
                }

                return _accountingService;
            }
        }

        private IArtsTransactionSOSService ArtsTransactionSOSService
        {
            get
            {
                if (_artsTransactionSOSService == null)
                {
                    _artsTransactionSOSService = IoC.Resolve<IArtsTransactionSOSService>();
                }

                return _artsTransactionSOSService;
            }
        }

        private IXSLTManagerHighWatermarkService XSLTManagerHighWatermarkService
        {
            get
            {
                if (_xSLTManagerHighWatermarkService == null)
                {
                    _xSLTManagerHighWatermarkService = IoC.Resolve<IXSLTManagerHighWatermarkService>();
                }

                return _xSLTManagerHighWatermarkService;
            }
        }

        /// <summary>
        /// Line item counter for one retail transaction, reset to 1 in GetRetailTransaction. Sales
        /// lines (unless match-sequence is on), then tenders, taxes and discounts each take the
        /// next value, so two sales, one tender and one tax are numbered 1, 2, 3 and 4.
        /// </summary>
        protected ulong SequenceNumber { get; set; }

        #endregion

        #region ArtsTransactionSummary

        /// <summary>
        /// Runs the full build for the calendar day with no high watermark and no local-time
        /// cut-off, and discards the result; exceptions are not caught here.
        /// </summary>
        public virtual void LoadTransaction(long entityId, DateTime businessDay)
        {
            GetArtsFinanceForBusinessDay(entityId, businessDay, null, null);
        }

        /// <summary>
        /// Any exception from the build is written to the error log and the audit log and turned
        /// into a null result, so callers receive null both for a failure and for a day with no
        /// transactions.
        /// </summary>
        public virtual POSLogType GetArtsFinanceForExport(long entityId, DateTime businessDay, long? XSLTManagerId, DateTime? entityLocalTime)
        {
            POSLogType posFinance;

            try
            {
                posFinance = GetArtsFinanceForBusinessDay(entityId, businessDay, XSLTManagerId, entityLocalTime);
            }
            catch (Exception ex)
            {
                MxLogger.LogError(MxLogger.LogCategory.Database, MxLogger.EventId.DatabaseError, MxLogger.ErrorCategory.Export,
                    "ARTS Export Error", null, string.Format("Exception occurred processing transactions. Entity ({0}) , Businessday ({1}),Exception: {2}", entityId, businessDay, ex.Message.ToString()));

                LogAudit(string.Format("Exception occurred during ARTS export processing. Entity ({0}) , Businessday ({1}),Exception: {2}", entityId, businessDay, ex.Message.ToString()));

                posFinance = null;
            }
            
            return posFinance;
        }

        /// <summary>
        /// Loads the per-entity settings and the trading day, derives the export window, fills the
        /// run fields, builds the transactions and then the batch. The batch must come after the
        /// transactions because it reads the tender totals they accumulate.
        /// </summary>
        protected virtual POSLogType GetArtsFinanceForBusinessDay(long entityId, DateTime businessDay, long? XSLTManagerId, DateTime? entityLocalTime)
        {
            // Must be read before any sale item is built, because GetRetailTransactionSaleItem
            // checks this flag to decide whether to attach item-level tax.
            _exportItemLevelTax = ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsPosLogItemLevelTax, entityId);
            _useTransactionSummaryIdAsTransactionSequence = ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsTransactionSequenceNumber, entityId);
            var posFinance = new POSLogType();

            // Get the trading day
            _businessDay = MxDayService.MxDayByCalendarDay(entityId, businessDay);

            // With no trading day, or one that is not valid, an empty POSLogType with no
            // transactions or batch is returned; this result is non-null, unlike the null returned
            // when a valid day has no transactions.
            if (_businessDay == null || !_businessDay.IsValid())
            {
                return posFinance;
            }

            var businessDayOpen = _businessDay.DayOpen;
            var businessDayClose = _businessDay.DayClose;
            // A supplied local time replaces the day close, so the window ends at that moment
            // instead of at the recorded close.
            if (entityLocalTime.HasValue)
            {
                businessDayClose = entityLocalTime.Value;
            }

            // The offset is read with 0 as the entity argument and moves both ends of the window
            // earlier; with an offset of 30, an open at 06:00 becomes 05:30. The shifted close
            // feeds the high-watermark query, and both shifted ends feed the batch ID and the
            // failure message.
            var minutesOffset = ConfigurationService.GetConfigurationInteger(ConfigurationEnum.ArtsPosLogMinutesOffset, 0);

            businessDayOpen = businessDayOpen.AddMinutes(-1 * minutesOffset);
            businessDayClose = businessDayClose.AddMinutes(-1 * minutesOffset);

            // Unshifted open and close serve as the batch timestamps if no transaction replaces
            // them.
            FirstTransactionTime = _businessDay.DayOpen;
            LastTransactionTime = _businessDay.DayClose;

            _entity = EntityService.GetEntityByEntityID(entityId, true);
            _currency = CurrencyService.GetByEntity(entityId);
            _pollPos = PollPOSService.GetPollPOSByEntityID(entityId);
            _tenderSummary = new Dictionary<string, AmountQuantityType>();
            var accSystem = AccountingService.GetAccSystemBySystem(_artsAccSystem);
            // Falls back to 0 when no accounting system with that name exists.
            _accSystemId = accSystem != null ? accSystem.AccSystemID : 0;

            var completeTransactions = new List<POSLogTransaction>();

            decimal totalTransactionAmount;
            int totalTransactionCount;


            var financialTransactions =
                GetFinancialTransaction(entityId, businessDay, businessDayOpen, businessDayClose, out totalTransactionAmount, out totalTransactionCount, XSLTManagerId);

            completeTransactions.AddRange(financialTransactions);

            posFinance.Transaction = completeTransactions.ToArray();
            // The batch is built even when the transaction list is empty, but it is only returned
            // when at least one transaction exists.
            posFinance.Batch = GetBatchInformation(entityId, businessDayOpen, businessDayClose, totalTransactionCount, totalTransactionAmount);

            return financialTransactions.Count == 0 ? null : posFinance;
        }

        /// <summary>
        /// Loads the summaries, splits off the speed-of-service rows and zero-count rows, and sums
        /// the batch totals. It then optionally appends drawer control rows and converts every
        /// remaining row into a POSLogTransaction. On failure it audits, moves the high watermark
        /// back and rethrows.
        /// </summary>
        protected virtual List<POSLogTransaction> GetFinancialTransaction(long entityId, DateTime businessDay, DateTime tradingDayOpen, DateTime tradingDayClose, out decimal totalTransactionAmount, out int totalTransactionCount, long? XSLTManagerId)
        {
            var transactions = new List<POSLogTransaction>();
            _sOSTransaction = new List<ArtsTransactionSummary>();
            totalTransactionAmount = 0;
            totalTransactionCount = 0;

            ArtsTransactionSummaryList transactionSummaryList;
            // With a manager ID, the summaries come from the high-watermark query up to the
            // (shifted) trading-day close; otherwise every summary for the business day is loaded.
            if (XSLTManagerId != null)
            {
                transactionSummaryList = ArtsTransactionSummaryService.GetTransactionSummaryByHighwatermark(entityId, tradingDayClose, XSLTManagerId.Value);
            }
            else
            {
                transactionSummaryList = ArtsTransactionSummaryService.GetTransactionSummaryByEntityAndDates(entityId, businessDay);
            }

            if (transactionSummaryList != null && transactionSummaryList.Count > 0)
            {
                
                // Minimum and maximum IDs are taken before any rows are removed, so the
                // control-transaction range and the failure rollback cover the whole loaded set.
                var minTransaction = transactionSummaryList.Min(i => i.TransactionSummaryID);

                var maxTransaction = transactionSummaryList.Max(i => i.TransactionSummaryID);

                try
                {
                    // Version -1 zero-count rows are kept for speed-of-service lookup first. After
                    // that, all zero-count rows, whatever their version, are removed, so they are
                    // neither exported nor counted.
                    _sOSTransaction = transactionSummaryList.FindAll(i => i.TransactionCount == 0 && i.TransactionVersion == -1).ToList();
                    transactionSummaryList.RemoveAll(i => i.TransactionCount == 0);

                    // Totals are taken before the control rows are appended, so the batch amount
                    // and count cover retail summaries only; for example, three summaries of 10,
                    // 20 and -5 give an amount of 25 and a count of 3.
                    totalTransactionAmount = transactionSummaryList.Sum(x => x.Sales_Incl_GST_EXCL);
                    totalTransactionCount = transactionSummaryList.Count();

                    if (ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportControlTransaction))
                    {
                        // Add tender in and tender out to the items to process.
                        transactionSummaryList.AddRange(ArtsTransactionSummaryService.GetControlInfoTransactionByTransactionRange(entityId, controlTransactionReportGroup,
                                                        minTransaction, maxTransaction));
                    }

                    // Removing the zero-count rows can empty the list. In that case no
                    // transactions are returned, and the batch keeps the day's open and close as
                    // its timestamps.
                    if (transactionSummaryList == null || transactionSummaryList.Count == 0)
                    {
                        return transactions;
                    }

                    // Earliest and latest TransactionDate over the retail and control rows
                    // together.
                    FirstTransactionTime =
                        transactionSummaryList.OrderBy(x => x.TransactionDate).First().TransactionDate;
                    LastTransactionTime =
                        transactionSummaryList.OrderBy(x => x.TransactionDate).Last().TransactionDate;

                    foreach (var transactionSummary in transactionSummaryList)
                    {
                        // The status must be set before GetTransactionWithCommonData, which uses
                        // it to choose the void operator, and before the retail or tender build,
                        // which reads it too.
                        _transactionStatus = GetTransactionStatus(transactionSummary);

                        var transaction = GetTransactionWithCommonData(transactionSummary);

                        // An empty ControlTransaction marks a sale, which becomes a retail
                        // transaction; any other value marks a drawer control row, which becomes a
                        // tender pickup.
                        if (string.IsNullOrEmpty(transactionSummary.ControlTransaction))
                        {
                            var retailTransaction = GetRetailTransaction(transactionSummary);
                            transaction.Items3 = new object[] { retailTransaction };
                        }
                        else
                        {
                            // Create tendering activity
                            var tenderingControlTransaction = GetTenderControlTransaction(transactionSummary);
                            transaction.Items3 = new object[] { tenderingControlTransaction };
                        }

                        transaction.MinorVersion = transactionSummary.TransactionVersion.ToString();

                        transactions.Add(transaction);
                    }
                }
                catch (Exception ex)
                {
                    // On any conversion error the message is audited. For high-watermark runs, the
                    // watermark is then set to one below the lowest loaded ID (a minimum of 1200
                    // gives 1199) and a notification is sent. Either way the exception is
                    // rethrown.
                    var message = string.Format("Fail to process the transaction.EntityId ({0}), TradingOpen ({1}), TradingClose ({2}), MaxTransaction ({3}) , MinTransaction ({4}), Exception ({5})",
                        entityId, tradingDayOpen, tradingDayClose, maxTransaction, minTransaction, ex.Message);
                    LogAudit(message);
                    if (XSLTManagerId != null)
                    {
                        XSLTManagerHighWatermarkService.UpdateHighWatermark(entityId, XSLTManagerId.Value, minTransaction - 1);
                        AutoNotificationService.SendAutoNotificationByNoticeTypeAndTask(AutoNotificationType.SimpleNotification, (int)XSLTManagerId.Value, "ARTS Export failed.", message, MxProfile.CurrentOrSystemUser.UserID, entityId);
                    }
                    // The rethrow lets GetArtsFinanceForExport log the failure again and return
                    // null.
                    throw;
                }

            }

            return transactions;
        }

        /// <summary>
        /// Builds a tender pickup for a drawer control row. The operator is read from OtherInfo2 as
        /// "id,name" once all spaces are removed, with fallback to the last parsed clerk.
        /// </summary>
        protected virtual POSLogTenderControlTransaction GetTenderControlTransaction(ArtsTransactionSummary transactionSummary)
        {
            var transaction = new POSLogTenderControlTransaction();
            string clerkid = string.Empty;
            string clerkname = string.Empty;
            if (!string.IsNullOrEmpty(transactionSummary.OtherInfo2))
            {
                // All spaces are removed before the split, so "7, Shift Lead" gives the ID "7" and
                // the name "ShiftLead". Text with no comma leaves both values empty, and the
                // fallbacks are used.
                var informations = Regex.Split(transactionSummary.OtherInfo2.Replace(" ", ""), ",");
                if (informations != null && informations.Length > 1)
                {
                    clerkid = informations[0];
                    clerkname = informations[1];
                }
            }

            transaction.OperatorID = new OperatorCommonData()
            {
                OperatorName = string.IsNullOrEmpty(clerkname) ? _clerkName : clerkname,
                OperatorType = ArtsOperatorTypes.Checker.ToString(),
                WorkerID = string.IsNullOrEmpty(clerkid) ? _clerkId : clerkid
            };

            // One pickup line carries the absolute row amount, with the control transaction text
            // as its reason code.
            transaction.Items = new object[]{
                new POSLogTCTenderPickup{
                    Totals = new POSLogTotals[]{
                        new POSLogTotals{                           
                            Amount = new AmountCommonData{ Value = GetAbsoluteValue(transactionSummary.Sales_Incl_GST_EXCL)}}
                    },
                    ReasonCode = transactionSummary.ControlTransaction
                }
            };

            // This array must stay parallel to Items, because each entry names the XML choice
            // element used for the matching item.
            transaction.ItemsElementName = new[] { ItemsChoiceType4.TenderPickup };

            return transaction;
        }

        protected virtual POSLogControlTransaction GetControlTransaction(ArtsTransactionSummary transactionSummary)
        {
            return new POSLogControlTransaction();
        }


        /// <summary>
        /// Assembles one retail transaction in a fixed order: optional speed-of-service extension,
        /// void link, sales and combo lines, then tenders, taxes and transaction-level discounts,
        /// each with the next sequence number. Totals come last, in one of two layouts depending on
        /// configuration.
        /// </summary>
        protected virtual POSLogRetailTransaction GetRetailTransaction(ArtsTransactionSummary transactionSummary)
        {
            // An empty document has no DocumentElement, so when no speed-of-service data is found,
            // the Foodservice Any array holds a single null entry.
            var speedOfServiceXmlDocument = new XmlDocument();

            // Odd versions count as original and are never given speed-of-service data; even
            // versions, including a missing version treated as 0, are looked up. Version 2 is
            // looked up, version 3 is not.
            var isOriginalType = transactionSummary.TransactionVersion.GetValueOrDefault() % 2 != 0;

            if (ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportSOS) && !isOriginalType && _sOSTransaction.Count > 0)
            {
                // The speed-of-service source is the set-aside summary with the same entity, POS
                // transaction ID and business day.
                var originalTransaction = _sOSTransaction.Find(i => i.EntityID == transactionSummary.EntityID && i.POSTransactionID == transactionSummary.POSTransactionID && i.BusinessDay == transactionSummary.BusinessDay);
                
                if (originalTransaction != null)
                {
                    speedOfServiceXmlDocument = GetSpeedOfService(originalTransaction.TransactionSummaryID);
                }
            }

            var retailTransaction = new POSLogRetailTransaction();
            retailTransaction.Foodservice = new RetailTransactionFoodservice
                                                {
                                                    DestinationType = GetDeliveryType(transactionSummary.InOutDel),
                                                    Any = new[] { speedOfServiceXmlDocument.DocumentElement}
                                                };
            retailTransaction.TransactionStatus = _transactionStatus.ToString();
            // Only Voided transactions get a link; it points to ParentPOSTransactionId, or to 0
            // when that is missing.
            if (_transactionStatus == ArtsTransactionStatus.Voided)
            {
                // As per the ARTS specification, the transaction link is to be populated only when voiding a transaction.
                retailTransaction.TransactionLink = new POSLogTransactionLink
                {
                    SequenceNumber = (ulong)(transactionSummary.ParentPOSTransactionId ?? 0)
                };
            }

            var lineItems = new List<RetailTransactionLineItem>();
            // The line numbering restarts for every retail transaction.
            SequenceNumber = 1;
            // Sales information.

            var transactionSalesItemList = ArtsTransactionSalesItemService.GetPosSalesItemByEntityIDTransactionSummaryID(transactionSummary.TransactionSummaryID, transactionSummary.EntityID, transactionSummary.TransactionDate, exportEntityId, _accSystemId);

            TransactionDiscountList transactionDiscountList;

            // The same per-entity setting also switches GetTender to its control-info payment
            // source.
            if (ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportControlInfoDiscounts, transactionSummary.EntityID))
            {
                transactionDiscountList = ArtsTransactionDiscountService.GetArtsTransactionDiscountByTransactionControlInfo(transactionSummary.TransactionSummaryID);
            }
            else
            {
                transactionDiscountList = ArtsTransactionDiscountService.GetArtsTransactionDiscountByTransactionSummaryId(transactionSummary.TransactionSummaryID);
            }

         
            // Top-level lines are items with no parent or with ChildID equal to ParentID, in ID
            // order. Combo children are items with a ChildID that differs from their ParentID,
            // where ParentID is the top-level item's ID.
            var salesItemList = transactionSalesItemList.Where(i => i.ParentID == null || i.ChildID == i.ParentID).OrderBy(i => i.TransactionSalesItemID);

            if (salesItemList != null && salesItemList.Count() > 0)
            {
                List<long> salesItemIDs = new List<long>();

                foreach (var salesItem in salesItemList)
                {
                    // The ID list stops a sales item ID that appears in more than one row from
                    // producing a second line; an ID is only recorded once its line is created.
                    if (!salesItemIDs.Contains(salesItem.TransactionSalesItemID))
                    {
                        var comboItemList = transactionSalesItemList.Where(i => i.ChildID != null && i.ChildID != i.ParentID && i.ParentID == salesItem.TransactionSalesItemID).ToList();

                        var lineItem = GetSales(salesItem, transactionDiscountList, comboItemList);

                        if (lineItem != null)
                        {
                            lineItems.Add(lineItem);
                            salesItemIDs.Add(salesItem.TransactionSalesItemID);
                        }
                    }
                }
            }

            // Each tender gets its own line item and is also added to the run-wide tender summary
            // used by the batch.
            var tenderList = GetTender(transactionSummary.TransactionSummaryID, transactionSummary.EntityID, transactionSummary.TransactionDate);

            if (tenderList.Count > 0)
            {
                foreach (var tender in tenderList)
                {
                    var lineItem = new RetailTransactionLineItem { SequenceNumber = SequenceNumber++ };

                    var retailTransactionTenders = new List<RetailTransactionTender> { tender };
                    lineItem.Items = retailTransactionTenders.ToArray();
                    lineItems.Add(lineItem);
                    // The first tender of a type seeds a count of 1 and its amount; later tenders
                    // add one to the count and add their amount. GetTender has already made each
                    // amount non-negative, so two cash tenders of 10 and 5 give a count of 2 and
                    // an amount of 15.
                    if (_tenderSummary.ContainsKey(tender.TenderType))
                    {
                        _tenderSummary[tender.TenderType].Quantity.Value += decimal.One;
                        _tenderSummary[tender.TenderType].Amount.Value += tender.Amount.Value;
                    }
                    else
                    {
                        _tenderSummary.Add(tender.TenderType, new AmountQuantityType { Quantity = new QuantityCommonData { Value = decimal.One }, Amount = new AmountCommonData { Value = GetAbsoluteValue(tender.Amount.Value) } });
                    }
                }
            }
            // Either one tax line per rate group of the sales items, or one line carrying the
            // summary's GST.
            var taxList = GetTax(transactionSummary.GSTAmount, transactionSalesItemList);
            if (taxList.Count > 0)
            {
                foreach (var tax in taxList)
                {
                    var lineItem = new RetailTransactionLineItem { SequenceNumber = SequenceNumber++ };

                    var retailTransactionTaxes = new List<RetailTransactionTax> { tax };
                    lineItem.Items = retailTransactionTaxes.ToArray();
                    lineItems.Add(lineItem);

                }
            }
            // Sums every discount row, item-level and transaction-level, for use in the gross
            // total below; only transaction-level rows become discount line items.
            var discountValue = decimal.Zero;

            if (transactionDiscountList != null && transactionDiscountList.Count > 0)
            {
                var discountList = GetDiscount(transactionDiscountList, transactionSummary.TransactionSummaryID);
                if (discountList.Count > 0)
                {
                    foreach (var discount in discountList)
                    {
                        var lineItem = new RetailTransactionLineItem { SequenceNumber = SequenceNumber++ };

                        var retailTransactionDiscounts = new List<RetailTransactionDiscount> { discount };
                        lineItem.Items = retailTransactionDiscounts.ToArray();
                        lineItems.Add(lineItem);
                    }
                }
                discountValue = transactionDiscountList.Sum(x => x.Amount);
            }


            retailTransaction.LineItem = lineItems.ToArray();

            // With this setting, gross is net plus discounts, and grand is net plus GST; net 10,
            // discounts 2 and GST 1 give gross 12, net 10, tax 1 and grand 11, plus non-sales (0
            // when missing). Without it, only gross (Sales_Incl_GST_EXCL), net and tax are
            // written.
            if (ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportControlInfoTransCol))
            {
                retailTransaction.Total = new[]
                {
                new RetailTransactionTotal {TotalType = ArtsTotalTypeCode.TransactionGrossAmount.ToString(), Value = Math.Round(transactionSummary.Sales_Excl_GST_EXCL + discountValue, 2)},
                new RetailTransactionTotal {TotalType = ArtsTotalTypeCode.TransactionNetAmount.ToString(), Value = Math.Round(transactionSummary.Sales_Excl_GST_EXCL, 2)},
                new RetailTransactionTotal {TotalType = ArtsTotalTypeCode.TransactionTaxAmount.ToString(), Value = Math.Round(transactionSummary.GSTAmount, 2)},
                new RetailTransactionTotal {TotalType = ArtsTotalTypeCode.TransactionGrandAmount.ToString(), Value = Math.Round(transactionSummary.Sales_Excl_GST_EXCL + transactionSummary.GSTAmount, 2)},
                new RetailTransactionTotal {TotalType = ArtsTotalTypeCode.TransactionNonSalesAmount.ToString(), Value = Math.Round(transactionSummary.NonSales??0, 2)}
            };
            }
            else
            {
                retailTransaction.Total = new[]
                {
                new RetailTransactionTotal {TotalType = ArtsTotalTypeCode.TransactionGrossAmount.ToString(), Value = Math.Round(transactionSummary.Sales_Incl_GST_EXCL , 2)},
                new RetailTransactionTotal {TotalType = ArtsTotalTypeCode.TransactionNetAmount.ToString(), Value = Math.Round(transactionSummary.Sales_Excl_GST_EXCL, 2)},
                new RetailTransactionTotal {TotalType = ArtsTotalTypeCode.TransactionTaxAmount.ToString(), Value = Math.Round(transactionSummary.GSTAmount, 2)}
            };
            }

            // The absolute value means a summary with a count of -1 is written as "1".
            retailTransaction.TransactionCount = Math.Abs(transactionSummary.TransactionCount).ToString();
            return retailTransaction;
        }


        /// <summary>
        /// Wraps one sales item in a line item. The void reason is whatever the void type leaves
        /// after the pattern strip, and the cancel flag is set whenever LineItemStatus has any
        /// text.
        /// </summary>
        protected virtual RetailTransactionLineItem GetSales(ArtsPosSalesItem transactionSalesItem, TransactionDiscountList discountList, List<ArtsPosSalesItem> comboItemList)
        {
            string voidReason = null;
            // A null or empty void type, or one holding only stripped tokens, leaves the Reason
            // null.
            if (!string.IsNullOrEmpty(transactionSalesItem.LineItemVoidType))
            {
                var reason = LineItemVoidTypePattern.Replace(transactionSalesItem.LineItemVoidType, "");
                
                if (!string.IsNullOrEmpty(reason))
                {
                    voidReason = reason;
                }  
            }

            // When the match-sequence setting (read with entity 0) is on, the line uses
            // TransactionSalesItemID as its number and the shared counter does not advance;
            // otherwise the line takes the next counter value.
            return new RetailTransactionLineItem
                       {
                           SequenceNumber = ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportMatchSequence, 0) ? (ulong)transactionSalesItem.TransactionSalesItemID : SequenceNumber++,
                           CancelFlag = !String.IsNullOrEmpty(transactionSalesItem.LineItemStatus),
                           Items = new object[] { CreateRetailTransactionSale(transactionSalesItem, discountList, comboItemList) }.ToArray(),
                           Reason = voidReason
                       };
        }
        /// <summary>
        /// Builds the sale and, if the item has combo children, attaches them as a single kit.
        /// </summary>
        protected virtual RetailTransactionSale CreateRetailTransactionSale(ArtsPosSalesItem salesItem, TransactionDiscountList discountList, List<ArtsPosSalesItem> comboItemList)
        {
            var saleItem = GetRetailTransactionSaleItem(salesItem, discountList);

            if (comboItemList != null && comboItemList.Count > 0)
            {
                saleItem.Combo = GetComboItems(comboItemList, discountList).ToArray();
            }
            return saleItem;
        }

    /// <summary>
    /// Maps one sales item to an ARTS sale. The fields covered are identities, prices, quantity,
    /// cost, status, not-on-file flag, modifier link, optional item tax and the item's discounts as
    /// price modifiers. Combo members are built through this method too.
    /// </summary>
    protected virtual RetailTransactionSale GetRetailTransactionSaleItem(ArtsPosSalesItem salesItem, TransactionDiscountList discountList)
    {
            // Three identities are written: the POS item ID and an item ID both from SalesItemID,
            // and a SKU from ItemCode.
            var item = new RetailTransactionSale
            {
                Items = new List<object>
                {
                    new RetailTransactionPOSIdentity
                    {
                        POSItemID = salesItem.SalesItemID.ToString()
                    },
                    new ItemIDCommonData
                    {
                        Name = salesItem.Description,
                        Value =salesItem.SalesItemID.ToString(),
                        Type = EnumUtils<ArtsItemIDTypeCode>.GetDescription(ArtsItemIDTypeCode.ItemID)
                    },
                    new ItemIDCommonData()
                    {
                        Name = salesItem.Description,
                        Value =salesItem.ItemCode,
                        Type = EnumUtils<ArtsItemIDTypeCode>.GetDescription(ArtsItemIDTypeCode.SKU)
                    }
                }.ToArray(),
                Description = salesItem.Description
            };

            // Only discounts tied to this sales item and its summary count here; transaction-level
            // discounts have no sales item ID and so never match.
            decimal extendedDiscount = 0;
            if (discountList != null && discountList.Count > 0)
            {
                extendedDiscount =
                    discountList.Where(
                        i => (i.TransactionSalesItemID == salesItem.TransactionSalesItemID) && i.TransactionSummaryID == salesItem.SystemTransactionID)
                        .Sum(i => i.Amount);
            }



            var quantitySales = salesItem.Sales_Incl_GST;

            // The discount is added back to recover the regular price before it is divided by
            // quantity, so sales of 9, a discount of 1 and a quantity of 2 give 5.00. A quantity
            // of 0 skips the division and uses the whole amount.
            var regularSalesUnitPrice = salesItem.Quantity == 0
                                      ? (salesItem.Sales_Incl_GST + extendedDiscount)
                                      : (salesItem.Sales_Incl_GST + extendedDiscount) / (decimal)salesItem.Quantity;

            // Prices and amounts are written as absolute values. The sign of a negative line is
            // kept only as the Subtract action, so -4.50 becomes 4.50 with Subtract.
            item.RegularSalesUnitPrice = new UnitPriceCommonData() { Value = GetAbsoluteValue(Math.Round(regularSalesUnitPrice,2)) };
            item.ExtendedAmount = new ExtendedAmountType() { Value = GetAbsoluteValue(Math.Round(quantitySales, 2)) };
			if (quantitySales < decimal.Zero)
			{
				item.ExtendedAmount.Action = "Subtract";
			}
            // Quantity is only rounded and keeps its sign, unlike the amounts.
            item.Quantity = new QuantityCommonData() { Value = (decimal)Math.Round(salesItem.Quantity, 2) };
            item.UnitCostPrice = new UnitPriceCommonData() { Value = GetAbsoluteValue(salesItem.ExtendedSalesUnitCost) };
            // DeletionBefore maps to Cancel and DeletionAfter maps to Void; any other status text
            // leaves OrderItemStatus unset, though the line is still flagged as cancelled in
            // GetSales.
            if (!String.IsNullOrEmpty(salesItem.LineItemStatus))
            {
                if (salesItem.LineItemStatus.Contains("DeletionBefore"))
                {
                    item.OrderItemStatus = "Cancel";
                }
                else if (salesItem.LineItemStatus.Contains("DeletionAfter"))
                {
                    item.OrderItemStatus = "Void";
                }
            }

            // Only the exact item code "Undefined" sets the not-on-file flag.
            item.ItemNotOnFileFlag = salesItem.ItemCode == "Undefined" ? true : false;

            // Modification
            if (salesItem.ModifierParentID != null && salesItem.ModifierId != null && salesItem.ModifierParentID != salesItem.ModifierId)
            {
                var action = string.Empty;
                if ((_transactionStatus == ArtsTransactionStatus.PostVoided && salesItem.Quantity > 0) || salesItem.Quantity < 0)
                {
                    action = ArtsModificationActionTypes.IsRemovedFrom.ToString();
                }
                else
                {
                    action = ArtsModificationActionTypes.AddsTo.ToString();
                }
                item.Modification = new[] { new RetailTransactionModification { Action = action } };
                item.ItemLink = new[] { (ulong)salesItem.ModifierParentID.Value };
            }

            // Record the tax Information
            if (_exportItemLevelTax)
            {
                var taxType = ArtsEnums.MapToArtsTaxType(ConfigurationService.GetConfigurationString(ConfigurationEnum.ArtsPosLogTax));

                item.Tax = new[] {new ItemTaxType
                                          {
                                              TaxType = taxType.ToString(), 
                                              Reason = salesItem.TaxDescription,
                                              Percent = (decimal)salesItem.TaxRate,
                                              PercentSpecified = salesItem.TaxRate != 0,
                                              Amount = new AmountCommonData {Value = GetAbsoluteValue(Math.Round(salesItem.Sales_Incl_GST - salesItem.Sales_Excl_GST, 2))}
                                          }
                };
            }

            // Each of the item's discounts becomes a price modifier with the Subtract action, the
            // raw discount amount and the regular unit price as the previous price. The approver
            // is the authoriser, or the last parsed clerk when there is none.
            if (discountList != null && discountList.Count > 0)
            {

                var itemDiscountList =
                    discountList.Where(
                        i => (i.TransactionSalesItemID == salesItem.TransactionSalesItemID) && i.TransactionSummaryID == salesItem.SystemTransactionID);

                if (itemDiscountList != null && itemDiscountList.Count() > 0)
                {
                    // Modifier numbering starts at 1 for each item unless match-sequence uses
                    // TransactionDiscountID.
                    var index = 1UL;
                    var priceModifierTypeList = new List<RetailPriceModifierType>();
                    foreach (var discount in itemDiscountList)
                    {
                        priceModifierTypeList.Add(new RetailPriceModifierType
                        {
                            SequenceNumber =
                                ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportMatchSequence, 0) ? (ulong)discount.TransactionDiscountID : index++,
                            Item = new RetailPriceModifierTypeAmount { Action = "Subtract", Value = discount.Amount },
                            ReasonCode = discount.Description,
                            PreviousPrice = new UnitPriceCommonData { Value = Math.Round(regularSalesUnitPrice, 2) },
                            OperatorBypassApproval = new[]
                                                      {
                                                          new RetailTransactionApproval
                                                          {
                                                              ApproverID = new OperatorCommonData
                                                              {
                                                                  OperatorName =string.IsNullOrEmpty(discount.AuthoriserName)? _clerkName : discount.AuthoriserName, 
                                                                  OperatorType = ArtsOperatorTypes.Checker.ToString(),
                                                                  WorkerID = discount.AuthoriserID == null ? _clerkId : discount.AuthoriserID.ToString()
                                                              }
                                                          }
                                                      }
                        });
                    }

                    item.RetailPriceModifier = priceModifierTypeList.ToArray();
                    // The extended discount total is only set when the item has at least one
                    // matching discount.
                    item.ExtendedDiscountAmount = new AmountCommonData { Value = extendedDiscount };
                }
            }

            return item;
        }

        /// <summary>
        /// All combo children of one parent go into a single kit, whose members are built by
        /// CreateRetailTransactionKitMember.
        /// </summary>
        protected virtual List<RetailTransactionKit> GetComboItems(List<ArtsPosSalesItem> comboItemList, TransactionDiscountList discountList)
        {
            return new List<RetailTransactionKit>
                       {
                           new RetailTransactionKit
                               {
                                   Member =CreateRetailTransactionKitMember(comboItemList, discountList).ToArray()
                               }
                       };
        }

        /// <summary>
        /// Member numbers start at 1 in every kit, or use TransactionSalesItemID when
        /// match-sequence is on. Each member is a full sale built with the same discount list, so
        /// discounts keyed to a child's ID appear on that member.
        /// </summary>
        protected virtual List<RetailTransactionKitMember> CreateRetailTransactionKitMember(List<ArtsPosSalesItem> comboItemList, TransactionDiscountList discountList)
        {
            ulong seqNum = 1;
            var members = new List<RetailTransactionKitMember>();


            foreach (var comboItem in comboItemList)
            {
                members.Add(new RetailTransactionKitMember
                {
                    SequenceNumber = ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportMatchSequence, 0) ? (ulong)comboItem.TransactionSalesItemID : seqNum++,
                    SequenceNumberSpecified = true,
                    Item = GetRetailTransactionSaleItem(comboItem, discountList)
                });
            }

            return members;
        }

        /// <summary>
        /// Reads the payments and reverses their sign for voided and post-voided transactions. Each
        /// payment becomes a tender, and a payment may absorb the following row as change or
        /// cashback, in which case that row is not emitted on its own.
        /// </summary>
        protected virtual List<RetailTransactionTender> GetTender(long transactionSummaryId, long entityId, DateTime transactionDate)
        {
            var exportByControlInfo = false;
            TransactionPaymentList transactionTenderList;
            List<TransactionPayment> transactionList = new List<TransactionPayment>();
            // The control-info source is chosen by the same setting as for discounts, and it also
            // suppresses the credit/debit sub-tender type below.
            if (ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportControlInfoDiscounts, entityId))
            {
                exportByControlInfo = true;
                transactionTenderList = ArtsTransactionPaymentService.GetArtsTransactionPaymentByTransactionControlInfo(transactionSummaryId);
            }
            else
            {
                transactionTenderList = ArtsTransactionPaymentService.GetArtsTransactionPaymentByTransactionSummaryId(transactionSummaryId, exportEntityId, _accSystemId);
            }

            var tenderList = new List<RetailTransactionTender>();

            if (transactionTenderList.Count > 0)
            {
                // For voids, each amount is negated before pairing, so a payment of 20 followed by
                // change of -5 becomes -20 and 5, and no longer passes the change test below.
                if (_transactionStatus == ArtsTransactionStatus.Voided || _transactionStatus == ArtsTransactionStatus.PostVoided)
                {
                    transactionList = transactionTenderList.Select(c =>
                    {
                        c.Amount = c.Amount * -1;
                        return c;
                    }).ToList();
                }
                else
                {
                    transactionList = transactionTenderList;
                }
            }

            for (int i = 0; i < transactionList.Count; i++)
            {
                var transactionPayment = transactionList[i];
                // A payment code that is not an ArtsTenderTypeCode member is exported as Cash. The
                // amount is written as an absolute value, and the payment description becomes the
                // reason code.
                var tender = new RetailTransactionTender
                {
                    TenderID = transactionPayment.PaymentTypeID.ToString(),
                    TenderType =
                        !Enum.IsDefined(typeof(ArtsTenderTypeCode), transactionPayment.Code) ? ArtsTenderTypeCode.Cash.ToString() :
                        transactionPayment.Code,
                    Amount = new AmountCommonData { Value = GetAbsoluteValue(transactionPayment.Amount) },
                    ReasonCode = transactionPayment.Description
                };
                // For credit/debit payments outside the control-info source, the description
                // becomes the sub-tender type when it names an ArtsSubTenderTypeCode member;
                // otherwise the enum's fallback member is used.
                if (transactionPayment.Code == ArtsTenderTypeCode.CreditDebit.ToString() && !exportByControlInfo)
                {
                    tender.SubTenderType =
                        !Enum.IsDefined(typeof(ArtsSubTenderTypeCode), transactionPayment.Description) ? ArtsSubTenderTypeCode.Visa.ToString() :
                        transactionPayment.Description;
                }
                // Only a row with a following row can pair. A match is decided either by
                // description alone or by payment type and code, depending on configuration.
                if (i < transactionList.Count - 1)
                {
                    var nextTransaction = transactionList[i + 1];

                    bool tenderMatched = false;
                    if (ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsPosLogUsePaymentDescriptionOnly))
                    {
                        tenderMatched = transactionPayment.Description == nextTransaction.Description;

                    }
                    else
                    {
                        tenderMatched = (transactionPayment.PaymentTypeID == nextTransaction.PaymentTypeID && transactionPayment.Code == nextTransaction.Code);

                    }

                    // A positive payment followed by a matching negative row is treated as tender
                    // plus change: 50 then -12.50 gives 37.50 applied to the bill and 12.50
                    // change. The next row is then skipped by the extra increment.
                    if (tenderMatched && transactionPayment.Amount > decimal.Zero && nextTransaction.Amount < decimal.Zero)
                    {
                        tender.AmountAppliedToBill = new AmountCommonData() { Value = GetAbsoluteValue(transactionPayment.Amount + nextTransaction.Amount) };
                        tender.TenderChange = new[]
                                                  {
                                                      new RetailTransactionTenderChange 
                                                            {
                                                                TenderType = tender.TenderType,
                                                                Amount = new AmountCommonData {Value = -nextTransaction.Amount}
                                                            }
                                                  };
                        i++;
                    }
                    else if (ConfigurationService.GetConfigurationString(ConfigurationEnum.ArtsPosLogCashbackCode) == nextTransaction.Code && nextTransaction.Amount > decimal.Zero)
                    {
                        tender.Cashback = new AmountCommonData { Value = nextTransaction.Amount };
                        i++;
                    }
                }
                tenderList.Add(tender);
            }

            return tenderList;
        }

        /// <summary>
        /// Turns the tender summary collected during GetRetailTransaction into batch tender totals,
        /// one per tender type, so it yields nothing if called before any retail transaction is
        /// built.
        /// </summary>
        protected virtual List<POSLogTenderTotals> GetTenderTotals(long entityId, DateTime businessDay)
        {
            var tenderTotals = new List<POSLogTenderTotals>();
            foreach (var tender in _tenderSummary)
            {
                tenderTotals.Add(new POSLogTenderTotals
                {
                    TenderType = tender.Key,
                    PayIn = new AmountQuantityType
                    {
                        Amount = new AmountCommonData { Value = GetAbsoluteValue(tender.Value.Amount.Value) },
                        Quantity = new QuantityCommonData { Value = tender.Value.Quantity.Value }
                    }
                });
            }
            return tenderTotals;
        }

        /// <summary>
        /// Groups the sales items with a non-zero tax rate by description and rate. Each group's
        /// tax is the absolute difference between its summed GST-inclusive and GST-exclusive sales.
        /// </summary>
        protected virtual List<RetailTransactionTax> GetTax(decimal taxAmount, ArtsPosSalesItemList transactionSalesItemList)
        {
            var tax = new List<RetailTransactionTax>();

            // Two 10% items with inclusive sales of 11 and 22 and exclusive sales of 10 and 20
            // form one group, with a tax of 3.
            var taxGroupList = (from x in transactionSalesItemList
                                where x.TaxRate != 0
                                group x by new { x.TaxDescription, x.TaxRate }
                                    into g
                                    select new ArtsPosSalesItem
                                    {
                                        TaxDescription = g.Key.TaxDescription,
                                        TaxRate = g.Key.TaxRate,
                                        Sales_Incl_GST = g.Sum(s => s.Sales_Incl_GST),
                                        Sales_Excl_GST = g.Sum(s => s.Sales_Excl_GST)
                                    }).AsEnumerable();


            if (taxGroupList != null && taxGroupList.Count() > 0)
            {
                foreach (var taxItem in taxGroupList)
                {
                    tax.Add(new RetailTransactionTax
                       {
                           TaxType = ArtsEnums.MapToArtsTaxType(ConfigurationService.GetConfigurationString(ConfigurationEnum.ArtsPosLogTax)).ToString(),
                           Percent = (decimal)taxItem.TaxRate,
                           PercentSpecified = taxItem.TaxRate != 0,
                           Reason = taxItem.TaxDescription,
                           Amount = new AmountCommonData { Value = GetAbsoluteValue(taxItem.Sales_Incl_GST - taxItem.Sales_Excl_GST) }
                       });
                }
            }
            else
            {
                // When no item is taxed, a single tax entry carries only the summary's absolute
                // GST, with no type, rate or reason.
                tax.Add(new RetailTransactionTax
                {
                    Amount = new AmountCommonData { Value = GetAbsoluteValue(taxAmount) }
                });
            }

            return tax;
        }

        /// <summary>
        /// Exports only transaction-level discounts, meaning rows for this summary with no sales
        /// item ID. Item-level rows are already written as price modifiers on their sales lines.
        /// </summary>
        protected virtual List<RetailTransactionDiscount> GetDiscount(TransactionDiscountList discountList, long transactionSummaryId)
        {
            var discounts = new List<RetailTransactionDiscount>();
            if (discountList != null && discountList.Count > 0)
            {
                var transactionDiscountList =
                    discountList.Where(
                        i => i.TransactionSummaryID == transactionSummaryId && i.TransactionSalesItemID == null);
                if (transactionDiscountList != null && transactionDiscountList.Count() > 0)
                {
                    foreach (var discount in transactionDiscountList)
                    {
                        // The authoriser extension is only serialized when the extension-tag
                        // setting is on; otherwise the empty document adds a null entry to Any.
                        var authoriser = new XmlDocument();
                        if (ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportExtensionTag))
                        {
                            authoriser = GetSecurityOperator(discount.AuthoriserName, discount.AuthoriserID);
                        }

                        discounts.Add(new RetailTransactionDiscount
                        {
                            Amount = new AmountCommonData { Value = GetAbsoluteValue(discount.Amount) },
                            PriceDerivationRule = new[] {new RetailTransactionPriceDerivationRule
                                                            {
                                                                PriceDerivationRuleID = discount.DiscountTypeID.ToString(),
                                                                ReasonCode = new ReasonCodeCommonData { Name = discount.Code, Description = discount.Description }
                                                            }
                            },
                            Any = new[] { authoriser.DocumentElement }
                        });
                    }
                }
            }

            return discounts;
        }


        /// <summary>
        /// Builds the batch header from the run fields. It relies on _entity and _businessDay
        /// having been loaded and on _tenderSummary being filled by the transaction build.
        /// </summary>
        protected virtual POSLogBatch GetBatchInformation(long entityId, DateTime start, DateTime end, int count, decimal transactionAmount)
        {
            var pollStart = DateTime.Now.ToLocalTime();
            // Rebuilds the current time without its fractional seconds, so the completion
            // timestamp is written to whole seconds.
            var completeTime = new DateTime(pollStart.Year, pollStart.Month, pollStart.Day, pollStart.Hour, pollStart.Minute, pollStart.Second);
            // The batch ID joins the store number, the literal ARTSPOSLOG and the shifted window
            // start and end, each in a sortable date-time format.
            var batch = new POSLogBatch
            {
                BatchID = string.Format("{0}ARTSPOSLOG{1}{2}", _entity.StoreNumber, start.ToString("yyyy-MM-ddTHH:mm:ss"), end.ToString("yyyy-MM-ddTHH:mm:ss")),
                BusinessUnit = new BusinessUnitCommonData {Value = _entity.StoreNumber},
                FirstTransactionTimestamp = FirstTransactionTime,
                FirstTransactionTimestampSpecified = true,
                LastTransactionTimestamp = LastTransactionTime,
                LastTransactionTimestampSpecified = true,
                BatchCompleteTimestamp = completeTime,
                BatchCompleteTimestampSpecified = true,
                ActivitySummary = new POSLogActivitySummary
                {
                    TransactionCount = count.ToString(),
                    TransactionAmount = Math.Round(transactionAmount, 2),
                    TenderTotals = GetTenderTotals(entityId, _businessDay.CalendarDay).ToArray()
                }
            };
            return batch;
        }

        /// <summary>
        /// Fills the fields shared by retail and control transactions: business day and time,
        /// store, workstation, sequence and receipt numbers, operator and currency. It also updates
        /// the carried clerk fields as a side effect.
        /// </summary>
        protected virtual POSLogTransaction GetTransactionWithCommonData(ArtsTransactionSummary transactionSummary)
        {
            var transaction = new POSLogTransaction();
            // The order of these two values must match Items2ElementName, set below, which names
            // them as the business day date and the POSLog date-time; a summary without a business
            // day uses the run's calendar day.
            transaction.Items2 = new object[] { transactionSummary.BusinessDay ?? _businessDay.CalendarDay, new DateTimeCommonData { Value = transactionSummary.TransactionDate } };

            // With this setting, a business unit is added after the store number, using the global
            // store number when one is set and the store number otherwise.
            if (ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportControlInfoTransCol))
            {
                transaction.Items = new object[] { _entity.StoreNumber,
                                                       new BusinessUnitComplexType {UnitID = new BusinessUnitCommonData {
                                                                                    Value =string.IsNullOrEmpty(_entity.GlobalStoreNumber)? _entity.StoreNumber:_entity.GlobalStoreNumber}}};
            }
            else
            {
                transaction.Items = new object[] { _entity.StoreNumber };
            }
            transaction.WorkstationID = transactionSummary.RegisterNumber.ToString();
            if (_useTransactionSummaryIdAsTransactionSequence)
            {
                transaction.SequenceNumber = (ulong)transactionSummary.TransactionSummaryID;
            }
            else
            {
                transaction.SequenceNumber = (ulong)transactionSummary.POSTransactionID;
            }

           
            // The receipt number is either the POS transaction ID or the text held in OtherInfo3.
            if (ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsExportReceiptNumberFromPosTransaction))
            {
                transaction.ReceiptNumber = transactionSummary.POSTransactionID.ToString();
            }
            else
            {
                transaction.ReceiptNumber = transactionSummary.OtherInfo3; // POSBillNumber

            }
            transaction.Items2ElementName = new Items2ChoiceType[] { Items2ChoiceType.BusinessDayDate, Items2ChoiceType.POSLogDateTime };

            // Clerk text is only parsed when present; otherwise the carried clerk fields keep the
            // previous transaction's values and no OperatorID is written.
            if (transactionSummary.ClerkIDName != string.Empty && transactionSummary.ClerkIDName != null)
            {
                if (transactionSummary.ClerkID.HasValue)
                {
                    _clerkId = transactionSummary.ClerkID.Value.ToString();
                }
                else
                {
                    _clerkId = "0";
                }

                // A comma after the first character splits the text into ID and name. The text
                // before the comma is only used when ClerkID was missing, and it falls back to "0"
                // if it is not an integer. With no ClerkID, "42, Night Shift" gives the ID "42"
                // and the name "Night Shift".
                var index = transactionSummary.ClerkIDName.IndexOf(',');
                if (index > 0)
                {
                    if (_clerkId == "0")
                    {
                        _clerkId = transactionSummary.ClerkIDName.Substring(0, index);
                        int parsedClerkId;
                        _clerkId = Int32.TryParse(_clerkId, out parsedClerkId) ? parsedClerkId.ToString() : "0";
                    }
                    _clerkName = transactionSummary.ClerkIDName.Substring(index + 1, transactionSummary.ClerkIDName.Length - index - 1).Trim();
                }
                else
                {
                    // With no comma, or a comma as the first character, the whole text becomes the
                    // name and the ID stays as already set.
                    _clerkName = transactionSummary.ClerkIDName;
                }

                var operatorName = _clerkName;
                var operatorWorkerId = _clerkId;
                var operatorType = ArtsOperatorTypes.Cashier.ToString();
                // With this setting, a voided or post-voided transaction that has an authoriser ID
                // is attributed to the authoriser as a Checker instead of to the clerk as a
                // Cashier.
                if (ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.ArtsPosLogVoidOperatorAsAuthoriser))
                {
                    if (_transactionStatus == ArtsTransactionStatus.Voided ||
                        _transactionStatus == ArtsTransactionStatus.PostVoided)
                    {
                        if (transactionSummary.AuthoriserID.HasValue)
                        {
                            operatorName = transactionSummary.AuthoriserName;
                            operatorWorkerId = transactionSummary.AuthoriserID.HasValue
                                                   ? transactionSummary.AuthoriserID.ToString()
                                                   : _clerkId;
                            operatorType = ArtsOperatorTypes.Checker.ToString();
                        }
                    }
                }
                transaction.OperatorID = new[]
                                             {
                                                 new OperatorCommonData
                                                     {
                                                         OperatorName = operatorName,
                                                         WorkerID = operatorWorkerId,
                                                         OperatorType = operatorType
                                                     }
                                             };
            }
            // The currency comes from the entity's currency loaded at the start of the run.
            transaction.CurrencyCode = _currency.CurrencyCode;
            return transaction;
        }

        /// <summary>
        /// Turns the speed-of-service rows of the given summary into a serialized SOS element with
        /// one event per row. A driver, once seen, is carried forward: every later event reuses it
        /// until a row with another positive driver ID replaces it.
        /// </summary>
        private XmlDocument GetSpeedOfService(long transactionSummaryId)
        {
            var sos = new SOS();
            
            var xmlDocument = new XmlDocument();

            var sosList = ArtsTransactionSOSService.GetSOSByTransactionSummaryID(transactionSummaryId);

            SOSSOSEventDriver driver = null;

            var sosEventList = new List<SOSSOSEvent>();
         

            foreach (var artsSpeedOfService in sosList)
            {
                // A missing driver ID, or one that is zero or negative, leaves the current driver
                // unchanged rather than clearing it.
                if (artsSpeedOfService.DriverID != null)
                {
                    if (artsSpeedOfService.DriverID.Value > 0)
                    {
                        driver = new SOSSOSEventDriver
                        {
                            DriverID = artsSpeedOfService.DriverID.ToString(),
                            DriverName = artsSpeedOfService.DriverName
                        };
                    }
                }

                // The operator name is the part of the clerk text after the comma, and the falls
                // back to the last parsed clerk when the text is empty; the worker ID falls back
                // in the same way when ClerkID is missing.
                sosEventList.Add(new SOSSOSEvent
                {
                    SOSType = artsSpeedOfService.ServiceEvent,
                    SOSDateTime = artsSpeedOfService.ServiceTime,
                    OperatorID = new SOSSOSEventOperatorID
                    {
                        OperatorName =string.IsNullOrEmpty(artsSpeedOfService.ClerkName) ? _clerkName :GetClerkNameOnly(artsSpeedOfService.ClerkName),
                        WorkerID = artsSpeedOfService.ClerkID == null ? _clerkId : artsSpeedOfService.ClerkID.ToString(),
                        OperatorType = MxOperatorTypeCodeEnumeration.OrderTaker
                    },
                    Driver = driver
                });

            }
         
            sos.SOSEvent = sosEventList.ToArray();
            
            var xmlns = new XmlSerializerNamespaces();
            // The namespace mapping makes the serializer write this prefix for the MxExtensions
            // namespace.
            xmlns.Add("Brinofen", "MxExtensions");
            var serializer = new XmlSerializer(sos.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, sos, xmlns);
                // Serialization leaves the stream at its end, so it is rewound before the document
                // reads it back.
                stream.Position = 0;
                xmlDocument.Load(stream);
            }

            return xmlDocument;
        }

        /// <summary>
        /// Serializes the discount authoriser as a Checker element, falling back to the last parsed
        /// clerk name and ID, and returns it as a document whose root is placed in the discount's
        /// Any.
        /// </summary>
        private XmlDocument GetSecurityOperator(string authoriserName, int? authoriserId)
        {
            var xmlDocument = new XmlDocument();

            var xmlns = new XmlSerializerNamespaces();
            xmlns.Add("Brinofen", "MxExtensions");

            var securityOperator = new SecurityOperator
            {
                OperatorName = string.IsNullOrEmpty(authoriserName) ? _clerkName : authoriserName,
                OperatorType = MxOperatorTypeCodeEnumeration.Checker,
                WorkerID = authoriserId == null ? _clerkId : authoriserId.Value.ToString()
            };

            var serializer = new XmlSerializer(securityOperator.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, securityOperator, xmlns);
                stream.Position = 0;
                xmlDocument.Load(stream);
            }

            return xmlDocument;
        }

        /// <summary>
        /// Returns the trimmed text after the first comma, so "7, Pat" gives "Pat". Text with no
        /// comma, or with a comma as its first character, is returned unchanged.
        /// </summary>
        private string GetClerkNameOnly(string clerkIdName)
        {
            var index = clerkIdName.IndexOf(',');
            
            if (index > 0)
            {

                return clerkIdName.Substring(index + 1, clerkIdName.Length - index - 1).Trim();
            }
            return clerkIdName;
        }
        #endregion

        #region Helpers

        /// <summary>
        /// The integer is cast straight to PosServiceType before mapping, so it must hold one of
        /// that enum's values for the mapping to see a known type.
        /// </summary>
        protected virtual string GetDeliveryType(int inOutDel)
        {
            return ArtsEnums.MapToArtsDestinationType((PosServiceType)inOutDel).ToString();
        }

        private decimal GetAbsoluteValue(decimal amount)
        {
            return Math.Abs(amount);
        }

        /// <summary>
        /// The checks run in order and the first match wins. A non-positive amount whose refund
        /// code contains "refund" is post-voided, and one containing "void" is voided. A negative
        /// amount with a POS transaction ID of -1, -2 or -3 is replaced, and everything else is
        /// tendered. A zero amount with the code "Refund Void" is therefore post-voided.
        /// </summary>
        private ArtsTransactionStatus GetTransactionStatus(ArtsTransactionSummary transactionSummary)
        {
            if (transactionSummary.Sales_Incl_GST_EXCL <= decimal.Zero && (transactionSummary.RefundCode.ToLower()).Contains("refund"))
            {
                return ArtsTransactionStatus.PostVoided;
            }
            if (transactionSummary.Sales_Incl_GST_EXCL <= decimal.Zero && transactionSummary.RefundCode.ToLower().Contains("void"))
            {
                return ArtsTransactionStatus.Voided;
            }

            if (transactionSummary.Sales_Incl_GST_EXCL < decimal.Zero)
            {
                if(transactionSummary.POSTransactionID == -1 || transactionSummary.POSTransactionID == -2 || transactionSummary.POSTransactionID == -3)
                {
                    return ArtsTransactionStatus.Replaced;
                }
            }

            return ArtsTransactionStatus.Tendered;
        }

        /// <summary>
        /// Writes the message as a general export audit event, using the event's description text.
        /// </summary>
        private void LogAudit(string logMessage)
        {
            var logItem = AuditEvent.DAPIGeneralEvent;
            var logDesc = EnumUtils<AuditEvent>.GetDescription(logItem);
            AuditService.Audit(new AuditableItem(AuditService.GetStandardAuditItem(
                                   Brinofen.BusinessObjects.AuditItem.AuditCategory.Export, logItem, logDesc,
                                   logMessage), null), false, null);
        }
        #endregion

        /// <summary>
        /// Defaults to true, but every run overwrites it from the entity's configuration before any
        /// sale item is built.
        /// </summary>
        private bool _exportItemLevelTax = true;
    }
}
