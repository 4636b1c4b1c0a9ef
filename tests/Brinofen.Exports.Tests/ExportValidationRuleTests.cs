/*
 * Tests each export rule group by registering its definition in a fresh DataStore, seeding the
 * rows its rule reads, and validating a task for a date range through the rule service. Validate
 * returns the messages the group leaves on the task, so an empty array means validation passed.
 * Each test replaces DataStore.Current first, because definitions, periods and days are all read
 * from it.
 */
using System;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.BusinessObjects.Reporting.Exports;
using Brinofen.Common;
using Brinofen.Data.Core;
using Brinofen.Exports.ExportRules.KFCUK;
using Brinofen.Exports.ExportRules.QUAREBEX;
using Brinofen.Exports.ExportRules.Ralvefen;
using Brinofen.QUAREBEX.BusinessObjects;
using Brinofen.Services.Interfaces;
using Xunit;

namespace Brinofen.Exports.Tests
{
    public class ExportValidationRuleTests
    {
        private const long EntityId = 7;
        /// <summary>
        /// Dates are relative to today because the Daily, Weekly and Monthly groups judge a range
        /// against the current day or period.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// Entity 0 registers a global group, as the override test shows. ClassName is the full
        /// type name of the group class.
        /// </summary>
        private static void AddGroup(long definitionId, long entityId, string name, Type type)
        {
            DataStore.Current.RuleGroupDefinitions.Add(new RuleGroupDefinition
            {
                RuleGroupDefinitionID = definitionId, Module = RuleModule.Exports, EntityID = entityId, Name = name, ClassName = type.FullName
            });
        }

        /// <summary>
        /// Loads the groups for the entity, runs the one with the given name on a task carrying the
        /// range and vendor, and returns the resulting messages in order.
        /// </summary>
        private static string[] Validate(string name, DateTime start, DateTime end, long vendorId = 0, long entityId = EntityId)
        {
            var task = new XSLTExportTask { ExportEntityID = entityId, ExportStartDate = start, ExportEndDate = end, VendorID = vendorId };
            IoC.Resolve<IRuleService>().LoadByEntityId(RuleModule.Exports, entityId).ValidateByName(task, name);
            return task.ValidationResults.Select(r => r.Message).ToArray();
        }

        /// <summary>
        /// Two fiscal periods: month 4 ended four days ago, and month 5 runs from three days ago to
        /// three days ahead, so it contains today.
        /// </summary>
        private static void SeedPeriods()
        {
            DataStore.Current.Periods.Add(new Period { sFiscalYear = 2030, MonthNo = 4, iPeriodBegin_dt = Today.AddDays(-10), iPeriodEnd_dt = Today.AddDays(-4) });
            DataStore.Current.Periods.Add(new Period { sFiscalYear = 2030, MonthNo = 5, iPeriodBegin_dt = Today.AddDays(-3), iPeriodEnd_dt = Today.AddDays(3) });
        }

        [Fact]
        public void ArtsGroupFailsWithoutTransactionsInTheDates()
        {
            DataStore.Current = new DataStore();
            AddGroup(1, 0, "ARTS", typeof(ARTSExportValidationRuleGroup));
            // The business day of five days ago runs until 04:00 four days ago, so the transaction
            // at 01:00 that day falls inside it.
            DataStore.Current.MxDays.Add(new MxDay { EntityID = EntityId, CalendarDay = Today.AddDays(-5), DayOpen = Today.AddDays(-5).AddHours(6), DayClose = Today.AddDays(-4).AddHours(4) });
            DataStore.Current.ArtsTransactionSummaries.Add(new ArtsTransactionSummary { EntityID = EntityId, TransactionDate = Today.AddDays(-4).AddHours(1) });
            DataStore.Current.ArtsTransactionSummaries.Add(new ArtsTransactionSummary { EntityID = EntityId, BusinessDay = Today.AddDays(-2), ControlTransaction = "CashIn" });

            // The only row two days ago is a CashIn control transaction, and per this assertion it
            // does not count as a transaction.
            Assert.Equal(new[] { "No Transaction." }, Validate("ARTS", Today.AddDays(-2), Today.AddDays(-1)));
            // The 01:00 transaction does not count for four days ago because it belongs to the
            // earlier business day. The range from six to five days ago covers it and passes.
            Assert.Equal(new[] { "No Transaction." }, Validate("ARTS", Today.AddDays(-4), Today.AddDays(-4)));
            Assert.Empty(Validate("ARTS", Today.AddDays(-6), Today.AddDays(-5)));
        }

