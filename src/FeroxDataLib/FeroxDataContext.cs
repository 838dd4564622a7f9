/*
 * Maps the program's own database for LINQ to SQL through the "FeroxData" connectionStrings entry.
 * SMSConfigs holds one row per gateway keyed by ISP, and Token.GetToken reads the "SMSPortal" row.
 * Associations are groups of people. Each group's members load through the one-to-many link from
 * Association.ID to AssociationMember.AssociationID. The context must stay alive until the members
 * have been read.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using FeroxCore;

namespace FeroxDataLib
{
    /// <summary>The program's own database: SMS gateway settings and associations with their members.</summary>
    public class FeroxDataContext : DataContext
    {
        /// <summary>
        /// Shared by every instance, so the attribute mapping is built once.
        /// </summary>
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Each context gets its own new connection from clsConnection.Create, and LINQ to SQL
        /// opens it when a query runs.
        /// </summary>
        public FeroxDataContext() : base(clsConnection.Create("FeroxData"), mappingSource)
        {
        }

        public Table<SMSConfig> SMSConfigs => GetTable<SMSConfig>();
        public Table<Association> Associations => GetTable<Association>();
    }

    /// <summary>
    /// With no primary key column, these rows can be queried but not changed through the context.
    /// </summary>
    [Table(Name = "dbo.SMSConfigs")]
    public class SMSConfig
    {
        private string _ISP;
        private string _SMSAPIKey;
        private string _SMSAPIID;
        private string _SMSUserName;
        private string _SMSPassword;

        [Column(Storage = "_ISP", DbType = "NVarChar(50)")]
        public string ISP
        {
            get { return this._ISP; }
            set { this._ISP = value; }
        }

        [Column(Storage = "_SMSAPIKey", DbType = "NVarChar(100)")]
        public string SMSAPIKey
        {
            get { return this._SMSAPIKey; }
            set { this._SMSAPIKey = value; }
        }

        [Column(Storage = "_SMSAPIID", DbType = "NVarChar(50)")]
        public string SMSAPIID
        {
            get { return this._SMSAPIID; }
            set { this._SMSAPIID = value; }
        }

        [Column(Storage = "_SMSUserName", DbType = "NVarChar(50)")]
        public string SMSUserName
        {
            get { return this._SMSUserName; }
            set { this._SMSUserName = value; }
        }

        [Column(Storage = "_SMSPassword", DbType = "NVarChar(50)")]
        public string SMSPassword
        {
            get { return this._SMSPassword; }
            set { this._SMSPassword = value; }
        }
    }

    /// <summary>
    /// Inside this namespace the class name hides the LINQ to SQL Association attribute, which is
    /// why the mapping attribute on AssociationMembers is written with its global name.
    /// </summary>
    [Table(Name = "dbo.Associations")]
    public class Association
    {
        private int _ID;
        private string _AssociationName;
        /// <summary>
        /// Created with the object, so AssociationMembers never answers null, even for an
        /// Association made in code.
        /// </summary>
        private EntitySet<AssociationMember> _AssociationMembers = new EntitySet<AssociationMember>();

        /// <summary>
        /// ID is also the key that AssociationMembers matches against
        /// AssociationMember.AssociationID.
        /// </summary>
        [Column(Storage = "_ID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        [Column(Storage = "_AssociationName", DbType = "NVarChar(100)")]
        public string AssociationName
        {
            get { return this._AssociationName; }
            set { this._AssociationName = value; }
        }

        /// <summary>Loaded from dbo.AssociationMembers on first use, while the data context is open.</summary>
        [global::System.Data.Linq.Mapping.Association(Storage = "_AssociationMembers", ThisKey = "ID", OtherKey = "AssociationID")]
        public EntitySet<AssociationMember> AssociationMembers
        {
            get { return this._AssociationMembers; }
            // Assign copies the given members into the existing set instead of replacing it, so
            // the set the context tracks stays the same object.
            set { this._AssociationMembers.Assign(value); }
        }
    }

    [Table(Name = "dbo.AssociationMembers")]
    public class AssociationMember
    {
        private int _ID;
        /// <summary>
        /// The foreign key: a member belongs to the Association whose ID equals this value, and
        /// there is no reference back to the Association object.
        /// </summary>
        private int _AssociationID;
        private string _Surname;
        private string _Name;
        private string _Cell;
        private string _Email;

        [Column(Storage = "_ID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        [Column(Storage = "_AssociationID", DbType = "Int NOT NULL")]
        public int AssociationID
        {
            get { return this._AssociationID; }
            set { this._AssociationID = value; }
        }

        [Column(Storage = "_Surname", DbType = "NVarChar(100)")]
        public string Surname
        {
            get { return this._Surname; }
            set { this._Surname = value; }
        }

        [Column(Storage = "_Name", DbType = "NVarChar(100)")]
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        [Column(Storage = "_Cell", DbType = "NVarChar(20)")]
        public string Cell
        {
            get { return this._Cell; }
            set { this._Cell = value; }
        }

        [Column(Storage = "_Email", DbType = "NVarChar(100)")]
        public string Email
        {
            get { return this._Email; }
            set { this._Email = value; }
        }
    }
}
