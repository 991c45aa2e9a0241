/*
 * Result of user sign-in, which unlike the admin sign-in model also carries the stored password.
 */
namespace CRM_DAL.Models
{
    public class UserLoginModelDAL
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string EmailID { get; set; }
        public string Password { get; set; }
    }
}
