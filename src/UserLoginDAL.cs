/*
 * Reads user rows from crmUserLoginDetails in the same way AdminLoginDAL reads admin rows. Sign-in
 * matches email and password and returns a small model or null, and detail lookup fetches one row
 * by crmUserID. Each method opens and disposes its own CRMEntities context, so calls share no
 * state and can be made in any order.
 */
using CRM_DAL.Models;
using CRMWebAPIEntity;
using System;
using System.Linq;

namespace CRM_DAL
{
    public class UserLoginDAL
    {
        protected UserLoginDAL() { }

        public static UserLoginModelDAL CheckIfUserIsAuthenticated(string emailID, string password)
        {
            UserLoginModelDAL userlm = null;
            using (var context = new CRMEntities())
            {
                // FirstOrDefault returns the first row matching both email and password, or null,
                // and in that case the method returns null unchanged.
                var query = context.crmUserLoginDetails.Where(x => x.crmEmailID == emailID && x.crmPassword == password).FirstOrDefault();

                if (query != null)
                {
                    userlm = new UserLoginModelDAL();
                    userlm.UserID = query.crmUserID;
                    userlm.UserName = query.crmUserName;
                    userlm.EmailID = query.crmEmailID;
                    // The stored password is copied into the result, which the admin sign-in does
                    // not do.
                    userlm.Password = query.crmPassword;
                }
            }
            return userlm;
        }

        public static UserDetailsModelDAL GetUserDetails(int UserID)
        {
            UserDetailsModelDAL userdetailmodel = null;

            using (var context = new CRMEntities())
            {
                var userdetail = context.crmUserLoginDetails.Where(x => x.crmUserID == UserID).FirstOrDefault<crmUserLoginDetail>();
                if (userdetail != null)
                {
                    userdetailmodel = new UserDetailsModelDAL();
                    userdetailmodel.UserId = userdetail.crmUserID;
                    // AdminRoleID, Contact, DateOfJoining and Block use .Value, so a null in any
                    // of these columns throws InvalidOperationException instead of returning a
                    // model.
                    userdetailmodel.AdminRoleID = userdetail.crmAdminRoleID.Value;
                    userdetailmodel.UserName = userdetail.crmUserName;
                    userdetailmodel.EmailID = userdetail.crmEmailID;
                    userdetailmodel.Password = userdetail.crmPassword;
                    userdetailmodel.Address =userdetail.crmAddress;
                    userdetailmodel.Contact = userdetail.crmContact.Value;
                    userdetailmodel.DateOfJoining = userdetail.crmDateOfJoining.Value;
                    userdetailmodel.AddressProof=userdetail.crmAddressProof;
                    userdetailmodel.IdProof = userdetail.crmIDProof;
                    userdetailmodel.Photo = userdetail.crmPhoto;
                    userdetailmodel.Block = userdetail.crmBlock.Value;
                }
                    

            }
            return userdetailmodel;
        }


    }
}