        [Fact]
        public void DailyGroupFailsWhenTheBusinessDayIsNotClosed()
        {
            DataStore.Current = new DataStore();
            AddGroup(1, 0, "Daily", typeof(DailyExportValidationRuleGroup));
            // Today's day closes at 04:00 tomorrow, and yesterday's closes one second before
            // midnight, so only yesterday counts as closed.
            DataStore.Current.MxDays.Add(new MxDay { EntityID = EntityId, CalendarDay = Today, DayOpen = Today.AddHours(6), DayClose = Today.AddDays(1).AddHours(4) });
            DataStore.Current.MxDays.Add(new MxDay { EntityID = EntityId, CalendarDay = Today.AddDays(-1), DayOpen = Today.AddHours(-18), DayClose = Today.AddSeconds(-1) });

            Assert.Equal(new[] { "Business day is not closed yet" }, Validate("Daily", Today, Today));
            Assert.Empty(Validate("Daily", Today.AddDays(-1), Today.AddDays(-1)));
        }

        [Fact]
        public void WeeklyGroupFailsForTheCurrentPeriod()
        {
            DataStore.Current = new DataStore();
            AddGroup(1, 0, "Weekly", typeof(WeeklyExportValidationRuleGroup));
            SeedPeriods();

            // A range equal to the current period fails, while the whole previous period passes.
            Assert.Equal(new[] { "Weekly exports are not generated yet" }, Validate("Weekly", Today.AddDays(-3), Today.AddDays(3)));
            Assert.Empty(Validate("Weekly", Today.AddDays(-10), Today.AddDays(-4)));
        }

        [Fact]
        public void MonthlyGroupFailsWhenTheEndDateIsInTheCurrentFiscalMonth()
        {
            DataStore.Current = new DataStore();
            AddGroup(1, 0, "Monthly", typeof(MonthlyExportValidationRuleGroup));
            SeedPeriods();

            // The start is the same in both calls. An end two days ago lies in month 5, the
            // current fiscal month, and fails. An end four days ago lies in month 4 and passes.
            Assert.Equal(new[] { "Monthly exports are not generated yet" }, Validate("Monthly", Today.AddDays(-10), Today.AddDays(-2)));
            Assert.Empty(Validate("Monthly", Today.AddDays(-10), Today.AddDays(-4)));
        }

        [Fact]
        public void SafetyStockGroupFailsForAVendorNotInItsRules()
        {
            DataStore.Current = new DataStore();
            AddGroup(1, 0, "SafetyStock", typeof(SafetyStockExportRuleGroup));
            // Only vendor 11 belongs to group definition 1. Vendor 12's rule sits under definition
            // 2, so it is rejected.
            DataStore.Current.SafetyStockExportVendorRules.Add(new SafetyStockExportVendorRule { RuleGroupDefinitionID = 1, VendorId = 11 });
            DataStore.Current.SafetyStockExportVendorRules.Add(new SafetyStockExportVendorRule { RuleGroupDefinitionID = 2, VendorId = 12 });

            Assert.Equal(new[] { "Vendor is not selected for the export." }, Validate("SafetyStock", Today, Today, 12));
            Assert.Empty(Validate("SafetyStock", Today, Today, 11));
        }

        [Fact]
        public void FinalizeDayGroupFailsForOpenShiftsAndTbcSalesWithoutSalesMix()
        {
            DataStore.Current = new DataStore();
            AddGroup(1, 0, "FinalizeDay", typeof(FinalizeDayValidationRuleGroup));
            DataStore.Current.OperatorShifts.Add(new OperatorShift { EntityID = EntityId, BusinessDay = Today, ClerkName = "Ann", ShiftNumber = 2 });
            DataStore.Current.OnAccountSalesSummaries.Add(new OnAccountSalesSummary { EntityID = EntityId, BusinessDay = Today, GrossSales = 25.50m });

            // The shift message comes before the sales mix message, and it names the clerk and the
            // shift number.
            Assert.Equal(new[] { "Operator shifts are not closed: Ann shift 2", "There are TBC account sales with no sales mix assigned." },
                Validate("FinalizeDay", Today, Today));

            // Closing the shift and giving the summary an OnAccountSalesId clear both messages.
            DataStore.Current.OperatorShifts[0].IsClosed = true;
            DataStore.Current.OnAccountSalesSummaries[0].OnAccountSalesId = 3;
            Assert.Empty(Validate("FinalizeDay", Today, Today));
        }

        [Fact]
        public void EntityGroupOverridesTheGlobalGroupOfTheSameName()
        {
            DataStore.Current = new DataStore();
            // Both groups share a name. Entity 7 gets its own Daily group, which returns no
            // messages without a seeded day. Entity 8 has no group of its own, so it falls back to
            // the global ARTS group.
            AddGroup(1, 0, "BankClose", typeof(ARTSExportValidationRuleGroup));
            AddGroup(2, EntityId, "BankClose", typeof(DailyExportValidationRuleGroup));

            Assert.Empty(Validate("BankClose", Today.AddDays(-1), Today.AddDays(-1)));
            Assert.Equal(new[] { "No Transaction." }, Validate("BankClose", Today.AddDays(-1), Today.AddDays(-1), 0, 8));
        }
    }
}
