/*
 * Enum of banking-close validation messages; each member's text comes from its EnumDescription
 * attribute.
 */
using RENVATEC.Utilities;

namespace Brinofen.Services.Cash.Rules
{
    public enum BankingCloseValidationLocalisation
    {
        [EnumDescription("There are TBC account sales with no sales mix assigned.")]
        NoSalesMixAssignedForTbcAccounts
    }
}
