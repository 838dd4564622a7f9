/*
 * Maps two database tables, dbo.Customer and dbo.Parameters, to plain classes that LINQ to SQL can
 * fill from query results. Each class pairs private fields with public properties, and Column
 * attributes name a field as Storage. LINQ to SQL therefore writes loaded values straight into the
 * fields and does not go through the setters. Neither class marks any column IsPrimaryKey, so LINQ
 * to SQL can read these rows but will not insert, update or delete them through SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace BulkMailer
{
	/// <summary>
	/// One row of dbo.Customer, holding contact details and yes/no flags.
	/// </summary>
	[Table(Name="dbo.Customer")]
	public class Customer
	{
        private string _CustomerNumber;

        private string _CustomerName;

        private string _Initial;

        private string _CustomertFirstName;
 
        private string _AddressCode;

        private string _TelCellNumber;

        private string _EmailAddress;

        /// <summary>
        /// The flags are nullable because a Bit column can hold NULL. A LINQ filter such as
        /// EMNotify == true therefore skips rows where the flag is NULL, as well as rows where it
        /// is false.
        /// </summary>
        private System.Nullable<bool> _EMNotify;

        private System.Nullable<bool> _SMSNotify;

        private System.Nullable<bool> _IsActive;

        private System.Nullable<bool> _IsWholesale;


        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor so it can create an instance for
        /// each row it reads.
        /// </summary>
        public Customer()
		{
		}
		
		/// <summary>
		/// The DbType lengths take effect only on the database side, because the setters never
		/// check length. For example, a 25-character CustomerNumber is accepted here and is only
		/// checked against NVarChar(20) by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				// Strings are compared by value, so assigning equal text held in a different
				// string instance leaves the field unchanged.
				if ((this._CustomerNumber != value))
				{
					this._CustomerNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(100)")]
		public string CustomerName
		{
			get
			{
				return this._CustomerName;
			}
			set
			{
				if ((this._CustomerName != value))
				{
					this._CustomerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Initial", DbType="NVarChar(10)")]
		public string Initial
		{
			get
			{
				return this._Initial;
			}
			set
			{
				if ((this._Initial != value))
				{
					this._Initial = value;
				}
			}
		}

        /// <summary>
        /// NVarChar(MAX) puts no length limit on this column, unlike the sized string columns
        /// around it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomertFirstName", DbType="NVarChar(MAX)")]
		public string CustomertFirstName
		{
			get
			{
				return this._CustomertFirstName;
			}
			set
			{
				if ((this._CustomertFirstName != value))
				{
					this._CustomertFirstName = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(30)")]

		public string AddressCode
		{
			get
			{
				return this._AddressCode;
			}
			set
			{
				if ((this._AddressCode != value))
				{
					this._AddressCode = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelCellNumber", DbType="NVarChar(20)")]

		public string TelCellNumber
		{
			get
			{
				return this._TelCellNumber;
			}
			set
			{
				if ((this._TelCellNumber != value))
				{
					this._TelCellNumber = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress", DbType="NVarChar(100)")]
		public string EmailAddress
		{
			get
			{
				return this._EmailAddress;
			}
			set
			{
				if ((this._EmailAddress != value))
				{
					this._EmailAddress = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMNotify", DbType="Bit")]
		public System.Nullable<bool> EMNotify
		{
			get
			{
				return this._EMNotify;
			}
			set
			{
				// This is the lifted nullable comparison: null != null is false, so it leaves the
				// field as it is, while null != true is true, so it assigns.
				if ((this._EMNotify != value))
				{
					this._EMNotify = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSNotify", DbType="Bit")]
		public System.Nullable<bool> SMSNotify
		{
			get
			{
				return this._SMSNotify;
			}
			set
			{
				if ((this._SMSNotify != value))
				{
					this._SMSNotify = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit")]
		public System.Nullable<bool> IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this._IsActive = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsWholesale", DbType="Bit")]
		public System.Nullable<bool> IsWholesale
		{
			get
			{
				return this._IsWholesale;
			}
			set
			{
				if ((this._IsWholesale != value))
				{
					this._IsWholesale = value;
				}
			}
		}
    }

    /// <summary>
    /// A row of dbo.Parameters that holds the SMS settings as three strings of up to 50 characters
    /// each. A query over this table can return any number of rows, and the class does not choose
    /// one.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Parameters")]
    public class Parameter
    {        
        private string _SMSUserName;
        private string _SMSPassWord;
        private string _SMSAPIID;        
                
        public Parameter()
        {
        }

        /// <summary>
        /// Like Customer, values reach this field through Storage when rows are loaded, so logic
        /// added to the setter would not run for them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSUserName", DbType = "NVarChar(50)")]
        public string SMSUserName
        {
            get
            {
                return this._SMSUserName;
            }
            set
            {
                if ((this._SMSUserName != value))
                {
                    this._SMSUserName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSPassWord", DbType = "NVarChar(50)")]
        public string SMSPassWord
        {
            get
            {
                return this._SMSPassWord;
            }
            set
            {
                if ((this._SMSPassWord != value))
                {
                    this._SMSPassWord = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSAPIID", DbType = "NVarChar(50)")]
        public string SMSAPIID
        {
            get
            {
                return this._SMSAPIID;
            }
            set
            {
                if ((this._SMSAPIID != value))
                {
                    this._SMSAPIID = value;
                }
            }
        }        
    }
}
