/*
 * Maps the dashboard database for LINQ to SQL through the "DashBoard" connectionStrings entry, the
 * same entry clsDashBoard opens to test. Each BranchClient row gives a customer's number, name,
 * cell number, e-mail and branch.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using FeroxCore;

namespace BulkMailer
{
    public class DashBoardDataContext : DataContext
    {
        /// <summary>
        /// Static, so every context shares one attribute mapping instead of building it again.
        /// </summary>
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// clsConnection.Create hands back a new closed connection, which the context opens when a
        /// query runs.
        /// </summary>
        public DashBoardDataContext() : base(clsConnection.Create("DashBoard"), mappingSource)
        {
        }

        public Table<BranchClient> BranchClients => GetTable<BranchClient>();
    }

    /// <summary>
    /// No column is marked as primary key, so LINQ to SQL can read these rows but cannot insert,
    /// update or delete them.
    /// </summary>
    [Table(Name = "dbo.BranchClients")]
    public class BranchClient
    {
        private string _CustNumber;
        private string _CustName;
        private string _CustCell;
        private string _CustEMail;
        private string _BranchName;

        /// <summary>
        /// Storage names the field that LINQ to SQL fills directly, bypassing the setter.
        /// </summary>
        [Column(Storage = "_CustNumber", DbType = "NVarChar(20)")]
        public string CustNumber
        {
            get { return this._CustNumber; }
            set { this._CustNumber = value; }
        }

        [Column(Storage = "_CustName", DbType = "NVarChar(100)")]
        public string CustName
        {
            get { return this._CustName; }
            set { this._CustName = value; }
        }

        [Column(Storage = "_CustCell", DbType = "NVarChar(20)")]
        public string CustCell
        {
            get { return this._CustCell; }
            set { this._CustCell = value; }
        }

        [Column(Storage = "_CustEMail", DbType = "NVarChar(100)")]
        public string CustEMail
        {
            get { return this._CustEMail; }
            set { this._CustEMail = value; }
        }

        [Column(Storage = "_BranchName", DbType = "NVarChar(50)")]
        public string BranchName
        {
            get { return this._BranchName; }
            set { this._BranchName = value; }
        }
    }
}
