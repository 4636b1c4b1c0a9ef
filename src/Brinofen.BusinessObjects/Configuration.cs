/*
 * Holds per-entity configuration values as name and value strings, plus an enum listing
 * configuration names.
 */
namespace Brinofen.BusinessObjects
{
    public class Configuration
    {
        public string Name { get; set; }

        public long EntityID { get; set; }

        /// <summary>
        /// Held as a string, so callers convert it to the type they need.
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// Members have no explicit values, so each number follows declared order from 0; inserting a
    /// member shifts every later number.
    /// </summary>
    public enum ConfigurationEnum
    {
        ArtsExportControlInfoDiscounts,
        ArtsExportControlInfoTransCol,
        ArtsExportControlTransaction,
        ArtsExportExtensionTag,
        ArtsExportMatchSequence,
        ArtsExportReceiptNumberFromPosTransaction,
        ArtsExportSOS,
        ArtsPosLogCashbackCode,
        ArtsPosLogItemLevelTax,
        ArtsPosLogMinutesOffset,
        ArtsPosLogTax,
        ArtsPosLogUsePaymentDescriptionOnly,
        ArtsPosLogVoidOperatorAsAuthoriser,
        ArtsTransactionSequenceNumber,
        CashShowRounding,
        CashVarianceGLAccount,
        PettyCashReimbursementGlCode,
        PosTipFormat
    }
}
