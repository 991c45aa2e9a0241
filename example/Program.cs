/*
 * Seeds a fresh SQLite database through CRMEntities with two organisations and two users, then
 * calls each data-access method against it and prints the results. The seeding context is disposed
 * before the calls start, and the IDs it captures are the ones the detail lookups use.
 */
using CRM_DAL;
using CRM_DAL.Models;
using CRMWebAPIEntity;
using System;
using System.Collections.Generic;
using System.IO;

// CRMEntities reads CRM_CONNECTION whenever it is configured, so this must run before the first
// context is created; the database file lands in the system temp folder.
Environment.SetEnvironmentVariable("CRM_CONNECTION", "Data Source=" + Path.Combine(Path.GetTempPath(), "crm-example.db"));
int adminID;
int userID;
using (var context = new CRMEntities())
{
    // Dropping and recreating the database makes each run start empty, so rows from an earlier run
    // cannot collide with the seeded emails.
    context.Database.EnsureDeleted();
    context.Database.EnsureCreated();
    var admin = new crmAdminLoginDetail
    {
        crmAdminName = "Alice", crmEmailID = "alice@acme.test", crmPassword = "secret", crmUserLimit = "10",
        crmOrganizationName = "Acme", crmContact = 5551234m, crmAddress = "1 Main Street", crmCreatedDate = DateTime.Today,
        crmAddressProof = "address.png", crmIDProof = "id.png", crmPhoto = "alice.png", crmBlock = 0, crmFlags = 0, crmSuperAdmin = 1
    };
    var user = new crmUserLoginDetail
    {
        crmUserName = "Ann", crmEmailID = "ann@acme.test", crmPassword = "ann-pass", crmAddress = "2 Main Street", crmContact = 5550001m,
        crmDateOfJoining = DateTime.Today, crmAddressProof = "ann-address.png", crmIDProof = "ann-id.png", crmPhoto = "ann.png", crmBlock = 0
    };
    // Users added through the navigation collection get their crmAdminRoleID filled in by Entity
    // Framework on SaveChanges, so no key is set by hand.
    admin.crmUserLoginDetails = new List<crmUserLoginDetail> { user, new crmUserLoginDetail { crmUserName = "Al", crmEmailID = "al@acme.test", crmPassword = "al-pass" } };
    context.crmAdminLoginDetails.Add(admin);
    // Bob is blocked and has no users, which gives the organisation listing a second row with a
    // zero count.
    context.crmAdminLoginDetails.Add(new crmAdminLoginDetail { crmAdminName = "Bob", crmEmailID = "bob@beta.test", crmPassword = "bob-pass", crmOrganizationName = "Beta", crmBlock = 1 });
    context.SaveChanges();
    // Keys are generated by the database and copied onto the objects by SaveChanges, so they can
    // only be read after it.
    adminID = admin.crmAdminRoleID;
    userID = user.crmUserID;
}

var login = AdminLoginDAL.CheckIfUserIsAuthenticated("alice@acme.test", "secret");
Console.WriteLine($"Admin login: {login.AdminRoleID} {login.AdminName} {login.EmailID}");
var details = AdminLoginDAL.GetAdminDetails(adminID);
Console.WriteLine($"Admin details: {details.AdminName}, {details.OrganizationName}, {details.Contact}, {details.Address}, limit {details.UserLimit}");
details.OrganizationName = "Acme Ltd";
AdminLoginDAL.UpdateAdminDetailsDAL(details);
Console.WriteLine($"Admin details update: {AdminLoginDAL.GetAdminDetails(adminID).OrganizationName}");
Console.WriteLine("Admin password change: " + AdminLoginDAL.passwordUpdate(new PasswordUpdateModelDAL { ID = adminID, OldPassword = "secret", Password = "new-secret", ConfirmPassword = "new-secret" }));
foreach (var organisation in GraphDAL.GetAdmingraphList())
{
    Console.WriteLine($"Organisation: {organisation.AdminRoleID} {organisation.OrganizationName}, block {organisation.Block}, {organisation.UserCount} users");
}
var userLogin = UserLoginDAL.CheckIfUserIsAuthenticated("ann@acme.test", "ann-pass");
Console.WriteLine($"User login: {userLogin.UserID} {userLogin.UserName} {userLogin.EmailID}");
var userDetails = UserLoginDAL.GetUserDetails(userID);
Console.WriteLine($"User details: {userDetails.UserName}, admin {userDetails.AdminRoleID}, {userDetails.Address}, {userDetails.Contact}, joined {userDetails.DateOfJoining:d}");
// "secret" stopped matching when the password was changed to "new-secret" above, so this is the
// wrong-password case.
Console.WriteLine("Admin login with a wrong password: " + (AdminLoginDAL.CheckIfUserIsAuthenticated("alice@acme.test", "secret") == null ? "null" : "logged in"));
