/*
 * Builds the product mix export for one entity and business day: per-item promotional, sold,
 * sampled, waste and refund counts, serialized to XML. GenerateExport puts the store number and
 * business date around the detail lines from GetProductMixDetailInfo. That method splits the
 * service rows into refund rows and non-refund rows. Non-refund rows become POS and MANUAL lines,
 * and refund totals are then attached to existing lines or added as refund-only lines. Counts are
 * written as strings.
 */
using Brinofen.BusinessObjects;
using Brinofen.Common.Domain;
using Brinofen.Common.Serialization;
using Brinofen.Exports.Interfaces;
using Brinofen.Services;
using Brinofen.Services.Interfaces;
using Brinofen.WebServiceClient.QUAREBEXCashManagementService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brinofen.Exports.ClientExports.QUAREBEX
{
    public class ProductMix 
    {
        protected long EntityId { get; set; }
        protected DateTime BusinessDay { get; set; }

        private Entity _entity;
        protected Entity Entity => _entity ?? (_entity = EntityService.GetEntityByEntityID(EntityId, true));

        public ProductMix(long entityId, DateTime businessDay)
        {
            EntityId = entityId;
            BusinessDay = businessDay;
        }
        public static System.Xml.XmlDocument Export(long entityId, DateTime businessDay)
        {
            var productMix = new ProductMix(entityId, businessDay);
            var exportData = productMix.GenerateExport();
            var serializationHelper = new SerializationHelper();
            return serializationHelper.SerializeToXmlDocument(exportData);
        }

        public virtual ProductMixType GenerateExport()
        {
            var bankingClose = BankingCloseService.GetBankingCloseByBankingDate(BusinessDay, EntityId);
            
            return new ProductMixType
            {
                LocationNumber = Entity.StoreNumber,
                BusinessDate = BusinessDay,
                ProductMixInfo = GetProductMixDetailInfo()
            };
        }
        /// <summary>
        /// Rows whose item code is "Undefined", or whose brand equals one fixed brand name, are
        /// left out in both passes. Both comparisons ignore case.
        /// </summary>
        public virtual ProductMixTypeProductMixDetailInfo[] GetProductMixDetailInfo()
        {
            var productMixDetails = new List<ProductMixTypeProductMixDetailInfo>();
            var productMixAdditionalInfos = TransactionSalesItemService.GetProductMixForExport(EntityId, BusinessDay);
            // A row goes into exactly one of the two lists, depending on whether its RefundCount
            // is zero.
            var refunds = productMixAdditionalInfos.FindAll(x => (x.RefundCount != 0));
            var nonRefunds = productMixAdditionalInfos.FindAll(x => (x.RefundCount == 0));
            foreach (var productMixAdditionalInfo in nonRefunds)
            {
                if (string.Compare(productMixAdditionalInfo.ItemCode, "Undefined", StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(productMixAdditionalInfo.Brand, "Dwarf House", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    // A POS line is written when any of the POS promo, sold, sampled or waste
                    // counts is nonzero. Its RefundCount starts as "0" and may be filled in below.
                    if (productMixAdditionalInfo.POSPromoCount != 0 || productMixAdditionalInfo.SoldCount != 0 || productMixAdditionalInfo.POSSampledCount != 0 || productMixAdditionalInfo.POSWasteCount != 0)
                    {
                        productMixDetails.Add(new ProductMixTypeProductMixDetailInfo
                        {
                            ItemDescription = productMixAdditionalInfo.Description,
                            ItemID = productMixAdditionalInfo.ItemCode,
                            ItemSalesSource = "POS",
                            PromotionalCount = productMixAdditionalInfo.POSPromoCount.ToString(),
                            SoldCount = productMixAdditionalInfo.SoldCount.ToString(),
                            SampledCount = productMixAdditionalInfo.POSSampledCount.ToString(),
                            WasteCount = productMixAdditionalInfo.POSWasteCount.ToString(),
                            UnitPrice = Convert.ToDecimal(productMixAdditionalInfo.SoldUnitPrice),
                            ItemEntryDate = productMixAdditionalInfo.ItemEntryDate,
                            RefundCount = "0"
                        });
                    }
                    // One non-refund row can produce both a POS line and a MANUAL line. The MANUAL
                    // line always has SoldCount "0" and takes its counts from the Other* fields.
                    if (productMixAdditionalInfo.OtherPromoCount != 0 || productMixAdditionalInfo.OtherSampledCount != 0 || productMixAdditionalInfo.OtherWasteCount != 0)
                    {
                        productMixDetails.Add(new ProductMixTypeProductMixDetailInfo
                        {
                            ItemDescription = productMixAdditionalInfo.Description,
                            ItemID = productMixAdditionalInfo.ItemCode,
                            ItemSalesSource = "MANUAL",
                            PromotionalCount = productMixAdditionalInfo.OtherPromoCount.ToString(),
                            SoldCount = "0",
                            SampledCount = productMixAdditionalInfo.OtherSampledCount.ToString(),
                            WasteCount = productMixAdditionalInfo.OtherWasteCount.ToString(),
                            UnitPrice = Convert.ToDecimal(productMixAdditionalInfo.SoldUnitPrice),
                            ItemEntryDate = productMixAdditionalInfo.ItemEntryDate,
                            RefundCount = "0"
                        });
                    }
                }
            }
            // Refund handling is skipped entirely when no row has a nonzero RefundCount, so every
            // line keeps RefundCount "0".
            if (refunds.Any())
            {
                // GroupBy keeps lines in the order they were first added, so only the first line
                // per item gets the refund total, and that is the POS line when one exists. For
                // example, an item with POS and MANUAL lines and refund rows of 2 and 1 gets "3"
                // on POS and "0" on MANUAL.
                foreach (var item in productMixDetails.GroupBy(x=>x.ItemID).Select(x=>x.FirstOrDefault()))
                {
                    item.RefundCount = refunds.Where(x=>x.ItemCode == item.ItemID).Sum(x=>x.RefundCount).ToString();
                }
                // Refund rows for items that have no detail line are grouped by item code and
                // become one POS line each, with zero counts. ToList runs the query before the
                // loop adds lines, so productMixDetails is not enumerated while it is being
                // modified, which would throw InvalidOperationException.
                foreach (var refund in refunds.Where(x => string.Compare(x.ItemCode, "Undefined", StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(x.Brand, "Dwarf House", StringComparison.OrdinalIgnoreCase) != 0
                    && !productMixDetails.Any(d => d.ItemID == x.ItemCode)).GroupBy(x => x.ItemCode).ToList())
                {
                    // The description, unit price and entry date come from the first refund row in
                    // the group, and RefundCount is the sum over the whole group.
                    productMixDetails.Add(new ProductMixTypeProductMixDetailInfo
                    {
                        ItemDescription = refund.First().Description,
                        ItemID = refund.Key,
                        ItemSalesSource = "POS",
                        PromotionalCount = "0",
                        SoldCount = "0",
                        SampledCount = "0",
                        WasteCount = "0",
                        UnitPrice = Convert.ToDecimal(refund.First().SoldUnitPrice),
                        ItemEntryDate = refund.First().ItemEntryDate,
                        RefundCount = refund.Sum(x => x.RefundCount).ToString()
                    });
                }
            }
            return productMixDetails.ToArray();
        }
    }
}
