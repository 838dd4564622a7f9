/*
 * Maps the accounting database for LINQ to SQL through the "MelvinixSQLData" connectionStrings
 * entry. Each Invoice row ties a customer number to a date and four codes: division, group, type
 * and branch. ctrInvDGTB and ctrDTPicker collect the same four codes and a date range.
 * TemporaryCustomer rows carry contact details and have a key, so they can be added or removed
 * through the context.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using FeroxCore;

namespace BulkMailer
{
    /// <summary>The accounting database: customers, their invoices and the calling programs' temporary customer lists.</summary>
    public class MelvinixSQLDataDataContext : DataContext
    {
        /// <summary>
        /// One mapping source shared by all instances, so the attribute mapping is built once.
        /// </summary>
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// A new closed connection for each context, which LINQ to SQL opens when a query runs.
        /// </summary>
        public MelvinixSQLDataDataContext() : base(clsConnection.Create("MelvinixSQLData"), mappingSource)
        {
        }

        public Table<Customer> Customers => GetTable<Customer>();
        public Table<Invoice> Invoices => GetTable<Invoice>();
        public Table<TemporaryCustomer> TemporaryCustomers => GetTable<TemporaryCustomer>();
    }

    /// <summary>
    /// No primary key is mapped, so invoices can be read through the context but not inserted,
    /// updated or deleted.
    /// </summary>
    [Table(Name = "dbo.Invoice")]
    public class Invoice
    {
        private string _CustomerNumber;
        /// <summary>
        /// Maps to a non-null SQL date, so only the date part is stored and the property is never
        /// null.
        /// </summary>
        private DateTime _InvoiceDate;
        private string _DivisionCode;
        private string _GroupCode;
        private string _TypeCode;
        private string _BranchCode;
        private string _Description;

        /// <summary>
        /// Plain text; no association to Customers is mapped, so any join must be written in the
        /// query.
        /// </summary>
        [Column(Storage = "_CustomerNumber", DbType = "NVarChar(20)")]
        public string CustomerNumber
        {
            get { return this._CustomerNumber; }
            set { this._CustomerNumber = value; }
        }

        [Column(Storage = "_InvoiceDate", DbType = "Date NOT NULL")]
        public DateTime InvoiceDate
        {
            get { return this._InvoiceDate; }
            set { this._InvoiceDate = value; }
        }

        [Column(Storage = "_DivisionCode", DbType = "NVarChar(10)")]
        public string DivisionCode
        {
            get { return this._DivisionCode; }
            set { this._DivisionCode = value; }
        }

        [Column(Storage = "_GroupCode", DbType = "NVarChar(10)")]
        public string GroupCode
        {
            get { return this._GroupCode; }
            set { this._GroupCode = value; }
        }

        [Column(Storage = "_TypeCode", DbType = "NVarChar(10)")]
        public string TypeCode
        {
            get { return this._TypeCode; }
            set { this._TypeCode = value; }
        }

        [Column(Storage = "_BranchCode", DbType = "NVarChar(10)")]
        public string BranchCode
        {
            get { return this._BranchCode; }
            set { this._BranchCode = value; }
        }

        [Column(Storage = "_Description", DbType = "NVarChar(200)")]
        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }
    }

    [Table(Name = "dbo.TemporaryCustomers")]
    public class TemporaryCustomer
    {
        private int _ID;
        private string _CustSurname;
        private string _CustName;
        private string _CustCellNo;
        private string _CustMail;
        private string _ReferenceComp;

        /// <summary>
        /// The key lets LINQ to SQL track, update and delete these rows. It is not marked as
        /// database-generated, so an inserted row is sent with whatever ID the object holds.
        /// </summary>
        [Column(Storage = "_ID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        [Column(Storage = "_CustSurname", DbType = "NVarChar(100)")]
        public string CustSurname
        {
            get { return this._CustSurname; }
            set { this._CustSurname = value; }
        }

        [Column(Storage = "_CustName", DbType = "NVarChar(100)")]
        public string CustName
        {
            get { return this._CustName; }
            set { this._CustName = value; }
        }

        [Column(Storage = "_CustCellNo", DbType = "NVarChar(20)")]
        public string CustCellNo
        {
            get { return this._CustCellNo; }
            set { this._CustCellNo = value; }
        }

        [Column(Storage = "_CustMail", DbType = "NVarChar(100)")]
        public string CustMail
        {
            get { return this._CustMail; }
            set { this._CustMail = value; }
        }

        [Column(Storage = "_ReferenceComp", DbType = "NVarChar(50)")]
        public string ReferenceComp
        {
            get { return this._ReferenceComp; }
            set { this._ReferenceComp = value; }
        }
    }
}
