/*
 * Runs the Mailing filters and both data contexts against the sample rows, and checks which
 * customer numbers, addresses, branches and gateway settings come back. Most tests pass each list
 * through Numbers, which checks the row numbering and reduces the list to sorted customer numbers.
 * Only the first test changes data, and it removes its row again in a finally block.
 */
using System;
using System.Linq;
using FeroxDataLib;
using Xunit;

namespace BulkMailer.Tests
{
    // Against the sample rows of db/sample.sql, loaded by db/start-mariadb.sh.
    public class DataTests
    {
        private static string[] Numbers(System.Collections.Generic.List<Mailing.CustMailList> List)
        {
            // Every list a filter returns must number its rows 1, 2, 3… in list order with no
            // gaps. The numbers are then sorted, so the assertions do not depend on the order the
            // query gives.
            Assert.Equal(Enumerable.Range(1, List.Count), List.Select(x => x.Index));
            return List.Select(x => x.CustomerNumber).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void IgnoringInvoicesListsActiveCustomersWhoTakeMail()
        {
            using (var dc = new MelvinixSQLDataDataContext())
            {
                try
                {
                    // SMSNotify and IsWholesale left NULL.
                    dc.ExecuteCommand("INSERT INTO [dbo].[Customer] (CustomerNumber, EmailAddress, EMNotify, IsActive) VALUES ({0}, {1}, {2}, {2})", "C007", "nick@example.com", true);
                    // C007 leaves SMSNotify and IsWholesale NULL but is still expected, so those
                    // NULLs must not drop a customer from this filter.
                    var List = Numbers(Mailing.FilterCustNoInvoices());
                    Assert.Contains("C006", List);
                    Assert.Contains("C007", List);
                    Assert.DoesNotContain("C003", List);
                    Assert.DoesNotContain("C004", List);
                    Assert.DoesNotContain("C005", List);
                }
                finally
                {
                    // Runs even when an assertion fails, so no later run or other test sees C007.
                    // Another run would also hit the same number on insert.
                    dc.ExecuteCommand("DELETE FROM [dbo].[Customer] WHERE CustomerNumber = {0}", "C007");
                }
            }
        }

        /// <summary>
        /// Expected is the sorted customer numbers joined by spaces. The last case, D1 with
        /// "tools", expects "", which is what string.Join gives for an empty list. The cases with
        /// ByDate false and 2000-01-01 dates test the other filters on their own.
        /// </summary>
        [Theory]
        [InlineData(false, "2000-01-01", "2000-01-01", "", "", "", "", "", "C001 C002")]
        [InlineData(true, "2024-03-05 15:00", "2024-03-05", "", "", "", "", "", "C001")]
        [InlineData(true, "2024-03-06", "2024-12-31", "", "", "", "", "", "C002")]
        [InlineData(false, "2000-01-01", "2000-01-01", "D2", "", "", "", "", "C002")]
        [InlineData(false, "2000-01-01", "2000-01-01", "", "G1", "", "", "", "C001")]
        [InlineData(false, "2000-01-01", "2000-01-01", "", "", "T2", "", "", "C002")]
        [InlineData(false, "2000-01-01", "2000-01-01", "", "", "", "B1", "", "C001")]
        [InlineData(false, "2000-01-01", "2000-01-01", "", "", "", "", "tools", "C002")]
        [InlineData(false, "2000-01-01", "2000-01-01", "D1", "", "", "", "tools", "")]
        public void InvoiceFiltersNarrowTheCustomers(bool ByDate, string From, string To, string Div, string Grp, string Tpe,
            string Brn, string Desc, string Expected)
        {
            var List = Mailing.FilterCust(DateTime.Parse(From), DateTime.Parse(To), ByDate, Div, Grp, Tpe, Brn, Desc);
            Assert.Equal(Expected, string.Join(" ", Numbers(List)));
        }

        [Fact]
        public void DashBoardListsEveryBranchOrOneBranch()
        {
            var All = Mailing.FilterCustDashBoard();
            Assert.Equal(new[] { "D001", "D002" }, Numbers(All));
            Assert.Equal("North", All.Single(x => x.CustomerNumber == "D002").Branch);
            Assert.Equal(new[] { "D002" }, Numbers(Mailing.FilterCustDashBoardByBranch("North")));
            // Assert.Equal compares sequences in order, so GetBranchList must give Main before
            // North.
            Assert.Equal(new[] { "Main", "North" }, Mailing.GetBranchList().Select(x => x.Branch));
        }

        [Fact]
        public void TemporaryListGivesItsCustomersNumberedByRowId()
        {
            var List = Mailing.FilterCustTempCust("TEMP1");
            // Here the customer number comes back as "1" rather than a C code. Numbers also checks
            // that this single row has Index 1.
            Assert.Equal(new[] { "1" }, Numbers(List));
            Assert.Equal("tina@example.com", List[0].EmailAddress);
        }

        [Fact]
        public void AssociationListGivesItsMembers()
        {
            var List = Mailing.FilterCustAssociationCust("Rotary");
            Assert.Equal(new[] { "rita@example.com", "sipho@example.com" }, List.Select(x => x.EmailAddress).OrderBy(x => x));
            // Assert.Empty needs a list, not null, so an association with no rows must still give
            // an empty list.
            Assert.Empty(Mailing.FilterCustAssociationCust("Lions"));
        }

        [Fact]
        public void FirstSMSConfigHoldsTheGatewayAccount()
        {
            using (var FDB = new FeroxDataContext())
            {
                var Conf = FDB.SMSConfigs.FirstOrDefault();
                // The three fields are joined with spaces, so one comparison checks them all. If
                // SMSConfigs has no row, Conf is null and the test fails with an exception rather
                // than an assertion message.
                Assert.Equal("Clickatell 1001 demo", Conf.ISP + " " + Conf.SMSAPIID + " " + Conf.SMSUserName);
            }
        }
    }
}
