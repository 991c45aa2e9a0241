/*
 * Runs the data-access methods against a new SQLite file for each test, seeded with a known admin,
 * a blocked admin and two users. xUnit creates a new instance for each test, so the constructor
 * points CRM_CONNECTION at a fresh file and seeds it, and Dispose deletes that file. Assertions
 * compare against the IDs the database assigned during seeding and cover both the found case and
 * the not-found or rejected case of each method.
 */
using CRM_DAL;
using CRM_DAL.Models;
using CRMWebAPIEntity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CRM_DAL.Tests
{
    public class DALTests : IDisposable
    {
        /// <summary>
        /// A GUID name keeps each test's database apart from every other test and from earlier
        /// runs.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        private readonly crmAdminLoginDetail acme;
        private readonly crmAdminLoginDetail beta;
        private readonly crmUserLoginDetail ann;

        public DALTests()
        {
            // Must come before the context below, because CRMEntities reads the variable when it
            // is configured.
            Environment.SetEnvironmentVariable("CRM_CONNECTION", "Data Source=" + path);
            acme = new crmAdminLoginDetail
            {
                crmAdminName = "Alice", crmEmailID = "alice@acme.test", crmPassword = "a1", crmUserLimit = "10",
                crmOrganizationName = "Acme", crmContact = 5551234m, crmAddress = "1 Road", crmCreatedDate = new DateTime(2026, 1, 2),
                crmAddressProof = "ap.png", crmIDProof = "id.png", crmPhoto = "me.png", crmBlock = 0, crmFlags = 1, crmSuperAdmin = 1
            };
            beta = new crmAdminLoginDetail { crmAdminName = "Bob", crmEmailID = "bob@beta.test", crmPassword = "b1", crmOrganizationName = "Beta", crmBlock = 1 };
            ann = new crmUserLoginDetail
            {
                crmUserName = "Ann", crmEmailID = "ann@acme.test", crmPassword = "u1", crmAddress = "2 Road", crmContact = 5550001m,
                crmDateOfJoining = new DateTime(2026, 3, 4), crmAddressProof = "uap.png", crmIDProof = "uid.png", crmPhoto = "ann.png", crmBlock = 0
            };
            // Acme gets two users and Beta none, which the graph test checks as counts of 2 and 0.
            acme.crmUserLoginDetails = new List<crmUserLoginDetail> { ann, new crmUserLoginDetail { crmUserName = "Al", crmEmailID = "al@acme.test", crmPassword = "u2" } };
            using (var context = new CRMEntities())
            {
                context.Database.EnsureCreated();
                // The users are saved through Acme's collection; after SaveChanges the generated
                // keys are on acme, beta and ann, which the tests use as expected values.
                context.crmAdminLoginDetails.AddRange(acme, beta);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// xUnit calls this after each test, removing that test's file.
        /// </summary>
        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public void AdminLoginChecksEmailAndPassword()
        {
            var admin = AdminLoginDAL.CheckIfUserIsAuthenticated("alice@acme.test", "a1");

            Assert.Equal(acme.crmAdminRoleID, admin.AdminRoleID);
            Assert.Equal("Alice", admin.AdminName);
            Assert.Equal("alice@acme.test", admin.EmailID);
            // "b1" is Bob's password, so a password that is valid for another account must not log
            // Alice in.
            Assert.Null(AdminLoginDAL.CheckIfUserIsAuthenticated("alice@acme.test", "b1"));
        }

        [Fact]
        public void AdminDetailsReadsTheStoredRowOrNull()
        {
            var details = AdminLoginDAL.GetAdminDetails(acme.crmAdminRoleID);

            Assert.Equal(("Alice", "10", "Acme", 5551234m, new DateTime(2026, 1, 2), (byte)1, (byte)1, "a1"),
                (details.AdminName, details.UserLimit, details.OrganizationName, details.Contact, details.CreateDate, details.Flags, details.Superadmin, details.Password));
            Assert.Equal(("1 Road", "ap.png", "id.png", "me.png"), (details.Address, details.AddressProof, details.IDProof, details.Photo));
            // No seeded admin has key 999 in a fresh file holding two admins, so this is the
            // missing-row case.
            Assert.Null(AdminLoginDAL.GetAdminDetails(999));
        }

        [Fact]
        public void AdminDetailsUpdateIsReadBackOrFalse()
        {
            var details = AdminLoginDAL.GetAdminDetails(acme.crmAdminRoleID);
            details.AdminName = "Alicia";
            details.EmailID = "alicia@acme.test";
            details.OrganizationName = "Acme Ltd";
            details.Contact = 5559999m;
            details.Photo = "new.png";

            Assert.True(AdminLoginDAL.UpdateAdminDetailsDAL(details));
            var read = AdminLoginDAL.GetAdminDetails(acme.crmAdminRoleID);
            Assert.Equal(("Alicia", "alicia@acme.test", "Acme Ltd", 5559999m, "new.png"), (read.AdminName, read.EmailID, read.OrganizationName, read.Contact, read.Photo));
            // With no row for this ID, the update must report false.
            details.AdminRoleID = 999;
            Assert.False(AdminLoginDAL.UpdateAdminDetailsDAL(details));
        }

        [Fact]
        public void PasswordChangeGivesItsThreeMessages()
        {
            // The old password is wrong while the new pair matches, so only the old-password check
            // can fail here.
            var change = new PasswordUpdateModelDAL { ID = acme.crmAdminRoleID, OldPassword = "wrong", Password = "n1", ConfirmPassword = "n1" };
            Assert.Equal("Invalid Old Password", AdminLoginDAL.passwordUpdate(change));
            // Now only the confirmation differs.
            change.OldPassword = "a1";
            change.ConfirmPassword = "n2";
            Assert.Equal("Password and confirmPassword not match", AdminLoginDAL.passwordUpdate(change));
            change.ConfirmPassword = "n1";
            Assert.Equal("Password Update Successfully..!", AdminLoginDAL.passwordUpdate(change));

            // The new password works and the old one no longer does, which shows the change was
            // stored.
            Assert.NotNull(AdminLoginDAL.CheckIfUserIsAuthenticated("alice@acme.test", "n1"));
            Assert.Null(AdminLoginDAL.CheckIfUserIsAuthenticated("alice@acme.test", "a1"));
        }

        [Fact]
        public void GraphCountsEachOrganisationsUsers()
        {
            // Sorted by key because the method's row order is not part of what is asserted.
            var graph = GraphDAL.GetAdmingraphList().OrderBy(x => x.AdminRoleID)
                .Select(x => (x.AdminRoleID, x.OrganizationName, x.Block, x.UserCount));

            Assert.Equal(new[] { (acme.crmAdminRoleID, "Acme", (byte)0, 2), (beta.crmAdminRoleID, "Beta", (byte)1, 0) }, graph);
        }

        [Fact]
        public void UserLoginChecksEmailAndPassword()
        {
            var user = UserLoginDAL.CheckIfUserIsAuthenticated("ann@acme.test", "u1");

            Assert.Equal((ann.crmUserID, "Ann", "ann@acme.test", "u1"), (user.UserID, user.UserName, user.EmailID, user.Password));
            // "u2" belongs to Al, another user, so it must not log Ann in.
            Assert.Null(UserLoginDAL.CheckIfUserIsAuthenticated("ann@acme.test", "u2"));
        }

        [Fact]
        public void UserDetailsReadsTheStoredRowOrNull()
        {
            var user = UserLoginDAL.GetUserDetails(ann.crmUserID);

            // AdminRoleID must equal Acme's key, which was filled in when Ann was saved through
            // Acme's collection.
            Assert.Equal((ann.crmUserID, acme.crmAdminRoleID, "Ann", "ann@acme.test", "u1", 5550001m, new DateTime(2026, 3, 4)),
                (user.UserId, user.AdminRoleID, user.UserName, user.EmailID, user.Password, user.Contact, user.DateOfJoining));
            Assert.Equal(("2 Road", "uap.png", "uid.png", "ann.png", (byte)0), (user.Address, user.AddressProof, user.IdProof, user.Photo, user.Block));
            Assert.Null(UserLoginDAL.GetUserDetails(999));
        }
    }
}
