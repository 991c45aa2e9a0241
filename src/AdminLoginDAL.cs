/*
 * Reads and updates admin rows in the crmAdminLoginDetails table. Each static method opens its own
 * CRMEntities context in a using block, so calls share no state. Sign-in matches a row by email
 * and password and returns a small model, or null when nothing matches. Detail lookup and profile
 * update both find the row by crmAdminRoleID and copy columns into or out of AdminDetailsModelDAL.
 * A password change checks the old password and the confirmation before saving, and reports the
 * outcome as a message string.
 */
using CRM_DAL.Models;
using CRMWebAPIEntity;
using System;
using System.Linq;

namespace CRM_DAL
{
    public class AdminLoginDAL
    {
        /// <summary>
        /// The protected constructor keeps outside code from creating instances, and every member
        /// is static.
        /// </summary>
        protected AdminLoginDAL() { }
        public static AdminLoginModelDAL CheckIfUserIsAuthenticated(string emailID, string password)
        {
            AdminLoginModelDAL admindlm = null;
            using (var context = new CRMEntities())
            {
                // Email and password must both match the same row exactly. FirstOrDefault takes
                // the first match or null, so duplicate email and password pairs yield a single
                // unordered pick.
                var query = context.crmAdminLoginDetails.Where(x => x.crmEmailID == emailID && x.crmPassword == password ).FirstOrDefault();

                if (query != null)
                {
                    // Only the role ID, name and email are copied, so the password is left out of
                    // the returned model.
                    admindlm = new AdminLoginModelDAL();
                    admindlm.AdminRoleID = query.crmAdminRoleID;
                    admindlm.AdminName = query.crmAdminName;
                    admindlm.EmailID = query.crmEmailID;
                    
                }
            }


            return admindlm;
        }


        public static AdminDetailsModelDAL GetAdminDetails(int adminID)
        {
            AdminDetailsModelDAL adminDetailsModelDAL = null;

            using (var context= new CRMEntities())
            {
                // The adminID argument is compared with crmAdminRoleID, the same key that
                // UpdateAdminDetailsDAL and passwordUpdate use.
                var admindetail= context.crmAdminLoginDetails.Where(detail=>detail.crmAdminRoleID==adminID).FirstOrDefault();

                if (admindetail!=null)
                {
                    adminDetailsModelDAL = new AdminDetailsModelDAL();
                    adminDetailsModelDAL.AdminRoleID = admindetail.crmAdminRoleID;
                    adminDetailsModelDAL.AdminName = admindetail.crmAdminName;
                    adminDetailsModelDAL.UserLimit = admindetail.crmUserLimit;
                    adminDetailsModelDAL.EmailID = admindetail.crmEmailID;
                    adminDetailsModelDAL.OrganizationName = admindetail.crmOrganizationName;
                    // This .Value read and the ones below for created date, block, flags and
                    // super-admin status expect non-null columns. If any of them is null, the call
                    // throws InvalidOperationException instead of returning.
                    adminDetailsModelDAL.Contact = admindetail.crmContact.Value;
                    adminDetailsModelDAL.Address = admindetail.crmAddress;
                    adminDetailsModelDAL.CreateDate = admindetail.crmCreatedDate.Value;
                    adminDetailsModelDAL.AddressProof = admindetail.crmAddressProof;
                    adminDetailsModelDAL.IDProof = admindetail.crmIDProof;
                    adminDetailsModelDAL.Photo = admindetail.crmPhoto;
                    adminDetailsModelDAL.Block = admindetail.crmBlock.Value;
                    adminDetailsModelDAL.Flags = admindetail.crmFlags.Value;
                    adminDetailsModelDAL.Password = admindetail.crmPassword;
                    adminDetailsModelDAL.Superadmin = admindetail.crmSuperAdmin.Value;
                }
            }
            return adminDetailsModelDAL;
        }


        public static bool UpdateAdminDetailsDAL(AdminDetailsModelDAL adminDetailsModel)
        {
            using (var context =  new CRMEntities())
            {
                // Only the row matching AdminRoleID is changed. The model's user limit, password,
                // created date, block, flags and super-admin values are not written back.
                crmAdminLoginDetail admindetail = context.crmAdminLoginDetails.Where(x => x.crmAdminRoleID == adminDetailsModel.AdminRoleID)
                    .FirstOrDefault<crmAdminLoginDetail>();

                if (admindetail != null)
                {
                    admindetail.crmAdminName = adminDetailsModel.AdminName;
                    admindetail.crmEmailID = adminDetailsModel.EmailID;
                    admindetail.crmOrganizationName = adminDetailsModel.OrganizationName;
                    admindetail.crmContact = adminDetailsModel.Contact;
                    admindetail.crmAddress = adminDetailsModel.Address;
                    admindetail.crmAddressProof = adminDetailsModel.AddressProof;
                    admindetail.crmIDProof = adminDetailsModel.IDProof;
                    admindetail.crmPhoto = adminDetailsModel.Photo;

                    // SaveChanges writes the tracked edits before the context is disposed at the
                    // end of the using block.
                    context.SaveChanges();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            
        }

        public static string passwordUpdate(PasswordUpdateModelDAL passwordUpdateModel)
        {
            string msg = string.Empty;

            using (var context = new CRMEntities())
            {
                // The query matches on both ID and old password, so a wrong ID and a wrong old
                // password both lead to the same invalid-old-password message.
                crmAdminLoginDetail AdminDetail = context.crmAdminLoginDetails.Where(x => x.crmAdminRoleID == passwordUpdateModel.ID && x.crmPassword==passwordUpdateModel.OldPassword).FirstOrDefault();
                if (AdminDetail != null)
                {
                    // The confirmation is compared only after the old password is verified, and on
                    // a mismatch nothing is saved.
                    if (passwordUpdateModel.Password == passwordUpdateModel.ConfirmPassword)
                    {
                        AdminDetail.crmPassword = passwordUpdateModel.Password;
                        context.SaveChanges();
                        msg = "Password Update Successfully..!";

                    }
                    else
                    {
                        msg = "Password and confirmPassword not match";
                    }
                }
                else
                {
                    msg = "Invalid Old Password";
                }
            }

            return msg;
        }
    }
}
