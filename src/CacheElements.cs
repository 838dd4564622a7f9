using System;

namespace BulkMailer
{
    /// <summary>
    /// One mail recipient held by the form while a source page is shown; Selected is its tick.
    /// </summary>
    public class CustomerCacheElement
    {
        public string EmailAddress { get; set; }
        public string Name { get; set; }
        public string CustNumber { get; set; }
        public int Index { get; set; }
        public bool Selected { get; set; }
    }

    /// <summary>
    /// One SMS recipient held by the form while a source page is shown; Selected is its tick.
    /// </summary>
    public class SMSCustomerCacheElement
    {
        public string CellNumber { get; set; }
        public string Name { get; set; }
        public string CustNumber { get; set; }
        public bool Selected { get; set; }
    }

    public delegate void SetListItemTextDelegate(String v, Int32 index);
}
