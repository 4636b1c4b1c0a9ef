/*
 * Delivers month-end inventory cost data to the inventory cost web service. DeliveryFile reads
 * only the period date from an XML marker file and then sends two payloads in order: a cost
 * summary per inventory type and a count detail per item, both built from inventory data for the
 * entity. Each Deliver method audits its call, then retries building and sending its payload with
 * a new service client on every attempt. Each Get method audits again and maps the inventory rows
 * into the service contract types. A summary that finally fails throws out of DeliveryFile, so the
 * item detail is never sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.IO;
using Brinofen.Exports.Interfaces;
using Brinofen.BusinessObjects;
using Brinofen.Services;
using Brinofen.WebServiceClient.QUAREBEX;
using Brinofen.Contracts;
using Brinofen.Financial.BusinessObjects;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Brinofen.Contracts.QUAREBEXInventoryCostService;
using Brinofen.Web.HttpClient;
using Brinofen.Inventory.BusinessObjects;

namespace Brinofen.Exports.ExportsDelivery.QUAREBEX
{
    /// <summary>
    /// 
    /// The Brinofen.Exports.ExportsDelivery.QUAREBEX library provides the functionality for the
    /// exports from inventory system to corporate financial system that are
    /// implemented through web service calls.
    /// 
    /// </summary>
    public class MonthEndExport : BasicAuthenticationRestClient, IWebServiceDelivery
    {
        /// <summary>
        /// The Deliver loops make a first attempt plus this many retries, four calls in all, with
        /// no delay between them.
        /// </summary>
        private const Int32 _retries = 3; // Number of times to retry web service connection             

        /// <summary>
        /// Event type given to every audit item this class creates through GetAuditItem.
        /// </summary>
        private AuditItem.AuditEvent _event = AuditItem.AuditEvent.InventoryCostExport;
        private AuditItem.AuditEvent _warning = AuditItem.AuditEvent.InventoryCostExportWarning;
        private AuditItem.AuditEvent _error = AuditItem.AuditEvent.InventoryCostExportError;

        /// <summary>
        /// Calls the legacy web service for sending back InventoryCostDetail
        /// </summary>
        public void DeliveryFile(Int64 entityID, String fileName, String endpointAddress, String clientCertificate, String partnerId, String username, String password, String storeNumber)
        {
            // Anything thrown here goes to the Service Policy handler, including a delivery that
            // used up its retries. The handler either rethrows it or swallows it, in which case
            // the method returns normally.
            try
            {
                MarkMonthEndExport markMonthEndExport;

                using (StreamReader sr = new StreamReader(fileName))
                {
                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(MarkMonthEndExport));
                    markMonthEndExport = (MarkMonthEndExport)serializer.Deserialize(sr);
                    sr.Close();
                }

                // The file supplies only ApplicablePeriod. The exported figures come from current
                // inventory data, not from the file.
                DateTime periodDate = markMonthEndExport.ApplicablePeriod;
                // The summary goes first; if it throws, DeliverItemCountData is never reached.
                DeliverSummaryCountData(entityID, periodDate, endpointAddress, clientCertificate);
                DeliverItemCountData(entityID, periodDate, endpointAddress, clientCertificate);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Service Policy"))
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Audits the delivery request, then tries to build and send the inventory cost summary. A
        /// nonzero ErrorCode from GetSummaryCountData becomes an exception, so an invalid store is
        /// retried like any service error.
        /// </summary>
        public void DeliverSummaryCountData(Int64 entityID, DateTime periodDate, String endpointAddress, String clientCertificate)
        {
            // Create the Audit Item for the Delivery process
            AuditItem auditItem = this.GetAuditItem(_event);

            // Set the User Entity ID
            auditItem.UserEntityID = (Int32)entityID;

            // Set the Audit Title
            auditItem.AuditTitle = String.Format("StockCountService: Delegate DeliverSummaryCountData(long entityID, DateTime periodDate) Invoked");

            // Set the Description
            auditItem.AuditDetails = String.Format("DeliverSummaryCountData({0}, {1})", entityID, periodDate.Date.ToString());

            // Put the Audit on the Queue
            AuditService.Audit(new AuditableItem(auditItem));

            // Start the retry loop
            Int32 retryAttempts = 0;
            // retryAttempts rises at the top of each pass, so attempts run from 1 to 4. A failure
            // on attempt 4 leaves it at 4, which exceeds _retries and rethrows, while earlier
            // failures loop again at once.
            while (retryAttempts <= _retries)
            {
                InventoryCostService inventorycostService = null;
                try
                {
                    retryAttempts++;

                    // Get the Service
                    inventorycostService = new InventoryCostService(endpointAddress, clientCertificate);

                    // get the Store Number
                    String storeNumber = EntityService.GetStoreNumberByEntityID(entityID);

                    // Get the iput data object
                    ServiceResponse<InventoryCostSummaryType> summaryResponse = this.GetSummaryCountData(storeNumber, periodDate);
                    // GetSummaryCountData writes its own request audit, so each retried attempt
                    // adds one more audit entry.
                    if (summaryResponse.ErrorCode != 0)
                    {
                        throw new InvalidOperationException(summaryResponse.Message);
                    }
                    InventoryCostSummaryType summaryData = summaryResponse.Data;

                    // Call the Service
                    inventorycostService.ImportInventoryCostSummary(summaryData);
                    // break leaves the loop after a successful import, and the finally block still
                    // closes the client first.
                    break;
                }
                catch (Exception)
                {
                    if (retryAttempts > _retries)
                    {
                        throw;
                    }
                    continue;
                }
                finally
                {
                    // Each attempt opens its own client and closes it here, whether the call
                    // succeeded or failed.
                    if (inventorycostService != null) { inventorycostService.Close(); }
                }
            }
        }

        /// <summary>
        /// Builds the cost summary per inventory type for a store and period. The store number is
        /// resolved back to an entity ID and a request audit is written. An entity ID of zero or
        /// less returns the empty summary with code 1 and an invalid store message instead of
        /// throwing.
        /// </summary>
        public ServiceResponse<InventoryCostSummaryType> GetSummaryCountData(String storeNumber, DateTime countDate)
        {
            Int64? entityID = EntityService.GetEntityIDByStoreNumber(storeNumber);
            InventoryCostSummaryType inventorycostsummaryType = new InventoryCostSummaryType();

            // Create the Audit Item for the Request
            AuditItem auditItem = this.GetAuditItem(_event);

            // Set the User Entity ID
            auditItem.UserEntityID = (Int32)entityID.Value;
            // Set the Audit Title
            auditItem.AuditTitle = String.Format("StockCountService: Call to GetSummaryCountData(string storeNumber, DateTime countDate)");

            // Set the Description
            auditItem.AuditDetails = String.Format("GetSummaryCountData({0}, {1})", storeNumber, countDate.Date.ToString());

            // Put the Audit on the Queue
            AuditService.Audit(new AuditableItem(auditItem));

            // Check validation
            if (!this.EntityIDIsValid(entityID))
            {
                ServiceResponse<InventoryCostSummaryType> serviceResponse = new ServiceResponse<InventoryCostSummaryType>(inventorycostsummaryType, 1);
                serviceResponse.Message = "Invalid Store Number.";
                return serviceResponse;
            }

            // Get the Inventory Data
            InventoryItemSummaryDetailsList inventoryCounts = Brinofen.Services.InventoryService.GetInventorySummary(entityID.Value, countDate);

            // One summary slot per inventory row, filled in the order the list enumerates.
            inventorycostsummaryType.InventoryTypeCostSummary = new InventoryCostSummaryTypeInventoryTypeCostSummary[inventoryCounts.Count];

            inventorycostsummaryType.LocationNumber = storeNumber;
            inventorycostsummaryType.BusinessPeriod = countDate;

            int i = 0;
            foreach (InventoryItemSummaryDetails inventorycountDetail in inventoryCounts)
            {
                InventoryCostSummaryTypeInventoryTypeCostSummary inventoryTypeCostSummary = new InventoryCostSummaryTypeInventoryTypeCostSummary();

                // Math.Round on a decimal uses banker's rounding by default, so 12.345 becomes
                // 12.34 and 12.355 becomes 12.36.
                inventoryTypeCostSummary.InventoryCostAmount = Math.Round(inventorycountDetail.Extension, 2);

                // Only the exact strings Food, NonFood and Paper are mapped. Any other type, or
                // the same word in a different case, leaves InventoryType at its default value.
                switch (inventorycountDetail.InventoryType)
                {
                    case "Food":
                        inventoryTypeCostSummary.InventoryType = InventoryTypeType.Food;
                        break;
                    case "NonFood":
                        inventoryTypeCostSummary.InventoryType = InventoryTypeType.Nonfood;
                        break;
                    case "Paper":
                        inventoryTypeCostSummary.InventoryType = InventoryTypeType.Paper;
                        break;
                }

                inventorycostsummaryType.InventoryTypeCostSummary[i] = new InventoryCostSummaryTypeInventoryTypeCostSummary();
                inventorycostsummaryType.InventoryTypeCostSummary[i] = inventoryTypeCostSummary;
                i++;
            }

            return new ServiceResponse<InventoryCostSummaryType>(inventorycostsummaryType);
        }


        /// <summary>
        /// Follows the same audit and four-attempt pattern as DeliverSummaryCountData, sending the
        /// count detail per item. Exceptions from GetItemCountData are caught by this loop and
        /// retried before being rethrown, including an item code that is not an integer.
        /// </summary>
        public void DeliverItemCountData(Int64 entityID, DateTime periodDate, String endpointAddress, String clientCertificate)
        {
            // Create the Audit Item for the Delivery process
            AuditItem auditItem = this.GetAuditItem(_event);

            // Set the User Entity ID
            auditItem.UserEntityID = (Int32)entityID;

            // Set the Audit Title
            auditItem.AuditTitle = String.Format("StockCountService: Delegate DeliverItemCountData(long entityID, DateTime periodDate) Invoked");

            // Set the Description
            auditItem.AuditDetails = String.Format("DeliverItemCountData({0}, {1})", entityID, periodDate.Date.ToString());

            // Put the Audit on the Queue
            AuditService.Audit(new AuditableItem(auditItem));

            // Start the retry loop
            Int32 retryAttempts = 0;
            while (retryAttempts <= _retries)
            {
                InventoryCostService inventorycostService = null;
                try
                {
                    retryAttempts++;

                    // Get the Service
                    inventorycostService = new InventoryCostService(endpointAddress, clientCertificate);

                    // get the Store Number
                    String storeNumber = EntityService.GetStoreNumberByEntityID(entityID);

                    // Get the iput data object
                    ServiceResponse<InventoryCostDetailsType> itemResponse = GetItemCountData(storeNumber, periodDate);
                    if (itemResponse.ErrorCode != 0)
                    {
                        throw new InvalidOperationException(itemResponse.Message);
                    }
                    InventoryCostDetailsType itemData = itemResponse.Data;

                    // Call the Service
                    inventorycostService.ImportInventoryCostDetails(itemData);
                    break;
                }
                catch (Exception)
                {
                    if (retryAttempts > _retries)
                    {
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if (inventorycostService != null) { inventorycostService.Close(); }
                }
            }
        }

        /// <summary>
        /// Builds the count detail per item for a store. A store that resolves to an entity ID of
        /// zero or less returns the empty detail with code 1 and the invalid store message.
        /// </summary>
        public ServiceResponse<InventoryCostDetailsType> GetItemCountData(string storeNumber, DateTime countDate)
        {
            long entityID = EntityService.GetEntityIDByStoreNumber(storeNumber);
            InventoryCostDetailsType inventorycostdetailsType = new InventoryCostDetailsType();

            // Create the Audit Item for the Request
            AuditItem auditItem = this.GetAuditItem(_event);

            // Set the User Entity ID
            auditItem.UserEntityID = (int)entityID;
            // Set the Audit Title
            auditItem.AuditTitle = String.Format("StockCountService: Call to GetItemCountData(string storeNumber, DateTime countDate)");

            // Set the Description
            auditItem.AuditDetails = String.Format("GetItemCountData({0}, {1})", storeNumber, countDate.Date.ToString());

            // Put the Audit on the Queue
            AuditService.Audit(new AuditableItem(auditItem));

            // Check validation
            if (!this.EntityIDIsValid(entityID))
            {
                ServiceResponse<InventoryCostDetailsType> serviceResponse = new ServiceResponse<InventoryCostDetailsType>(inventorycostdetailsType, 1);
                serviceResponse.Message = "Invalid Store Number.";
                return serviceResponse;
            }

            // Get the Inventory Data
            InventoryItemDetailsList inventoryCounts = Brinofen.Services.InventoryService.GetInventoryItemCount(entityID, countDate);

            // Sized to the row count and filled in enumeration order, one detail per inventory
            // row.
            inventorycostdetailsType.ItemCountDetail = new InventoryCostDetailsTypeItemCountDetail[inventoryCounts.Count];

            inventorycostdetailsType.LocationNumber = storeNumber;
            // The count date moves to the last day of its month, so the 10th of a 30-day month
            // becomes the 30th. The summary's BusinessPeriod keeps the date unchanged.
            inventorycostdetailsType.ItemCountDate = new DateTime(countDate.Year, countDate.Month, DateTime.DaysInMonth(countDate.Year, countDate.Month));

            int i = 0;
            foreach (InventoryItemDetails inventorycountDetail in inventoryCounts)
            {
                InventoryCostDetailsTypeItemCountDetail inventoryItemCountDetail = new InventoryCostDetailsTypeItemCountDetail();

                // All three values must be nonzero. A zero closing count, extension or unit cost
                // would make one of the decimal divisions below divide by zero and throw.
                if ((inventorycountDetail.InventoryUnitCost != decimal.Zero) && (inventorycountDetail.ClosingCount != decimal.Zero) &&
                    (inventorycountDetail.Extension != decimal.Zero))
                {
                    // The expression reduces to extension divided by closing count, the cost per
                    // counted unit. With unit cost 12, extension 30 and closing count 4: 30/4 is
                    // 7.5, 12/7.5 is 1.6 and 12/1.6 is 7.5, which is then rounded to four places
                    // and converted to double.
                    inventoryItemCountDetail.AtomicCurrentCost = (Double)Math.Round(inventorycountDetail.InventoryUnitCost / 
                        ( inventorycountDetail.InventoryUnitCost / 
                        (inventorycountDetail.Extension / inventorycountDetail.ClosingCount))
                        ,4);
                }
                else
                {
                    // With any zero input the unit cost itself is reported, rounded to four
                    // places.
                    inventoryItemCountDetail.AtomicCurrentCost = (Double)Math.Round(inventorycountDetail.InventoryUnitCost, 4);
                }

                // Extended cost stays decimal, rounded to two places. The count is rounded to four
                // places and converted to double.
                inventoryItemCountDetail.ExtendedCost = Math.Round(inventorycountDetail.Extension,2);
                inventoryItemCountDetail.ItemCount = (Double)Math.Round(inventorycountDetail.ClosingCount,4);

                try
                {
                    // ItemCode must parse as an int. int.Parse throws on non-numeric text, on
                    // null, and on values beyond the int range.
                    inventoryItemCountDetail.InventoryItemID = int.Parse(inventorycountDetail.ItemCode);
                }
                catch (Exception ex)
                {
                    // The UserMessage entry names the bad code for whoever reports the exception.
                    // A bare throw keeps the original stack trace.
                    ex.Data.Add("UserMessage", String.Format("ItemCode : {0} is not an integer.", inventorycountDetail.ItemCode));                    
                    throw;
                }

                inventoryItemCountDetail.CostEffectiveDate = inventorycountDetail.IntroductionDate;

                inventorycostdetailsType.ItemCountDetail[i] = new InventoryCostDetailsTypeItemCountDetail();
                inventorycostdetailsType.ItemCountDetail[i] = inventoryItemCountDetail;
                i++;
            }
            return new ServiceResponse<InventoryCostDetailsType>(inventorycostdetailsType);
        }

        /// <summary>
        /// All audit items from this class share the Web Service originator and the Export
        /// category; only the event type varies.
        /// </summary>
        private AuditItem GetAuditItem(AuditItem.AuditEvent auditEventType)
        {
            return AuditService.GetStandardAuditItemWithActionOriginator(new AuditActionOriginator("Web Service"),
                                                                        AuditItem.AuditCategory.Export,
                                                                        auditEventType
                                                                        );
        }

        /// <summary>
        /// Null, zero and negative IDs are invalid. Any positive ID passes without a check that the
        /// entity exists.
        /// </summary>
        private Boolean EntityIDIsValid(Int64? entityID)
        {
            Boolean entityIDIsValid = false;
            if ((entityID != null) && (entityID > 0))
            {
                entityIDIsValid = true;
            }
            return entityIDIsValid;
        }

        /// <summary>
        /// Only file delivery is supported; stream delivery always throws.
        /// </summary>
        public void DeliverStream(String fileName, System.IO.Stream stream, String endpointAddress, String clientCertificate, string partnerId, String password)
        {
            throw new NotSupportedException();
        }
    }
}
