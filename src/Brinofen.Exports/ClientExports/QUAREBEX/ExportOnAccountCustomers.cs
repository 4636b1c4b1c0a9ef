/*
 * Builds an XML configuration document listing an entity's active on-account customers and its
 * active offsite locations. Export creates an instance and calls GenerateExport, which wraps both
 * arrays with schema version "1" and the current UTC time, and then the result is serialized. One
 * fixed system customer is taken out by name before the customers are filtered by status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Brinofen.QUAREBEX.BusinessObjects;
using Brinofen.QUAREBEX.Services;
using Brinofen.Common.Serialization;

namespace Brinofen.Exports.ClientExports.QUAREBEX
{
    public class OnAccountCustomers
    {
        /// <summary>
        /// Only a customer whose name equals this string exactly (a case-sensitive match) is
        /// excluded.
        /// </summary>
        private const string outsideSaleCustomerName = "Systematic Cust - Outside Sls";
        private long EntityId { get; set; }

        public OnAccountCustomers(long entityId)
        {
            EntityId = entityId;
        }

        public static XmlDocument Export(long entityId)
        {
            var onAccountCustomersExport = new OnAccountCustomers(entityId);
            var exportData = onAccountCustomersExport.GenerateExport();
            var serializationHelper = new SerializationHelper();
            return serializationHelper.SerializeToXmlDocument(exportData);
        }

        protected virtual ConfigDataType GenerateExport()
        {
            return new ConfigDataType
            {
                SchemaVersionNumber = "1",
                CreationUTCTimestamp = DateTime.UtcNow,
                InformAccounts = GetCustomers(),
                OffsiteInformAccounts = GetOffsiteLocations()
            };
        }
        protected virtual InformAccount[] GetCustomers()
        {
            var customers = OnAccountSalesService.GetEntityCustomers(EntityId);
            if (customers.Any())
            {
                // Only the first customer with that name is removed. Any further customers with
                // the same name stay and still pass through the status filter below.
                var outsideSaleCustomer = customers.FirstOrDefault(x => x.CustomerName == outsideSaleCustomerName);
                if (outsideSaleCustomer != null)
                {
                    customers.Remove(outsideSaleCustomer);
                }
            } 
            // Only customers with Active status are exported, and each numeric Id is written as a
            // string. If no customers are found the array is empty.
            return customers.Where(
                    customer => customer.CustomerStatus == Customer.ECustomerStatus.Active)
                .Select(customer => new InformAccount
                {
                    InformAccountID = customer.Id.ToString(),
                    Name = customer.CustomerName

                }).ToArray();
        }

        protected virtual OffsiteInformAccount[] GetOffsiteLocations()
        {
            // Inactive locations are skipped. The account id is converted to a string and ZipCode
            // is mapped to Zip, while the address fields are copied as they are.
            return OnAccountSalesService.GetOffsiteLocations(EntityId).Where(
                    offsiteLocation => offsiteLocation.Active)
                .Select(location => new OffsiteInformAccount
                {
                    OffsiteInformAccountId = location.InformAccountID.ToString(),
                    Name = location.Name,
                    Address1 = location.Address1,
                    Address2 = location.Address2,
                    Address3 = location.Address3,
                    City = location.City,
                    County = location.County,
                    State = location.State,
                    Zip = location.ZipCode
                }).ToArray();
        }
    }
}
