/*
 * Builds lists of email recipients from several sources and maps each row into one common
 * recipient shape, plus a list of branch names and an image-to-Base64 helper. Every method that
 * returns recipients numbers Index from 1 in the final list order. The invoice filter first
 * collects matching customer numbers, then reuses the active-customer query and keeps only those
 * customers. The dashboard queries take their connection string from a shared helper and return an
 * empty list when that helper reports the source as offline. Every catch block rethrows the
 * original exception unchanged.
 */
using FeroxCore;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace BulkMailer
{
    public static class Mailing
    {
        /// <summary>
        /// One recipient row, whatever the source. Fields a source does not supply are filled with
        /// empty strings, "NA", fixed flags, or left null. Index is a one-based position that each
        /// query method reassigns.
        /// </summary>
        public class CustMailList
        {
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string Initial { get; set; }
            public string CustomertFirstName { get; set; }
            public string AddressCode { get; set; }
            public string TelCellNumber { get; set; }
            public string EmailAddress { get; set; }
            public bool EMNotify { get; set; }
            public bool SMSNotify { get; set; }
            public bool IsActive { get; set; }
            public bool IsWholesale { get; set; }
            public int Index { get; set; }
            public string Branch { get; set; }
        }

        /// <summary>
        /// Wraps a single branch name so the branch list can be bound as objects rather than as
        /// plain strings.
        /// </summary>
        public class BranchName
        {
            public string Branch { get; set; }
        }

        /// <summary>
        /// Returns active customers who have a non-empty email address and email notification
        /// switched on, in the order the database returns them.
        /// </summary>
        public static List<CustMailList> FilterCustNoInvoices()
        {
            try
            {
                using (var dc = new MelvinixSQLDataDataContext())
                {
                    // Grouping on every selected column works like a distinct, so identical
                    // customer rows collapse into one recipient. The casts on EMNotify and
                    // IsActive cannot meet a null, because the Where clause only passes rows where
                    // both are true. The two optional flags default to false.
                    var Custs = dc.Customers.Where(x => x.EmailAddress != null && x.EmailAddress != "" && x.IsActive == true && x.EMNotify == true).GroupBy(x => new
                    {
                        x.CustomerNumber,
                        x.CustomerName,
                        x.Initial,
                        x.CustomertFirstName,
                        x.AddressCode,
                        x.TelCellNumber,
                        x.EmailAddress,
                        x.EMNotify,
                        x.SMSNotify,
                        x.IsActive,
                        x.IsWholesale,
                    }).Select(CustG => new CustMailList
                    {
                        CustomerNumber = CustG.Key.CustomerNumber,
                        CustomerName = CustG.Key.CustomerName,
                        Initial = CustG.Key.Initial,
                        CustomertFirstName = CustG.Key.CustomertFirstName,
                        AddressCode = CustG.Key.AddressCode,
                        TelCellNumber = CustG.Key.TelCellNumber,
                        EmailAddress = CustG.Key.EmailAddress,
                        EMNotify = (bool)CustG.Key.EMNotify,
                        SMSNotify = CustG.Key.SMSNotify ?? false,
                        IsActive = (bool)CustG.Key.IsActive,
                        IsWholesale = CustG.Key.IsWholesale ?? false,
                        Branch = ""
                    }).ToList();
                    // Numbering runs after ToList, so Index follows the list order. For example,
                    // three customers get 1, 2 and 3.
                    int i = 1;
                    foreach (var cust in Custs)
                    {
                        cust.Index = i; i++;
                    }
                    return Custs;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the same recipients as FilterCustNoInvoices, limited to customers who own at
        /// least one invoice that passes every filter supplied. A null or empty filter string and
        /// byDate false each leave that filter out. With every filter left out, any customer with
        /// any invoice qualifies.
        /// </summary>
        public static List<CustMailList> FilterCust(DateTime datefrom, DateTime dateto, bool byDate, string div, string grp,
            string tpe, string brn, string desc)
        {
            try
            {
                using (var dc = new MelvinixSQLDataDataContext())
                {
                    // Each filter given narrows the invoices; a customer stays when one of them is his.
                    var Invs = dc.Invoices.AsQueryable();
                    // The bounds are compared against midnight of each given day, because only the
                    // Date part of datefrom and dateto is used.
                    if (byDate) Invs = Invs.Where(x => x.InvoiceDate >= datefrom.Date && x.InvoiceDate <= dateto.Date);
                    if (!string.IsNullOrEmpty(div)) Invs = Invs.Where(x => x.DivisionCode == div);
                    if (!string.IsNullOrEmpty(grp)) Invs = Invs.Where(x => x.GroupCode == grp);
                    if (!string.IsNullOrEmpty(tpe)) Invs = Invs.Where(x => x.TypeCode == tpe);
                    if (!string.IsNullOrEmpty(brn)) Invs = Invs.Where(x => x.BranchCode == brn);
                    if (!string.IsNullOrEmpty(desc)) Invs = Invs.Where(x => x.Description.Contains(desc));
                    // This line runs the invoice query once and keeps the customer numbers in
                    // memory, so the following Contains is a hash lookup in memory, not a database
                    // query.
                    var CustNos = new HashSet<string>(Invs.Select(x => x.CustomerNumber).Distinct());
                    // FilterCustNoInvoices opens its own data context and numbers the whole
                    // customer list. That is why the survivors must be numbered again below.
                    var Custs = FilterCustNoInvoices().Where(x => CustNos.Contains(x.CustomerNumber)).ToList();
                    // This renumbering closes the gaps left by the filter. If customers 1, 3 and 4
                    // survive, they become 1, 2 and 3.
                    int i = 1;
                    foreach (var cust in Custs)
                    {
                        cust.Index = i; i++;
                    }
                    return Custs;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns branch clients whose email address contains "@", across all branches, ordered by
        /// customer name. It returns an empty list when the dashboard source is offline.
        /// </summary>
        public static List<CustMailList> FilterCustDashBoard()
        {
            try
            {
                using (var dc = new DashBoardDataContext())
                {
                    bool Online = false;
                    // GetConnection sets Online through the ref parameter. The connection string
                    // must be assigned before the first query, so that the query uses this
                    // connection.
                    string Connection = clsDashBoard.GetConnection(ref Online);
                    dc.Connection.ConnectionString = Connection;
                    var Custs = new List<CustMailList>();
                    // When Online stays false, no query runs and the method returns the empty list
                    // created above.
                    if (Online)
                    {
                        // Grouping on all five columns removes duplicate client rows. The same
                        // customer listed under two branches stays as two recipients, each with
                        // its own Branch.
                        Custs = dc.BranchClients.Where(x => x.CustEMail != null && x.CustEMail != ""
                        && x.CustEMail.Contains("@")).GroupBy(x => new
                        {
                            x.CustNumber,
                            x.CustName,
                            x.CustCell,
                            x.CustEMail,
                            x.BranchName
                        }).Select(CustG => new CustMailList
                        {
                            CustomerNumber = CustG.Key.CustNumber,
                            CustomerName = CustG.Key.CustName,
                            Initial = "",
                            CustomertFirstName = "",
                            AddressCode = "",
                            TelCellNumber = CustG.Key.CustCell,
                            EmailAddress = CustG.Key.CustEMail,
                            EMNotify = true,
                            SMSNotify = true,
                            IsActive = true,
                            IsWholesale = false,
                            Branch = CustG.Key.BranchName
                        }).OrderBy(x => x.CustomerName).ToList();
                    }
                    // The numbering follows the customer-name ordering, so Index 1 is the first
                    // name alphabetically.
                    int i = 1;
                    foreach (var cust in Custs)
                    {
                        cust.Index = i; i++;
                    }
                    return Custs;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same as FilterCustDashBoard, but keeps only clients of one branch.
        /// </summary>
        public static List<CustMailList> FilterCustDashBoardByBranch(string Branch)
        {
            try
            {
                using (var dc = new DashBoardDataContext())
                {
                    bool Online = false;
                    string Connection = clsDashBoard.GetConnection(ref Online);
                    dc.Connection.ConnectionString = Connection;
                    var Custs = new List<CustMailList>();
                    if (Online)
                    {
                        // Both sides are trimmed before they are compared, so "North " in the data
                        // matches a Branch argument of " North".
                        Custs = dc.BranchClients.Where(x => x.CustEMail != null && x.CustEMail != ""
                        && x.CustEMail.Contains("@") && x.BranchName.Trim() == Branch.Trim()).GroupBy(x => new
                        {
                            x.CustNumber,
                            x.CustName,
                            x.CustCell,
                            x.CustEMail,
                            x.BranchName
                        }).Select(CustG => new CustMailList
                        {
                            CustomerNumber = CustG.Key.CustNumber,
                            CustomerName = CustG.Key.CustName,
                            Initial = "",
                            CustomertFirstName = "",
                            AddressCode = "",
                            TelCellNumber = CustG.Key.CustCell,
                            EmailAddress = CustG.Key.CustEMail,
                            EMNotify = true,
                            SMSNotify = true,
                            IsActive = true,
                            IsWholesale = false,
                            Branch = CustG.Key.BranchName
                        }).OrderBy(x => x.CustomerName).ToList();
                    }
                    int i = 1;
                    foreach (var cust in Custs)
                    {
                        cust.Index = i; i++;
                    }
                    return Custs;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the temporary customers recorded under the given reference, one recipient per
        /// row.
        /// </summary>
        public static List<CustMailList> FilterCustTempCust(string CompRef)
        {
            try
            {
                using (var dc = new MelvinixSQLDataDataContext())
                {
                    // Unlike the customer queries, there is no grouping here, so duplicate rows
                    // stay. Only null addresses are excluded, so an empty address passes. The
                    // database ID becomes the customer number as text. Branch is not set, so it
                    // stays null.
                    var Custs = dc.TemporaryCustomers.Where(x => x.CustMail != null && x.ReferenceComp == CompRef).Select(Cust => new CustMailList
                    {
                        CustomerNumber = Cust.ID.ToString(),
                        CustomerName = Cust.CustSurname,
                        Initial = "",
                        CustomertFirstName = Cust.CustName,
                        AddressCode = "",
                        TelCellNumber = Cust.CustCellNo,
                        EmailAddress = Cust.CustMail,
                        EMNotify = true,
                        SMSNotify = true,
                        IsActive = true,
                        IsWholesale = false,
                    }).ToList();
                    int i = 1;
                    foreach (var cust in Custs)
                    {
                        cust.Index = i; i++;
                    }
                    return Custs;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the members of the named association as recipients. CustomerNumber is never set,
        /// so it stays null for every member.
        /// </summary>
        public static List<CustMailList> FilterCustAssociationCust(string CompRef)
        {
            try
            {
                using (var dc = new FeroxDataLib.FeroxDataContext())
                {
                    var Custs = new List<CustMailList>();
                    // The association is looked up by exact name, and its members become
                    // recipients in the order the relation returns them. An unknown name gives
                    // an empty list.
                    var Assoc = dc.Associations.Where(x => x.AssociationName == CompRef).FirstOrDefault();
                    if (Assoc == null) return Custs;
                    foreach (var Cust in Assoc.AssociationMembers)
                    {
                        var InsCust = new CustMailList();
                        InsCust.CustomerName = Cust.Surname;
                        InsCust.Initial = "";
                        InsCust.CustomertFirstName = Cust.Name;
                        // Members carry no address code, so the fixed marker "NA" fills it.
                        InsCust.AddressCode = "NA";
                        InsCust.TelCellNumber = Cust.Cell;
                        InsCust.EmailAddress = Cust.Email;
                        InsCust.EMNotify = true;
                        InsCust.SMSNotify = true;
                        InsCust.IsActive = true;
                        InsCust.IsWholesale = false;
                        Custs.Add(InsCust);
                    }
                    // Numbering follows the member order that the relation returned.
                    int i = 1;
                    foreach (var cust in Custs)
                    {
                        cust.Index = i; i++;
                    }
                    return Custs;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the distinct branch names from the dashboard source, sorted alphabetically. It
        /// returns an empty list when the source is offline.
        /// </summary>
        public static List<BranchName> GetBranchList()
        {
            try
            {
                using (var dc = new DashBoardDataContext())
                {
                    bool Online = false;
                    string Connection = clsDashBoard.GetConnection(ref Online);
                    dc.Connection.ConnectionString = Connection;
                    var Brch = new List<BranchName>();
                    if (Online)
                    {
                        // Distinct and OrderBy come before ToList, so both are part of the query
                        // on the branch names themselves. Ten clients spread over two branches
                        // give two entries.
                        Brch = dc.BranchClients.Select(Cust => new BranchName
                        {
                            Branch = Cust.BranchName
                        }).Distinct().OrderBy(x => x.Branch).ToList();
                    }
                    return Brch;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads an image file and returns its bytes, saved back in the format it was loaded with,
        /// as a Base64 string. The file is opened by FromFile and released when the image is
        /// disposed at the end of the using block.
        /// </summary>
        public static string ImageToBase64(string ImagePath)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(ImagePath))
            {
                using (System.IO.MemoryStream m = new System.IO.MemoryStream())
                {
                    // Saving with RawFormat keeps the original encoding, for example a PNG stays a
                    // PNG. Base64 turns every 3 bytes into 4 characters, so 300 bytes become 400
                    // characters.
                    image.Save(m, image.RawFormat);
                    byte[] imageBytes = m.ToArray();

                    // Convert byte[] to Base64 String
                    return Convert.ToBase64String(imageBytes);
                }
            }
        }


    }
}
