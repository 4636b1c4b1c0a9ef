/*
 * Converts between the point-of-sale service type and the ARTS destination type in both
 * directions, and parses tax type and transaction status strings into ARTS enums. The two service
 * mappings are not exact inverses: any unlisted service type becomes Other, and Other, like any
 * unlisted destination, comes back as None.
 */
using System;
using MxEnums = Brinofen.BusinessObjects.MxEnums;

namespace Brinofen.Exports.Arts
{
    public sealed class ArtsEnums
    {
        /// <summary>
        /// Checks the input against six known service types in turn, and only those six have a
        /// named ARTS counterpart.
        /// </summary>
        public static ArtsDestinationTypes MapToArtsDestinationType(MxEnums.PosServiceType serviceType)
        {
            if (serviceType == MxEnums.PosServiceType.ToGo)
                return ArtsDestinationTypes.ToGo;
            if (serviceType == MxEnums.PosServiceType.Pickup)
                return ArtsDestinationTypes.Pickup;
            if (serviceType == MxEnums.PosServiceType.Delivery)
                return ArtsDestinationTypes.Delivery;
            if (serviceType == MxEnums.PosServiceType.DineIn)
                return ArtsDestinationTypes.DineIn;
            if (serviceType == MxEnums.PosServiceType.DriveThru)
                return ArtsDestinationTypes.DriveThru;
            if (serviceType == MxEnums.PosServiceType.Catering)
                return ArtsDestinationTypes.Catering;
            // Every other service type lands here, including None, so a None service type is
            // exported as Other.
            return ArtsDestinationTypes.Other;
        }

        public static MxEnums.PosServiceType MapToPosServiceType(ArtsDestinationTypes deliveryType)
        {
            if (deliveryType == ArtsDestinationTypes.ToGo)
                return MxEnums.PosServiceType.ToGo;
            if (deliveryType == ArtsDestinationTypes.Pickup)
                return MxEnums.PosServiceType.Pickup;
            if (deliveryType == ArtsDestinationTypes.Delivery)
                return MxEnums.PosServiceType.Delivery;
            if (deliveryType == ArtsDestinationTypes.DineIn)
                return MxEnums.PosServiceType.DineIn;
            if (deliveryType == ArtsDestinationTypes.DriveThru)
                return MxEnums.PosServiceType.DriveThru;
            if (deliveryType == ArtsDestinationTypes.Catering)
                return MxEnums.PosServiceType.Catering;
            return MxEnums.PosServiceType.None;
        }

        public static ArtsTaxTypes MapToArtsTaxType(string taxType)
        {
            // Enum.Parse is case-sensitive here, so the string must match an ARTS tax type name
            // exactly or be a numeric value. A null string throws ArgumentNullException and an
            // unknown name throws ArgumentException.
            return (ArtsTaxTypes)Enum.Parse(typeof(ArtsTaxTypes), taxType);
        }
        
        public static ArtsTransactionStatus MapToArtsTransactionStatus(string transactionStatus)
        {
            if (transactionStatus == "Cancelled")
            {
                // ArtsTransactionStatus spells it "Canceled" with one "l".
                return ArtsTransactionStatus.Canceled;
            }
            
            // Any other status must match an ArtsTransactionStatus name exactly, so "Cancelled"
            // never reaches this parse, while a lower-case "canceled" would throw.
            return (ArtsTransactionStatus)Enum.Parse(typeof(ArtsTransactionStatus), transactionStatus);
        }
    }
}
