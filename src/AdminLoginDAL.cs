using CRM_DAL.Models;
using CRMWebAPIEntity;
using System;
using System.Linq;

namespace CRM_DAL
{
    public class AdminLoginDAL
    {
        protected AdminLoginDAL() { }
        public static AdminLoginModelDAL CheckIfUserIsAuthenticated(string emailID, string password)
        {
            AdminLoginModelDAL admindlm = null;
            using (var context = new CRMEntities())
            {
                var query = context.crmAdminLoginDetails.Where(x => x.crmEmailID == emailID && x.crmPassword == password ).FirstOrDefault();

                if (query != null)
                {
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
                var x= context.crmAdminLoginDetails.Where(detail=>detail.crmAdminRoleID==adminID).FirstOrDefault();

                if (x!=null)
                {
                    adminDetailsModelDAL = new AdminDetailsModelDAL();
                    adminDetailsModelDAL.AdminRoleID = x.crmAdminRoleID;
                    adminDetailsModelDAL.AdminName = x.crmAdminName;
                    adminDetailsModelDAL.UserLimit = x.crmUserLimit;
                    adminDetailsModelDAL.EmailID = x.crmEmailID;
                    adminDetailsModelDAL.OrganizationName = x.crmOrganizationName;
                    adminDetailsModelDAL.Contact = x.crmContact.Value;
                    adminDetailsModelDAL.Address = x.crmAddress;
                    adminDetailsModelDAL.CreateDate = x.crmCreatedDate.Value;
                    adminDetailsModelDAL.AddressProof = x.crmAddressProof;
                    adminDetailsModelDAL.IDProof = x.crmIDProof;
                    adminDetailsModelDAL.Photo = x.crmPhoto;
                    adminDetailsModelDAL.Block = x.crmBlock.Value;
                    adminDetailsModelDAL.Flags = x.crmFlags.Value;
                    adminDetailsModelDAL.Password = x.crmPassword;
                    adminDetailsModelDAL.Superadmin = x.crmSuperAdmin.Value;
                }
            }
            return adminDetailsModelDAL;
        }


        public static bool UpdateAdminDetailsDAL(AdminDetailsModelDAL adminDetailsModel)
        {
            using (var context =  new CRMEntities())
            {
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
                crmAdminLoginDetail AdminDetail = context.crmAdminLoginDetails.Where(x => x.crmAdminRoleID == passwordUpdateModel.ID && x.crmPassword==passwordUpdateModel.OldPassword).FirstOrDefault();
                if (AdminDetail != null)
                {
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
