/*
 * Builds one business day's cash summary for a single entity and serializes it to an XmlDocument.
 * The static Export creates an instance whose constructor preloads the day's on-account sales,
 * customer credit payments and the day's open and close times. GenerateExport then fills the bank,
 * cashier, other-cash and sales-tax sections from service calls, while cashier sections nest
 * per-shift details that in turn nest customer sales and payments built from the preloaded lists.
 * An instance-level list of POS transaction IDs records which uncollectible transactions have
 * already been reported, so the order in which customer payments are built decides where an
 * uncollectable amount appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Brinofen.Common;
using Brinofen.Common.Serialization;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.Cash;
using Brinofen.BusinessObjects.CashManagement;
using Brinofen.BusinessObjects.Sales;
using Brinofen.QUAREBEX.BusinessObjects;
using Brinofen.QUAREBEX.BusinessObjects.Reporting;
using Brinofen.QUAREBEX.Services;
using Brinofen.Services;
using Brinofen.Services.Cash;
using Brinofen.Services.Cash.Kpi;
using Brinofen.Services.Cash.Interfaces;
using Brinofen.Services.Sales;
using Brinofen.WebServiceClient.QUAREBEXCashManagementService;

namespace Brinofen.Exports.ClientExports.QUAREBEX {
    /// <summary>
    /// Each instance is bound to one entity and one business day, fixed in the constructor; the
    /// preloaded lists and the uncollectible-ID list live for the whole instance and are read by
    /// nearly every customer method.
    /// </summary>
    public class CashDaySummary {
        #region Fields
        /// <summary>
        /// Backing field for Entity, filled on first access and reused afterwards.
        /// </summary>
        private Entity _entity = null;
        /// <summary>
        /// Backing field for ReimbursableService; stays null until a reimbursement lookup first
        /// needs the service.
        /// </summary>
        private ITransactionPettyCashReimbursableService _reimbursableService = null;
        #endregion

        #region Properties
        protected long EntityId { get; set; }
        protected DateTime BusinessDay { get; set; }
        /// <summary>
        /// DayOpen and DayClose bound the window in which an uncollectible timestamp counts as
        /// belonging to this day (DayOpen inclusive, DayClose exclusive); when no day record is
        /// found both keep default(DateTime), so no timestamp can fall inside the window.
        /// </summary>
        protected DateTime DayOpen { get; set; }
        protected DateTime DayClose { get; set; }

        protected Entity Entity {
            // Loads the entity through EntityService on first read and caches it in _entity, so
            // later reads such as StoreNumber in GenerateExport cost no extra lookup.
            get { return _entity ?? (_entity = EntityService.GetEntityByEntityID(EntityId, true)); }
        }

        /// <summary>
        /// Filled once in the constructor for the single business day and enumerated repeatedly by
        /// GetCustomerSalesList, HasCustomerSalesOrPayment and GetCustomerSalePayment for every
        /// cashier and shift.
        /// </summary>
        protected IList<OnAccountSale> OnAccountSaleList { get; set; }
        /// <summary>
        /// Credit payments for the same single day; GetCustomerSalesList uses them to add customers
        /// with no sale, and GetCustomerSalePayment turns matching ones into payment rows.
        /// </summary>
        protected IList<Brinofen.QUAREBEX.BusinessObjects.Reporting.CustomerCredit> CreditPayments{ get; set; }
        /// <summary>
        /// POS transaction IDs whose uncollectable amount has already been written into a payment
        /// allocation; each allocation builder checks it before setting an uncollectable amount and
        /// adds the ID afterwards, so an ID gets an amount at most once per instance.
        /// </summary>
        protected List<long> uncollectibleTransactionList { get; set; }
        protected string ReimbursementGLAccountNumber {
            // Read from configuration on every access rather than cached, so GetPaidInPaidOut
            // queries it once per petty cash row it emits.
            get { return ConfigurationService.GetConfigurationString(ConfigurationEnum.PettyCashReimbursementGlCode, EntityId); }
        }

        protected bool ShowRounding {
            // Also read on every access; GetRounding consults it once per shift row.
            get { return ConfigurationService.GetConfigurationBoolean(ConfigurationEnum.CashShowRounding, EntityId); }
        }

        /// <summary>
        /// Resolves the reimbursable service from the IoC container the first time it is needed and
        /// keeps that instance for later calls.
        /// </summary>
        private ITransactionPettyCashReimbursableService ReimbursableService {
            get {
                if (_reimbursableService == null) {
                    _reimbursableService = IoC.Resolve<ITransactionPettyCashReimbursableService>();
                }
                return _reimbursableService;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Both ends of the on-account date range are the business day, so only that one day's
        /// sales and credit payments are loaded.
        /// </summary>
        public CashDaySummary(long entityId, DateTime businessDay) {
            EntityId = entityId;
            BusinessDay = businessDay;
            OnAccountSaleList = OnAccountSalesService.GetOnAccountSaleByDateRange(entityId, businessDay, businessDay);
            CreditPayments = OnAccountSalesService.GetCustomerCreditPaymentsByDateRange(entityId, businessDay, businessDay);

            // The day record supplies the open and close times used to decide whether an
            // uncollectible timestamp falls on this business day.
            var day = MXDayService.MxDayByCalendarDay(entityId, businessDay);
            // When no day record exists, DayOpen and DayClose are left at their defaults and every
            // uncollectible-window check fails.
            if (day != null) {
                DayOpen = day.DayOpen;
                DayClose = day.DayClose;
            }

            // Starts empty; nothing here clears it again, so IDs recorded during one
            // GenerateExport run are still present in any later run on the same instance.
            uncollectibleTransactionList = new List<long>();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Convenience entry point that builds a fresh instance, so the uncollectible-ID list
        /// starts empty for each export.
        /// </summary>
        public static XmlDocument Export(long entityId, DateTime businessDay) {
            var cashDaySummary = new CashDaySummary(entityId, businessDay);
            var exportData = cashDaySummary.GenerateExport();
            // SerializationHelper turns the generated CashDaySummaryType object graph into the
            // returned XmlDocument.
            var helper = new SerializationHelper();
            return helper.SerializeToXmlDocument(exportData);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Assembles the top-level export: store number from Entity, the business day, all detail
        /// sections and the banking-close notes.
        /// </summary>
        public virtual CashDaySummaryType GenerateExport() {
            // The banking close for the day decides the Notes text; a null result is treated as
            // not authorised.
            var bankingClose = BankingCloseService.GetBankingCloseByBankingDate(BusinessDay, EntityId, null);
            // Example: a close that exists with Authorised false, or no close at all, gives Notes
            // "Not Authorized"; only an authorised close exposes its comments, HTML-encoded.
            var authorized = bankingClose != null && bankingClose.Authorised;
            return new CashDaySummaryType() {
                LocationNumber = Entity.StoreNumber,
                BusinessDate = BusinessDay,
                CashDaySummaryInfo = GetCashDaySummaryItems(),
                Notes = authorized ? System.Web.HttpUtility.HtmlEncode(bankingClose.Comments) : "Not Authorized"
            };
        }

        /// <summary>
        /// The initializer runs in order bank, cashier, other cash, sales tax; only the cashier
        /// section writes to the uncollectible-ID list.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfo GetCashDaySummaryItems() {
            return new CashDaySummaryTypeCashDaySummaryInfo() {
                BankInfo = GetCashDaySummaryBankInfo(),
                CashierInfo = GetCashierDetailInfo(),
                OtherCashInfo = GetOtherCashInfo(),
                SalesTaxInfo = GetSalesTaxDetailInfo(),
            };
        }

        /// <summary>
        /// Chooses between two bank layouts from the entity's banking settings; all lists are
        /// fetched up front even though the non-smart-safe layout uses only the deposit info.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoBankInfo GetCashDaySummaryBankInfo() {
            var depositList = BankingService.GetBankingDepositInfo(EntityId, BusinessDay, true);
            var ssDepositList = BankingDepositService.ListByEntityIDDate(EntityId, BusinessDay);
            var achList = BankingDepositService.ListAchDetailsByEntityIdBusinessDay(EntityId, BusinessDay);
            var bankingSettings = BankingService.BankingSettings_ListByEntityID(EntityId, null);
            // The float movement lists fetched with type codes 4 and 5 are later used as the
            // deposited and received change-fund movements respectively.
            var depositedAccountList = BankingFloatCountService.ListFloatMovement(EntityId, BusinessDay, (short)4, false);
            var receivedAccountList = BankingFloatCountService.ListFloatMovement(EntityId, BusinessDay, (short)5, false);

            // A case-insensitive match of the settings description against the fixed smart-safe
            // description selects the layout with change-fund adjustment, smart-safe totals and
            // ACH vendor detail.
            if (string.Compare(bankingSettings.Description, "QUAREBEX Smart Safe", true) == 0) {
                return new CashDaySummaryTypeCashDaySummaryInfoBankInfo() {
                    DepositDetailInfo = GetDepositDetailInfoForSmartSafe(depositList, depositedAccountList),
                    SmartSafeDepositDetailInfo = GetSmartSafeDepositDetailInfo(ssDepositList, receivedAccountList, depositedAccountList),
                    ACH3rdPartyDetail = GetAchDetailInfo(achList)
                };
            }
            else {
                // Any other banking setup reports plain deposits and leaves the smart-safe and ACH
                // sections null.
                return new CashDaySummaryTypeCashDaySummaryInfoBankInfo() {
                    DepositDetailInfo = GetDepositDetailInfo(depositList),
                    SmartSafeDepositDetailInfo = null,
                    ACH3rdPartyDetail = null
                };
            }
        }

        /// <summary>
        /// Maps each deposit one to one into a detail row with status "A", its sequence number as
        /// the deposit number and Manager1 as depositor; an empty list yields an empty array.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoBankInfoDepositDetailInfo[] GetDepositDetailInfo(BankingDepositInfoList depositList) {
            List<CashDaySummaryTypeCashDaySummaryInfoBankInfoDepositDetailInfo> itemList = new List<CashDaySummaryTypeCashDaySummaryInfoBankInfoDepositDetailInfo>();
            foreach (var deposit in depositList) {
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoBankInfoDepositDetailInfo() {
                    DepositAmount = deposit.Deposit,
                    DepositNumber = deposit.Sequence.ToString(),
                    DepositorName = deposit.Manager1,
                    StatusCode = "A"
                });
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Same mapping as GetDepositDetailInfo, except the change-fund amounts deposited that day
        /// are taken off the first deposit only.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoBankInfoDepositDetailInfo[] GetDepositDetailInfoForSmartSafe(BankingDepositInfoList depositList, FloatMovementList changeDeposited) {
            List<CashDaySummaryTypeCashDaySummaryInfoBankInfoDepositDetailInfo> itemList = new List<CashDaySummaryTypeCashDaySummaryInfoBankInfoDepositDetailInfo>();
            // Tracks whether the current deposit is the first one, because the change-fund
            // deduction must apply exactly once.
            bool first = true;
            foreach (var deposit in depositList) {
                // Example: deposits 500 and 300 with change-fund Custom2 totalling 30 and Custom1
                // totalling 20 give rows of 450 and 300; with no deposits nothing is deducted
                // anywhere.
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoBankInfoDepositDetailInfo() {
                    DepositAmount = deposit.Deposit - (first ? (changeDeposited.Sum(x => x.Custom2) + changeDeposited.Sum(x => x.Custom1)) : 0),
                    DepositNumber = deposit.Sequence.ToString(),
                    DepositorName = deposit.Manager1,
                    StatusCode = "A"
                });

                // Cleared after the first row so later deposits keep their full amount.
                first = false;
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Builds the smart-safe totals by summing each amount column over the day's smart-safe
        /// deposits and change-fund movements; empty lists give zero sums.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoBankInfoSmartSafeDepositDetailInfo GetSmartSafeDepositDetailInfo(BankingDepositList depositList, FloatMovementList changeReceived, FloatMovementList changeDeposited) {
            // ChangeFundManualVaultDrops and ChangeFundSmartSafeDeposits split the same Custom2
            // and Custom1 sums that GetDepositDetailInfoForSmartSafe deducts from the first
            // deposit.
            return new CashDaySummaryTypeCashDaySummaryInfoBankInfoSmartSafeDepositDetailInfo() {
                ChangeFundReceived = changeReceived.Sum(x => x.Amount),
                ChangeFundClosingTotalCounted = BankingFloatCountService.GetChangeFundBalanceByEntityDate(EntityId, BusinessDay),
                BillsAcceptedBySafe = depositList.Sum(x => x.AutoBillAmount),
                ManualVaultDropCash = depositList.Sum(x => x.ManualCashAmount),
                ManualVaultDropChecks = depositList.Sum(x => x.ManualCheckAmount),
                ACH3rdParty = depositList.Sum(x => x.AchAmount),
                ChangeFundManualVaultDrops = changeDeposited.Sum(x => x.Custom2),
                ChangeFundSmartSafeDeposits = changeDeposited.Sum(x => x.Custom1),
                MoniesToBeDeposited = BankingService.GetMoniesToBeDeposited_Skims(EntityId, BusinessDay, depositList.Any() ? ((List<BankingDeposit>)depositList)[0].BankingID : 0)
            };
        }

        /// <summary>
        /// One ACH row per vendor entry carrying its description and amount; an empty list yields
        /// an empty array.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoBankInfoACH3rdPartyDetailInfo[] GetAchDetailInfo(BankingDepositAchList achList) {
            List<CashDaySummaryTypeCashDaySummaryInfoBankInfoACH3rdPartyDetailInfo> itemList = new List<CashDaySummaryTypeCashDaySummaryInfoBankInfoACH3rdPartyDetailInfo>();
            foreach (var ach in achList) {
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoBankInfoACH3rdPartyDetailInfo() {
                    Third_Party_ACH_Detail = ach.VendorDescription,
                    Third_Party_ACH_Amt = ach.VendorAmount
                });
            }
            return itemList.ToArray();
        }

        /// <summary>
        /// Builds one entry per cashier, combining shift sales with petty cash where tip paid-ins
        /// are first merged into one synthetic row per day, clerk, shift and GL account.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfo[] GetCashierDetailInfo() {
            // Only the first cashier emitted passes true, which later lets exactly one shift
            // report uncollected sales that have no payment.
            bool firstCashier = true;
            var itemList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfo>();
            
            var cashierShiftSales = new ReportingService().GetCashierShiftSalesData(EntityId, BusinessDay);
            // The PosTipFormat setting is read as a comma-separated list of GL account numbers
            // that identify tip transactions.
            var tipFormat = ConfigurationService.GetConfigurationString(ConfigurationEnum.PosTipFormat, EntityId); 
            var pettyCashTransactions = PettyCashService.GetPettyCashTransactions(EntityId, BusinessDay, BusinessDay);

            // Split does not trim, so configured GL codes must match GLAccountNumber exactly,
            // spaces included.
            var glCodes = tipFormat.Split(',');
            // Tips are petty cash rows of type 2 whose GL account is in the configured list; this
            // query is deferred and is re-run each time it is enumerated, including once per petty
            // cash row in the filter below.
            var listOfTips = pettyCashTransactions.Where(x => x.PettyCashTypeID == 2 && glCodes.Contains(x.GLAccountNumber));
            // Each group becomes one TransactionPettyCash with the summed amount, the row count in
            // TotalCount and ID 0; CashierID and CashierName are copied from the clerk fields so
            // the per-cashier filters below match them.
            var tipTransactions = new List<TransactionPettyCash>(listOfTips.GroupBy(x => new {
                    x.BusinessDay, x.ClerkID, x.ClerkIDName, x.ShiftNumber, x.GLAccountNumber
                }).Select(x => new TransactionPettyCash {
                    EntityId = x.First().EntityId,
                    ClerkID = x.Key.ClerkID,
                    CashierID = x.Key.ClerkID,
                    ClerkIDName = x.Key.ClerkIDName,
                    CashierName = x.Key.ClerkIDName,
                    BusinessDay = x.Key.BusinessDay,
                    ShiftNumber = x.Key.ShiftNumber,
                    GLAccountNumber = x.Key.GLAccountNumber,
                    GLAccountName = x.First().GLAccountName,
                    TotalAmount = x.Sum(y => y.TotalAmount),
                    TotalCount = x.Count(),
                    Comments = x.First().GLAccountName,
                    PettyCashTypeID = x.First().PettyCashTypeID,
                    PettyCashType = x.First().PettyCashType,
                    TransactionpettyCashId = 0
                })
            );


            //Update the PaidIns count here: MX7214-6821
            foreach (var shiftSale in cashierShiftSales) {
                // Counts the raw tip rows behind this shift by matching business day, clerk
                // against cashier ID, and shift number.
                var tipCount = tipTransactions.Where(x =>
                    x.BusinessDay == shiftSale.BusinessDay &&
                    x.ClerkID == shiftSale.CashierID &&
                    x.ShiftNumber == shiftSale.ShiftNumber).Sum(y => y.TotalCount);

                // Tips for a shift are reported as one paid-in, so the raw tip count is swapped
                // for 1. Example: PaidInsCount 5 with 3 tip rows in one GL group gives 5 - 3 + 1 =
                // 3; a shift without tips keeps its count.
                shiftSale.PaidInsCount = tipCount > 0 ? (shiftSale.PaidInsCount - tipCount) + 1 : shiftSale.PaidInsCount;
            }

            //Exclude tips if they are in the list of petty cash
            var filteredPaidIns = pettyCashTransactions.Where(x => {
                // Keeps every petty cash row whose ID differs from all raw tip IDs, so individual
                // tips are dropped before the grouped tip rows are appended.
                return listOfTips.All(y => y.TransactionpettyCashId != x.TransactionpettyCashId);
            }).ToList();

            //Add the tip transactions to the petty cash transactions, which will be used later
            filteredPaidIns.AddRange(tipTransactions);

            // Groups shifts by cashier ID and name; GroupBy keeps the order of first appearance,
            // so the first cashier is the one whose shift comes first in the report data.
            foreach (var cashier in cashierShiftSales.GroupBy(sales => new Tuple<int, string>(sales.CashierID, sales.CashierName)).Select(g => new Cashier { CashierID = g.Key.Item1, CashierName = g.Key.Item2 }).ToList()) {
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfo() {
                    Name = cashier.CashierName,
                    POSOperatorID = cashier.CashierID.ToString(),
                    ShiftSalesDetailInfo = GetShiftSalesDetailInfo(cashierShiftSales.Where(sales => sales.CashierID == cashier.CashierID && sales.CashierName == cashier.CashierName).ToList(),
                        filteredPaidIns.Where(pettyCash => pettyCash.CashierID == cashier.CashierID && pettyCash.CashierName == cashier.CashierName).ToList(), firstCashier),
                });
                // From here on every cashier passes false, so uncollected sales without payment
                // are offered only to the first cashier.
                firstCashier = false;
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Maps each shift sales record into a detail row with counts as strings and amounts as
        /// decimals, attaching customer sales, paid-in and paid-out detail, and rounding.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfo[] GetShiftSalesDetailInfo(List<CashierShiftSales> cashierShiftSalesList, List<TransactionPettyCash> pettyCashList, bool firstCashier) {
            // True only for the first shift in the list; combined with firstCashier it limits
            // uncollected-without-payment reporting to the first shift of the first cashier.
            bool isSameCashier = true;
            var itemList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfo>();
            // Example of a combined field below: CorrectionsAfterTotal adds after-total and
            // after-tender figures, so counts 2 and 1 with amounts 5.00 and 3.00 give count "3"
            // and amount 8.00.
            foreach (var cashierShiftSales in cashierShiftSalesList) {
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfo() {
                    ShiftNumber = cashierShiftSales.ShiftNumber.ToString(),
                    ActualCash = cashierShiftSales.ActualCash,
                    NetDiscounts = cashierShiftSales.NetDiscounts,
                    RegisterSales = cashierShiftSales.RegisterSales,
                    SalesTaxAmount = cashierShiftSales.SalesTax,
                    TransactionCount = cashierShiftSales.TransactionCount.ToString(),

                    CancelledTransactions = new SalesItemType() { Count = cashierShiftSales.CancelCount.ToString(), Amount = cashierShiftSales.CancelAmount },
                    CashCardSales = new SalesItemType() { Count = cashierShiftSales.CashCardSalesCount.ToString(), Amount = cashierShiftSales.CreditCardsExcludeOfflineDeclined },
                    CorrectionsAfterTotal = new SalesItemType() { Count = (cashierShiftSales.CancelAfterTotalCount + cashierShiftSales.CancelAfterTenderCount).ToString(), Amount = (cashierShiftSales.CancelAfterTotalAmount + cashierShiftSales.CancelAfterTenderAmount) },
                    CorrectionsBeforeTotal = new SalesItemType() { Count = cashierShiftSales.CancelBeforeTotalCount.ToString(), Amount = cashierShiftSales.CancelBeforeTotalAmount },
                    Discounts = new SalesItemType() { Count = cashierShiftSales.DiscountsCount.ToString(), Amount = cashierShiftSales.DiscountsAmount },
                    DrawerPickups = new SalesItemType() { Count = cashierShiftSales.DrawerPickupsCount.ToString(), Amount = cashierShiftSales.DrawerPickupsAmount },
                    GiftCardsActivated = new SalesItemType() { Count = cashierShiftSales.GiftCardsActivatedCount.ToString(), Amount = cashierShiftSales.GiftCardsActivatedAmount },
                    GiftCardsRedeemed = new SalesItemType() { Count = cashierShiftSales.GiftCardsRedeemedCount.ToString(), Amount = cashierShiftSales.GiftCardsRedeemedAmount },
                    GiftCardsReloaded = new SalesItemType() { Count = cashierShiftSales.GiftCardsReloadedCount.ToString(), Amount = cashierShiftSales.GiftCardsReloadedAmount },
                    GiftCertificatesRedeemed = new SalesItemType() { Count = cashierShiftSales.GiftCertificatesRedeemedCount.ToString(), Amount = cashierShiftSales.GiftCertificatesRedeemedAmount },
                    GiftCertificatesSold = new SalesItemType() { Count = cashierShiftSales.GiftCertificatesSoldCount.ToString(), Amount = cashierShiftSales.GiftCertificatesSoldAmount },
                    MiscellaneousReductions = new SalesItemType() { Count = cashierShiftSales.MiscellaneousReductionsCount.ToString(), Amount = cashierShiftSales.MiscellaneousReductionsAmount },
                    NetOutsideSales = new SalesItemType() { Count = cashierShiftSales.NetOutSideSalesCount.ToString(), Amount = cashierShiftSales.NetOutSideSalesAmount },
                    Overrings = new SalesItemType() { Count = cashierShiftSales.OverringsCount.ToString(), Amount = cashierShiftSales.OverringsAmount },
                    PaidIns = new SalesItemType() { Count = cashierShiftSales.PaidInsCount.ToString(), Amount = cashierShiftSales.PaidInsAmount },
                    PaidOuts = new SalesItemType() { Count = cashierShiftSales.PaidOutsCount.ToString(), Amount = cashierShiftSales.PaidOutsAmount },
                    Premiums = new SalesItemType() { Count = cashierShiftSales.PremiumCount.ToString(), Amount = cashierShiftSales.PremiumAmount },
                    Promotions = new SalesItemType() { Count = cashierShiftSales.PromotionsCount.ToString(), Amount = cashierShiftSales.PromotionsAmount },
                    Refunds = new SalesItemType() { Count = cashierShiftSales.RefundsCount.ToString(), Amount = cashierShiftSales.RefundsAmount },
                    OnDemandCredit = new OnDemandCreditType() { Count = cashierShiftSales.OnDemandCount.ToString(), Amount = cashierShiftSales.OnDemandAmount, ThirdPartyTax = cashierShiftSales.ThirdPartyTaxAmount },
                    CustomerSales = GetCustomerSalesList(cashierShiftSales.CashierID, cashierShiftSales.CashierName, cashierShiftSales.ShiftNumber, firstCashier && isSameCashier),
                    PaidInPaidOutDetails = GetPaidInPaidOut(pettyCashList.Where(pettyCash => pettyCash.CashierID == cashierShiftSales.CashierID && pettyCash.ShiftNumber == cashierShiftSales.ShiftNumber).ToList()),
                    Rounding = GetRounding(cashierShiftSales.CashRoundedTotalAmount)
                });

                // Later shifts of this cashier pass false for the uncollected flag.
                isSameCashier = false;
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// One detail row per petty cash transaction; type 1 rows may carry an on-account payment
        /// ID, type 2 rows are tagged as tips, and rows posted to the reimbursement GL carry
        /// reimbursement lines.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoPaidInPaidOutDetails[] GetPaidInPaidOut(List<TransactionPettyCash> transactionPettyCashList) {
            var itemList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoPaidInPaidOutDetails>();
            foreach (var paidInPaidOut in transactionPettyCashList) {
                // PaymentID stays empty unless a type 1 row resolves to a positive payment ID.
                string paymentId = "";
                if (paidInPaidOut.PettyCashTypeID == 1) {
                    var tempPaymentId = OnAccountSalesService.GetPaymentIdByPettyCashId(paidInPaidOut.TransactionpettyCashId);
                    // A null or non-positive lookup result leaves PaymentID empty.
                    if (tempPaymentId != null && tempPaymentId.Value > 0) {
                        paymentId = tempPaymentId.Value.ToString();
                    }
                }

                // GLAccountID becomes empty for a null account number; ReimbursementDetails is
                // null unless the GL equals the configured reimbursement code, and then it is
                // fetched by the row's ID, which is 0 for grouped tip rows.
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoPaidInPaidOutDetails() {
                    Description = paidInPaidOut.Comments,
                    GLAccountID = string.IsNullOrEmpty(paidInPaidOut.GLAccountNumber) ? string.Empty : paidInPaidOut.GLAccountNumber,
                    Item = paidInPaidOut.TotalAmount,
                    ItemElementName = paidInPaidOut.PettyCashTypeID == 2 ? ItemChoiceType.Tip : ItemChoiceType.PettyCash,
                    PaymentID = paymentId,
                    ReimbursementDetails = paidInPaidOut.GLAccountNumber == ReimbursementGLAccountNumber ? ReimbursementDetails(paidInPaidOut.TransactionpettyCashId) : null
                });
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Lists the reimbursement lines behind one petty cash transaction, with department type,
        /// description, amount and subject code.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoPaidInPaidOutDetailsReimbursementDetails[] ReimbursementDetails(long transactionPettyCashId) {
            var itemList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoPaidInPaidOutDetailsReimbursementDetails>();

            var reimbursables = ReimbursableService.GetTransactionPettyCashReimbursableById(transactionPettyCashId);
            // A missing reimbursable record gives null rather than an empty array.
            if (reimbursables == null) {
                return null;
            }

            foreach (PettyCashReimbursement reimbursable in reimbursables.Reimbursements) {
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoPaidInPaidOutDetailsReimbursementDetails() {
                    DepartmentType = reimbursable.Department.DepartmentType,
                    Description = reimbursable.Description,
                    ReimbursementAmount = reimbursable.Amount ?? 0,
                    SubjectID = reimbursable.Subject.SubjectCode,
                });
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Builds the customer entries for one cashier shift: first customers with qualifying sales
        /// or payments, then customers that only have credit payments; each customer ID appears at
        /// most once.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSales[] GetCustomerSalesList(int cashierID, string cashierName, long shiftNumber, bool includeUncollectedWithNoPayment) {
            var itemList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSales>();
            // Customer IDs already emitted for this shift; it stops a customer with several sales,
            // or with both sales and credits, from being listed twice.
            List<long> customerIdList = new List<long>();

            // add to list for transactions
            foreach (OnAccountSale onAccountSale in OnAccountSaleList) {
                // Sales without a customer are skipped, and a customer already listed is not
                // checked again.
                if (onAccountSale.Customer != null && !customerIdList.Contains(onAccountSale.Customer.Id)) {
                    // HasCustomerSalesOrPayment must accept the customer before GetCustomerSales
                    // builds its entry, so customers with nothing for this shift are left out.
                    if (HasCustomerSalesOrPayment(onAccountSale.Customer.Id, cashierID, cashierName, shiftNumber, includeUncollectedWithNoPayment)) {
                        itemList.Add(GetCustomerSales(onAccountSale, cashierID, cashierName, shiftNumber, includeUncollectedWithNoPayment));
                        customerIdList.Add(onAccountSale.Customer.Id);
                    }
                }
            }

            // add to list for payments with no transactions
            foreach (Brinofen.QUAREBEX.BusinessObjects.Reporting.CustomerCredit creditPayment in CreditPayments) {
                // Credit payments only add customers not already listed from the sales loop.
                if (!customerIdList.Contains(creditPayment.CustomerId)) {
                    // The credit must be linked to a transaction summary and match clerk ID, shift
                    // number and business day; cashierName plays no part in this test.
                    if (creditPayment.TransactionSummaryId.HasValue && creditPayment.ClerkId == cashierID && creditPayment.CurrentShiftNumber == shiftNumber && creditPayment.BusinessDay == BusinessDay) {
                        // Credit rows without a control info amount are not reported.
                        if (creditPayment.ControlInfoAmount.HasValue) {
                            itemList.Add(GetCustomerSales(creditPayment, cashierID, cashierName, shiftNumber));
                            customerIdList.Add(creditPayment.CustomerId);
                        }
                    }
                }
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Returns a one-element array with the shift's rounding amount when the ShowRounding
        /// setting is on, otherwise an empty array.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoRounding[] GetRounding(decimal roundingAmount) {
            var itemList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoRounding>();
            if (ShowRounding) {
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoRounding() {
                    Amount = roundingAmount
                });
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Builds a customer entry from a sale's customer and gathers the customer's sales and
        /// payments for this shift through GetCustomerSalePayment.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSales GetCustomerSales(OnAccountSale onAccountSale, int cashierID, string cashierName, long shiftNumber, bool includeUncollectedWithNoPayment) {
            string custName = null;
            // The tax-exempt account name is preferred as CustomerName when present; CompanyName
            // below always uses the customer name.
            if (!string.IsNullOrEmpty(onAccountSale.Customer.TaxExemptAccountName)) {
                custName = onAccountSale.Customer.TaxExemptAccountName;
            }
            else {
                custName = onAccountSale.Customer.CustomerName;
            }
            return new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSales() {
                CustomerName = custName,
                CustomerNumber = onAccountSale.Customer.Id.ToString(),

                CompanyName = onAccountSale.Customer.CustomerName,
                StatusCode = onAccountSale.Customer.CustomerStatus == 0 ? "D" : "A",

                Items = GetCustomerSalePayment(onAccountSale.Customer.Id, cashierID, cashierName, shiftNumber, includeUncollectedWithNoPayment)
            };
        }

        /// <summary>
        /// Builds a customer entry from a credit payment's own customer fields and always passes
        /// false, so credit-only customers never report uncollected sales without payment.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSales GetCustomerSales(Brinofen.QUAREBEX.BusinessObjects.Reporting.CustomerCredit creditPayment, int cashierID, string cashierName, long shiftNumber) {
            return new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSales() {
                CustomerName = creditPayment.CustomerName,
                CustomerNumber = creditPayment.CustomerId.ToString(),

                CompanyName = creditPayment.CustomerName,
                StatusCode = creditPayment.CustomerStatus == 0 ? "D" : "A",

                Items = GetCustomerSalePayment(creditPayment.CustomerId, cashierID, cashierName, shiftNumber, false)
            };
        }

        /// <summary>
        /// Returns a mixed object array in this order: sales, payments grouped by control info,
        /// payments without control info, remaining credit payments, then uncollected sales with no
        /// payment; the credit list is built early so grouped payments can remove duplicates from
        /// it.
        /// </summary>
        public virtual object[] GetCustomerSalePayment(long customerId, int cashierID, string cashierName, long shiftNumber, bool includeUncollectedWithNoPayment) {
            var itemList = new List<object>();
            var customerPaymentList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPayment>();
            // Holds the non-sales amount still to be deducted while walking payments of a paid
            // sale that has no payment records; reset for each such sale.
            decimal nonSales = 0.0M;
            foreach (OnAccountSale onAccountSale in OnAccountSaleList) {
                if (onAccountSale.Customer != null && onAccountSale.Customer.Id == customerId && onAccountSale.TransactionSummary != null) {

                    // A sale row is emitted only for this clerk, shift and business day;
                    // ShiftNumber is stored as a string on the summary, so the long shift number
                    // is compared through ToString.
                    if (onAccountSale.TransactionSummary.ClerkID == cashierID && onAccountSale.TransactionSummary.ShiftNumber == shiftNumber.ToString() && onAccountSale.TransactionSummary.BusinessDay == BusinessDay) {
                        string tranType = string.Empty;
                        // SaleType is "OUTSIDE" or "OUTSIDE-TAXEXEMPT" for outside service,
                        // "TAXEXEMPT" for other tax-exempt sales, and empty for the rest.
                        if (onAccountSale.TransactionSummary.ServiceType == Brinofen.QUAREBEX.BusinessObjects.TransactionSummary.PosServiceType.Outside) {
                            if (onAccountSale.TransactionSummary.TaxExempt) {
                                tranType = "OUTSIDE-TAXEXEMPT";
                            }
                            else {
                                tranType = "OUTSIDE";
                            }
                        }
                        else if (onAccountSale.TransactionSummary.TaxExempt) {
                            tranType = "TAXEXEMPT";
                        }

                        itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerSale() {
                            Description = string.IsNullOrEmpty(onAccountSale.Description) ? "" : onAccountSale.Description,
                            InvoiceNumber = string.IsNullOrEmpty(onAccountSale.InvoiceNumber) ? "" : onAccountSale.InvoiceNumber,
                            SaleID = onAccountSale.TransactionSummary.Id.ToString(),
                            SalesAmount = onAccountSale.TransactionSummary.GrossSales,
                            SalesTax = onAccountSale.TransactionSummary.SalesTax,
                            SaleType = tranType,
                            TransactionID = onAccountSale.TransactionSummary.POSTransactionID.ToString(),
                        });
                    }
                }
            }

            // Credit payments for this customer, clerk, shift and day become payment rows held
            // back in customerPaymentList; they are appended near the end unless a grouped payment
            // removes a matching one first.
            foreach (Brinofen.QUAREBEX.BusinessObjects.Reporting.CustomerCredit creditPayment in CreditPayments.Where(p => p.CustomerId == customerId && p.ClerkId == cashierID && p.CurrentShiftNumber == shiftNumber && p.BusinessDay == BusinessDay).ToList<Brinofen.QUAREBEX.BusinessObjects.Reporting.CustomerCredit>()) {
                var paymentId = "";
                paymentId = creditPayment.TransactionControlInfoId.ToString();
                var controlInfoAmount = creditPayment.AppliedAmount;
                var totalControlInfoLength = creditPayment.ControlInfo.Length;
                // The payment type text follows a fixed prefix and one separator character.
                // Example: the prefix is 22 characters, so the start is 23, and a ControlInfo of
                // "OPShift Collected Sale CHECK" (28 characters) yields Substring(23, 5) =
                // "CHECK"; ControlInfo must be at least 23 characters long.
                var startOfPaymentTypeText = "OPShift Collected Sale".Length + 1;
                var paymentTypeLength = totalControlInfoLength - startOfPaymentTypeText;

                // Both OverpaymentAmount and TotalPaymentAmount take the credit's applied amount,
                // and PaymentAllocation stays null, which the removal test further down depends
                // on.
                customerPaymentList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPayment() {
                    CheckNumber = "",
                    CreditUsedAmount = 0,
                    OverpaymentAmount = controlInfoAmount,
                    PaymentAllocation = null,
                    PaymentID = paymentId,
                    PaymentType = TranslatePaymentType(creditPayment.ControlInfo.Substring(startOfPaymentTypeText, paymentTypeLength)),
                    TotalPaymentAmount = controlInfoAmount
                });
            }

            // Collects this customer's payments that came through a control info, limited to this
            // clerk, shift and business day.
            List<OnAccountSalePayment> onAccountPaymentList = new List<OnAccountSalePayment>();
            foreach (OnAccountSale onAccountSale in OnAccountSaleList) {
                if (onAccountSale.Payments != null && onAccountSale.Customer != null && onAccountSale.Customer.Id == customerId) {
                    foreach (var onAccountPayment in onAccountSale.Payments) {
                        //Collect and Basket payments only.
                        if (onAccountPayment.TransactionControlInfo != null
                            && onAccountPayment.TransactionControlInfo.TransactionSummary != null) {

                            if (onAccountPayment.TransactionControlInfo.TransactionSummary.ClerkID == cashierID
                                    && onAccountPayment.TransactionControlInfo.TransactionSummary.ShiftNumber == shiftNumber.ToString()
                                    && onAccountPayment.TransactionControlInfo.TransactionSummary.BusinessDay == BusinessDay) {
                                onAccountPaymentList.Add(onAccountPayment);
                            }
                        }
                    }
                }
            }

            //set all createdtimestamp to date only. This is due to sql time precision
            foreach (var p in onAccountPaymentList) {
                // Cuts each timestamp to its date, so payments under one control info that differ
                // only by time of day fall into the same group below.
                p.CreatedTimestamp = p.CreatedTimestamp != null ? p.CreatedTimestamp.Value.Date : (DateTime?)null;
            }

            // Each distinct pair of control info ID and date becomes one payment row; anonymous
            // types compare by value, so duplicates collapse.
            foreach (var transControlInfoIdDate in onAccountPaymentList.Where(payment => payment.TransactionControlInfo != null).Select(payment => new { payment.TransactionControlInfo.Id, payment.CreatedTimestamp }).Distinct().ToList()) {
                var paymentId = "";
                var totalPaymentAmount = 0.0M;
                var overpaymentAmount = 0.0M;
                var checkNumber = "";
                var paymentType = "";
                // Sorting by payment ID makes the lowest-ID payment the source of the payment ID,
                // check number and type.
                var paymentList = onAccountPaymentList.Where(x => x.CreatedTimestamp == transControlInfoIdDate.CreatedTimestamp && x.TransactionControlInfo.Id == transControlInfoIdDate.Id).OrderBy(y => y.Id).ToList();
                if (paymentList.Count > 0) {
                    // Payments without a timestamp take the overpayment stored on the control info
                    // itself.
                    if (transControlInfoIdDate.CreatedTimestamp == null) {
                        overpaymentAmount = paymentList.First().TransactionControlInfo.OverPayment;
                    }
                    else {
                        // When the control info created a credit, the overpayment is the sum of
                        // credit-applied events for this customer.
                        if (paymentList.First().TransactionControlInfo.IsCreditCreated) {
                            var creditList = paymentList.First().TransactionControlInfo.CustomerOnAccountBalanceEvents.Where(x => x.Customer.Id == customerId && x.Type == OnAccountBalanceEventType.CustomerCreditApplied).ToList();
                            overpaymentAmount = creditList.Sum(x => x.AppliedAmount);

                            //capture credit used
                            if (creditList.Any() && customerPaymentList.Any()) {
                                // The held-back credit row with the same control info ID, no
                                // allocation and the same amount is removed so the credit is not
                                // listed twice; if none matches, FirstOrDefault returns null and
                                // Remove does nothing.
                                var customerPayment = customerPaymentList.FirstOrDefault(x => x.PaymentID == creditList.First().TransactionControlInfo.Id.ToString()
                                    && x.PaymentAllocation == null && x.OverpaymentAmount == overpaymentAmount);
                                customerPaymentList.Remove(customerPayment); //remove from list
                            }
                        }
                        else if (paymentList.First().TransactionControlInfo.IsPaidOutCreated) {
                            // When the control info created a paid-out, the overpayment is the sum
                            // of paid-out event amounts for this customer, with missing amounts
                            // counted as 0.
                            var paidOutList = paymentList.First().TransactionControlInfo.CustomerOnAccountBalanceEvents.Where(x => x.Customer.Id == customerId && x.Type == OnAccountBalanceEventType.TransactionControlInfoPaidOutCreated).ToList();
                            overpaymentAmount = paidOutList.Sum(x => x.PaidOutAmount.GetValueOrDefault(0));
                        }
                        else {
                            overpaymentAmount = 0;
                        }
                    }
                    paymentId = paymentList.First().Id.ToString();
                    checkNumber = paymentList.First().CheckNumber;
                    paymentType = paymentList.First().TransactionControlInfo != null ? TranslatePaymentType(paymentList.First().TransactionControlInfo.PaymentTypeText) : "CASH";
                    // Total is the applied amounts plus overpayment. Example: applied 40.00 and
                    // 60.00 with overpayment 10.00 give 110.00.
                    totalPaymentAmount = paymentList.Sum(x => x.AppliedAmount.GetValueOrDefault(0)) + overpaymentAmount;

                    itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPayment() {
                        CheckNumber = checkNumber,
                        CreditUsedAmount = 0,
                        OverpaymentAmount = overpaymentAmount,
                        PaymentAllocation = GetPaymentAllocation(onAccountPaymentList, transControlInfoIdDate.Id.GetValueOrDefault(0), transControlInfoIdDate.CreatedTimestamp),
                        PaymentID = paymentId,
                        PaymentType = paymentType,
                        TotalPaymentAmount = totalPaymentAmount
                    });
                }
            }

            // Handles this customer's payments recorded without a control info; the transaction
            // payments of the sale's own transaction summary become the payment rows.
            foreach (OnAccountSale onAccountSale in OnAccountSaleList) {
                if (onAccountSale.Payments != null && onAccountSale.Payments.Count > 0 && onAccountSale.Customer != null && onAccountSale.Customer.Id == customerId) {
                    foreach (var existingOnAccountPayment in onAccountSale.Payments) {
                        // On Account Payments that had NO Tranaction Control Info Collection or Baskets
                        if (existingOnAccountPayment.TransactionControlInfo == null
                            && existingOnAccountPayment.OnAccountSale != null
                            && existingOnAccountPayment.OnAccountSale.TransactionSummary != null) {
                            if (existingOnAccountPayment.OnAccountSale.TransactionSummary.ClerkID == cashierID &&
                                existingOnAccountPayment.OnAccountSale.TransactionSummary.ShiftNumber == shiftNumber.ToString() &&
                                existingOnAccountPayment.OnAccountSale.TransactionSummary.BusinessDay == BusinessDay) {
                                foreach (var trans in TransactionPaymentService.GetByTransactionSummaryId(existingOnAccountPayment.OnAccountSale.TransactionSummary.Id, null)) {
                                    // Case-insensitive test against "ToBeCollected"; any other
                                    // code is a real tender and is reported unless a credit was
                                    // applied to this payment.
                                    if(String.Compare("ToBeCollected", trans.Code, true) != 0) {
                                        // Items "To be collected" will be reported in - the 'Uncollected transactions with no payment' section. "Sales and Adjustments Report"
                                        // Only report if there was NOT a credit applied - Credit Payment will be reported in - 'Prepayment applied to Outstanding Balance' section. "Sales and Adjustments Report"
                                        if (!existingOnAccountPayment.CreditAppliedFlag) { 
                                            itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPayment() {
                                                CheckNumber = "",
                                                CreditUsedAmount = existingOnAccountPayment.CreditAppliedFlag ? existingOnAccountPayment.AppliedAmount.Value : 0,
                                                OverpaymentAmount = 0,
                                                PaymentAllocation = GetPaymentAllocation(existingOnAccountPayment, trans),
                                                PaymentID = trans.TransactionPaymentID.ToString(),
                                                PaymentType = TranslatePaymentType(trans.Description),
                                                TotalPaymentAmount = trans.Amount
                                            });
                                        } 
                                    }
                                    else {
                                        // A to-be-collected tender is reported only when credit
                                        // was applied, as a zero-total CASH row whose
                                        // CreditUsedAmount is the applied amount; AppliedAmount
                                        // must then have a value.
                                        if (existingOnAccountPayment.CreditAppliedFlag) {
                                            itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPayment() {
                                                CheckNumber = "",
                                                CreditUsedAmount = existingOnAccountPayment.AppliedAmount.Value,
                                                OverpaymentAmount = 0,
                                                PaymentAllocation = GetPaymentAllocation(existingOnAccountPayment, null),
                                                PaymentID = trans.TransactionPaymentID.ToString(),
                                                PaymentType = TranslatePaymentType("CASH"),
                                                TotalPaymentAmount = 0,
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // On Account Sale paid with NO Payments. (Should never happen)
                else {
                    // The else branch is also reached for sales of other customers or without a
                    // customer; the checks here keep only paid sales of this customer that have no
                    // payment records.
                    if(onAccountSale.Payments == null || onAccountSale.Payments.Count == 0) {
                        if (onAccountSale.Paid && onAccountSale.Customer != null && onAccountSale.Customer.Id == customerId && onAccountSale.TransactionSummary != null) {
                            if (onAccountSale.TransactionSummary.ClerkID == cashierID && onAccountSale.TransactionSummary.ShiftNumber == shiftNumber.ToString() && onAccountSale.TransactionSummary.BusinessDay == BusinessDay) {
                                var transactionPaymentList = TransactionPaymentService.GetByTransactionSummaryId(onAccountSale.TransactionSummary.Id, null);
                                // A missing NonSales value counts as 0.
                                nonSales = onAccountSale.TransactionSummary.NonSales.HasValue ? onAccountSale.TransactionSummary.NonSales.Value : 0;

                                foreach (var transactionPayment in transactionPaymentList) {
                                    // For realized-payment sales the non-sales amount is taken off
                                    // the tenders in order. Example: NonSales 30.00 with tenders
                                    // 20.00 and 50.00 reports 0.00 and 40.00.
                                    if (nonSales != 0 && onAccountSale.Type == OnAccountSaleType.RealizedPayment) {
                                       if (transactionPayment.Amount > nonSales) {
                                            transactionPayment.Amount = transactionPayment.Amount - nonSales;
                                            nonSales = 0;
                                        }
                                        else {
                                            nonSales = nonSales - transactionPayment.Amount;
                                            transactionPayment.Amount = 0;
                                        }
                                    }
                                    itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPayment() {
                                        CheckNumber = "",
                                        CreditUsedAmount = 0,
                                        OverpaymentAmount = 0,
                                        PaymentAllocation = GetPaymentAllocation(onAccountSale, transactionPayment),
                                        PaymentID = transactionPayment.TransactionPaymentID.ToString(),
                                        PaymentType = TranslatePaymentType(transactionPayment.Description),
                                        TotalPaymentAmount = transactionPayment.Amount,
                                    });
                                }
                            }   
                        }
                    }
                }
            }

            // add payments to list
            foreach (var customerPayment in customerPaymentList) {
                itemList.Add(customerPayment);
            }

            // Only the first shift of the first cashier reaches this block, so an uncollected sale
            // without payment is listed once per export.
            if (includeUncollectedWithNoPayment) {
                foreach (OnAccountSale onAccountSale in OnAccountSaleList) {
                    if (onAccountSale.Customer != null && onAccountSale.Customer.Id == customerId) {
                        if (onAccountSale.UncollectedFlag
                          && onAccountSale.UncollectibleAmount != 0) {
                            // The sale must be marked uncollected with a non-zero amount and an
                            // uncollectible timestamp inside the day's open-close window.
                            if (onAccountSale.UncollectibleTimestamp >= DayOpen
                                && onAccountSale.UncollectibleTimestamp < DayClose) {
                                // A sale that has any payment tied to this business day, through a
                                // control info or its own summary, is left to the payment sections
                                // above.
                                var saleIsInBatch = false;
                                if (onAccountSale.Payments != null && onAccountSale.Payments.Count > 0) {
                                    foreach (var onAccountPayment in onAccountSale.Payments) {
                                        if (onAccountPayment.TransactionControlInfo != null
                                         && onAccountPayment.TransactionControlInfo.TransactionSummary != null
                                         && onAccountPayment.TransactionControlInfo.TransactionSummary.BusinessDay == BusinessDay) {
                                            saleIsInBatch = true;
                                            break;
                                        }
                                        else if (onAccountPayment.TransactionControlInfo == null
                                         && onAccountPayment.OnAccountSale.TransactionSummary != null
                                         && onAccountPayment.OnAccountSale.TransactionSummary.BusinessDay == BusinessDay) {
                                            saleIsInBatch = true;
                                            break;
                                        }
                                    }
                                }

                                if (!saleIsInBatch) {
                                    List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation> paymentAllocationList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation>();
                                    // The allocation carries the uncollectable amount only if this
                                    // POS transaction ID has not been reported yet; otherwise the
                                    // zero payment row below is still added, with an empty
                                    // allocation.
                                    if (onAccountSale.UncollectedFlag && onAccountSale.UncollectibleTimestamp >= DayOpen && onAccountSale.UncollectibleTimestamp < DayClose
                                        && !uncollectibleTransactionList.Contains(onAccountSale.TransactionSummary.POSTransactionID)) {
                                        paymentAllocationList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation() {
                                            PaymentAmount = 0,
                                            TransactionID = onAccountSale.TransactionSummary.POSTransactionID.ToString(),
                                            UncollectableAmount = onAccountSale.UncollectibleAmount,
                                            UncollectableAmountSpecified = true,
                                            TransactionDate = onAccountSale.TransactionSummary.BusinessDay
                                        });
                                        uncollectibleTransactionList.Add(onAccountSale.TransactionSummary.POSTransactionID);
                                    }

                                    // The placeholder row has payment ID "0", type CASH and zero
                                    // amounts; only its allocation carries the uncollectable
                                    // figure.
                                    itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPayment() {
                                        CheckNumber = "",
                                        CreditUsedAmount = 0,
                                        OverpaymentAmount = 0,
                                        PaymentAllocation = paymentAllocationList.ToArray(),
                                        PaymentID = "0",
                                        PaymentType = "CASH",
                                        TotalPaymentAmount = 0
                                    });
                                }
                            }
                        }
                    }
                }
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Decides whether GetCustomerSalesList should emit a customer for this shift by testing
        /// the same sale, control-info-payment and uncollected conditions that
        /// GetCustomerSalePayment uses; changes to one need matching changes to the other.
        /// </summary>
        private bool HasCustomerSalesOrPayment(long customerId, int cashierID, string cashierName, long shiftNumber, bool includeUncollectedWithNoPayment) {
            foreach (OnAccountSale onAccountSale in OnAccountSaleList) {
                // First test: any sale for this customer whose transaction summary matches clerk,
                // shift and business day; cashierName takes no part in any test here.
                if (onAccountSale.Customer != null && onAccountSale.Customer.Id == customerId && onAccountSale.TransactionSummary != null && onAccountSale.TransactionSummary.ClerkID == cashierID && onAccountSale.TransactionSummary.ShiftNumber == shiftNumber.ToString() && onAccountSale.TransactionSummary.BusinessDay == BusinessDay) {
                    return true;
                }
            }

            // Second test: any payment made through a control info whose summary matches this
            // clerk, shift and day.
            foreach (OnAccountSale onAccountSale in OnAccountSaleList) {
                if (onAccountSale.Payments != null && onAccountSale.Customer != null && onAccountSale.Customer.Id == customerId) {
                    foreach (var onAccountPayment in onAccountSale.Payments) {
                        //Collect and Basket payments only.
                        if (onAccountPayment.TransactionControlInfo != null
                            && onAccountPayment.TransactionControlInfo.TransactionSummary != null) {

                            if (onAccountPayment.TransactionControlInfo.TransactionSummary.ClerkID == cashierID
                                && onAccountPayment.TransactionControlInfo.TransactionSummary.ShiftNumber == shiftNumber.ToString()
                                && onAccountPayment.TransactionControlInfo.TransactionSummary.BusinessDay == BusinessDay) {
                                return true;
                            }
                        }
                    }
                }
            }

            // Third test, only when uncollected sales are included: an uncollected, non-zero sale
            // timed inside the day window and with no payment tied to this business day.
            if (includeUncollectedWithNoPayment) {
                foreach (OnAccountSale onAccountSale in OnAccountSaleList) {
                    if (onAccountSale.Customer != null && onAccountSale.Customer.Id == customerId) {
                        if (onAccountSale.UncollectedFlag
                          && onAccountSale.UncollectibleAmount != 0) {
                            if (onAccountSale.UncollectibleTimestamp >= DayOpen
                                && onAccountSale.UncollectibleTimestamp < DayClose) {
                                var saleIsInBatch = false;
                                if (onAccountSale.Payments != null && onAccountSale.Payments.Count > 0) {
                                    foreach (var onAccountPayment in onAccountSale.Payments) {
                                        if (onAccountPayment.TransactionControlInfo != null
                                         && onAccountPayment.TransactionControlInfo.TransactionSummary != null
                                         && onAccountPayment.TransactionControlInfo.TransactionSummary.BusinessDay == BusinessDay) {
                                            saleIsInBatch = true;
                                            break;
                                        }
                                        else if (onAccountPayment.TransactionControlInfo == null
                                         && onAccountPayment.OnAccountSale.TransactionSummary != null
                                         && onAccountPayment.OnAccountSale.TransactionSummary.BusinessDay == BusinessDay) {
                                            saleIsInBatch = true;
                                            break;
                                        }
                                    }
                                }

                                if (!saleIsInBatch) {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        private decimal GetOverPayment(OnAccountSalePayment payment) {
            decimal overpayment = 0.0M;
            if (payment != null && payment.TransactionControlInfo != null) {
                decimal appliedAmount = payment.TransactionControlInfo.OnAccountSalePayments.Sum(x => x.AppliedAmount.GetValueOrDefault());
                if (payment.TransactionControlInfo.ControlInfoAmount.HasValue
                    && payment.TransactionControlInfo.ControlInfoAmount.Value > appliedAmount) {
                    overpayment = payment.TransactionControlInfo.ControlInfoAmount.Value - appliedAmount;
                }
            }
            return overpayment;
        }

        /// <summary>
        /// Case-insensitive mapping of a payment description to "CASH", "CHECK" or, for anything
        /// else including null, "POSCREDIT".
        /// </summary>
        private string TranslatePaymentType(string paymentType) {
            if (string.Compare(paymentType, "CASH", true) == 0) {
                return "CASH";
            }
            else if (string.Compare(paymentType, "CHECK", true) == 0) {
                return "CHECK";
            }
            else {
                return "POSCREDIT";
            }
        }

        /// <summary>
        /// Builds allocations for every payment in the list that matches the control info ID and
        /// truncated timestamp; the first allocation of an uncollected sale inside the day window
        /// carries its uncollectable amount.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation[] GetPaymentAllocation(List<OnAccountSalePayment> paymentList, long paymentId, DateTime? createdTimeStamp) {
            var itemList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation>();

            foreach (var payment in paymentList) {
                if (payment.TransactionControlInfo.Id == paymentId
                    && payment.CreatedTimestamp == createdTimeStamp) {

                    // Example: two payments against the same uncollected sale give the first
                    // allocation its uncollectable amount, after which the ID is recorded, so the
                    // second gets 0.
                    if (payment.OnAccountSale.UncollectedFlag && payment.OnAccountSale.UncollectibleTimestamp >= DayOpen && payment.OnAccountSale.UncollectibleTimestamp < DayClose
                    && !uncollectibleTransactionList.Contains(payment.OnAccountSale.TransactionSummary.POSTransactionID)) {
                        itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation() {
                            PaymentAmount = payment.AppliedAmount ?? 0,
                            TransactionID = payment.OnAccountSale.TransactionSummary.POSTransactionID.ToString(),
                            UncollectableAmount = payment.OnAccountSale.UncollectibleAmount,
                            UncollectableAmountSpecified = true,
                            TransactionDate = payment.OnAccountSale.TransactionSummary.BusinessDay
                        });
                        uncollectibleTransactionList.Add(payment.OnAccountSale.TransactionSummary.POSTransactionID);
                    }
                    else {
                        // UncollectableAmountSpecified false leaves the zero uncollectable amount
                        // out of the serialized XML.
                        itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation() {
                            PaymentAmount = payment.AppliedAmount ?? 0,
                            TransactionID = payment.OnAccountSale.TransactionSummary.POSTransactionID.ToString(),
                            UncollectableAmount = 0,
                            UncollectableAmountSpecified = false,
                            TransactionDate = payment.OnAccountSale.TransactionSummary.BusinessDay
                        });
                    }
                }
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Single allocation for one payment: it uses the transaction payment amount when one is
        /// given, otherwise the payment's applied amount with null treated as 0.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation[] GetPaymentAllocation(OnAccountSalePayment onAccountSalePayment, TransactionPayment transactionPayment) {
            var itemList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation>();
            decimal appliedAmount = onAccountSalePayment.AppliedAmount.GetValueOrDefault();
            // Same once-per-transaction rule for the uncollectable amount as the list overload,
            // sharing uncollibleTransactionList with it.
            if (onAccountSalePayment.OnAccountSale.UncollectedFlag && onAccountSalePayment.OnAccountSale.UncollectibleTimestamp >= DayOpen && onAccountSalePayment.OnAccountSale.UncollectibleTimestamp < DayClose
                    && !uncollectibleTransactionList.Contains(onAccountSalePayment.OnAccountSale.TransactionSummary.POSTransactionID)) {
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation() {
                    PaymentAmount = transactionPayment == null ? appliedAmount : transactionPayment.Amount,
                    TransactionID = onAccountSalePayment.OnAccountSale.TransactionSummary.POSTransactionID.ToString(),
                    UncollectableAmount = onAccountSalePayment.OnAccountSale.UncollectibleAmount,
                    UncollectableAmountSpecified = true,
                    TransactionDate = onAccountSalePayment.OnAccountSale.TransactionSummary.BusinessDay
                });
                uncollectibleTransactionList.Add(onAccountSalePayment.OnAccountSale.TransactionSummary.POSTransactionID);
            }
            else {
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation() {
                    PaymentAmount = transactionPayment == null ? appliedAmount : transactionPayment.Amount,
                    TransactionID = onAccountSalePayment.OnAccountSale.TransactionSummary.POSTransactionID.ToString(),
                    UncollectableAmount = 0,
                    UncollectableAmountSpecified = false,
                    TransactionDate = onAccountSalePayment.OnAccountSale.TransactionSummary.BusinessDay
                });
            }
            return itemList.ToArray();
        }

        /// <summary>
        /// Single allocation for a paid sale with no payment records; transactionPayment must not
        /// be null because its amount is always read.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation[] GetPaymentAllocation(OnAccountSale onAccountSale, TransactionPayment transactionPayment) {
            var itemList = new List<CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation>();
            // Same uncollectable rule, keyed on the sale's own POS transaction ID.
            if (onAccountSale.UncollectedFlag && onAccountSale.UncollectibleTimestamp >= DayOpen && onAccountSale.UncollectibleTimestamp < DayClose
                    && !uncollectibleTransactionList.Contains(onAccountSale.TransactionSummary.POSTransactionID)) {
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation() {
                    PaymentAmount = transactionPayment.Amount,
                    TransactionID = onAccountSale.TransactionSummary.POSTransactionID.ToString(),
                    UncollectableAmount = onAccountSale.UncollectibleAmount,
                    UncollectableAmountSpecified = true,
                    TransactionDate = onAccountSale.TransactionSummary.BusinessDay
                });
                uncollectibleTransactionList.Add(onAccountSale.TransactionSummary.POSTransactionID);
            }
            else {
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation() {
                    PaymentAmount = transactionPayment.Amount,
                    TransactionID = onAccountSale.TransactionSummary.POSTransactionID.ToString(),
                    UncollectableAmount = 0,
                    UncollectableAmountSpecified = false,
                    TransactionDate = onAccountSale.TransactionSummary.BusinessDay
                });
            }
            return itemList.ToArray();
        }

        /// <summary>
        /// Builds the other-cash section: employee meal count and amount from two KPI calculators,
        /// one on-demand row per digital channel record, and the closing change fund.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoOtherCashInfo GetOtherCashInfo() {
            //Employee Meals
            var employeeDiscountsCountKpi = new QuarebexEmployeeDiscountsCountKpi(EntityId);
            var employeeDiscountsKpi = new QuarebexEmployeeDiscountsKpi(EntityId);

            //OnDemand Credits
            var onDemandList = TransactionSummaryService.GetOnDemandByEntityDate(EntityId, BusinessDay);
            List<CashDaySummaryTypeCashDaySummaryInfoOtherCashInfoOnDemandDetails> itemList = new List<CashDaySummaryTypeCashDaySummaryInfoOtherCashInfoOnDemandDetails>();
            foreach (var onDemand in onDemandList) {
                // NetTax is taken from GSTAmount and ThirdPartyTax from Tax on each on-demand
                // record.
                itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoOtherCashInfoOnDemandDetails() {
                    DigitalChannelId = onDemand.OtherInfo1,
                    TransactionCount = onDemand.TransactionCount.ToString(),
                    NetSales = onDemand.NetSales,
                    NetTax = onDemand.GSTAmount,
                    ThirdPartyTax = onDemand.Tax
                });
            }

            // Employee meal figures add up the per-cashier KPI values for the day;
            // ClosingChangeFundAmount uses the same service call as the smart-safe closing total.
            return new CashDaySummaryTypeCashDaySummaryInfoOtherCashInfo() {
                EmployeeMeals = new SalesItemType() { Count = employeeDiscountsCountKpi.GetKpiListByCashier(BusinessDay).Sum(x => x.Value).ToString(), Amount = employeeDiscountsKpi.GetKpiListByCashier(BusinessDay).Sum(x => x.Value) },
                OnDemand = itemList.ToArray(),
                ClosingChangeFundAmount = BankingFloatCountService.GetChangeFundBalanceByEntityDate(EntityId, BusinessDay),
            };
        }

        /// <summary>
        /// Emits sales-tax rows for three control-info categories in the order TOTAL, EXEMPT, PIF;
        /// each category is grouped by control info and the two other-info fields, with counts and
        /// amounts summed.
        /// </summary>
        public virtual CashDaySummaryTypeCashDaySummaryInfoSalesTaxDetailInfo[] GetSalesTaxDetailInfo() {
            var itemList = new List<CashDaySummaryTypeCashDaySummaryInfoSalesTaxDetailInfo>();

            //Total
            var totalList = TransactionControlInfoService.ListByEntityDateControlInfo(EntityId, BusinessDay, "TaxReportCategory")
                .GroupBy(ci => new { ci.ControlInfo, ci.OtherInfo1, ci.OtherInfo2 })
                .Select(g => new TransactionControlInfo { ControlInfo = g.Key.ControlInfo, OtherInfo1 = g.Key.OtherInfo1, OtherInfo2 = g.Key.OtherInfo2, ControlInfoCount = g.Sum(x => x.ControlInfoCount), ControlInfoAmount = g.Sum(x => x.ControlInfoAmount) })
                .ToList();

            if (totalList != null && totalList.Count > 0) {
                foreach (var tax in totalList) {
                    // Item takes OtherInfo1 and ReportCategory takes OtherInfo2, while NetTax is
                    // filled from the summed ControlInfoCount cast to decimal.
                    itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoSalesTaxDetailInfo() {
                        Item = tax.OtherInfo1,
                        ItemElementName = ItemChoiceType1.TotalSalesAmount,
                        NetSales = tax.ControlInfoAmount,
                        NetTax = (decimal)tax.ControlInfoCount,
                        ReportCategory = tax.OtherInfo2,
                        TaxType = "TOTAL"
                    });
                }
            }

            //Exempt
            var exemptList = TransactionControlInfoService.ListByEntityDateControlInfo(EntityId, BusinessDay, "TaxExemptSales")
                .GroupBy(ci => new { ci.ControlInfo, ci.OtherInfo1, ci.OtherInfo2 })
                .Select(g => new TransactionControlInfo { ControlInfo = g.Key.ControlInfo, OtherInfo1 = g.Key.OtherInfo1, OtherInfo2 = g.Key.OtherInfo2, ControlInfoCount = g.Sum(x => x.ControlInfoCount), ControlInfoAmount = g.Sum(x => x.ControlInfoAmount) })
                .ToList();

            if (exemptList != null && exemptList.Count > 0) {
                foreach (var tax in exemptList) {
                    // Exempt rows use the same grouping and field mapping, tagged with the
                    // tax-exempt element and type "EXEMPT".
                    itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoSalesTaxDetailInfo() {
                        Item = tax.OtherInfo1,
                        ItemElementName = ItemChoiceType1.TaxExemptAmount,
                        NetSales = tax.ControlInfoAmount,
                        NetTax = (decimal)tax.ControlInfoCount,
                        ReportCategory = tax.OtherInfo2,
                        TaxType = "EXEMPT"
                    });
                }
            }

            //Prepayment applied to outstanding balance
            var pifList = TransactionControlInfoService.ListByEntityDateControlInfo(EntityId, BusinessDay, "TaxPIF")
                .GroupBy(ci => new { ci.ControlInfo, ci.OtherInfo1, ci.OtherInfo2 })
                .Select(g => new TransactionControlInfo { ControlInfo = g.Key.ControlInfo, OtherInfo1 = g.Key.OtherInfo1, OtherInfo2 = g.Key.OtherInfo2, ControlInfoCount = g.Sum(x => x.ControlInfoCount), ControlInfoAmount = g.Sum(x => x.ControlInfoAmount) })
                .ToList();

            if (pifList != null && pifList.Count > 0) {
                foreach (var tax in pifList) {
                    // Prepayment-applied rows use the same mapping with the prepayment element and
                    // type "PIF".
                    itemList.Add(new CashDaySummaryTypeCashDaySummaryInfoSalesTaxDetailInfo() {
                        Item = tax.OtherInfo1,
                        ItemElementName = ItemChoiceType1.PrepaymentAppliedAmount,
                        NetSales = tax.ControlInfoAmount,
                        NetTax = (decimal)tax.ControlInfoCount,
                        ReportCategory = tax.OtherInfo2,
                        TaxType = "PIF"
                    });
                }
            }

            return itemList.ToArray();
        }
        #endregion
    }
}
