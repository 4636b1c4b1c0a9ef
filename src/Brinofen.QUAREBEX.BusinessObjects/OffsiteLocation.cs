namespace Brinofen.QUAREBEX.BusinessObjects
{
    public class OffsiteLocation
    {
        public long InformAccountID { get; set; }

        public long EntityID { get; set; }

        public string Name { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string City { get; set; }

        public string County { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }

        public bool Active { get; set; }
    }
}
