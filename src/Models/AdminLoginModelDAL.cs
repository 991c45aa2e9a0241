/*
 * Holds the role ID, name and email that admin sign-in returns on a match.
 */
namespace CRM_DAL.Models
{
    public class AdminLoginModelDAL
    {
        public int AdminRoleID { get; set; }
        public string AdminName { get; set; }
        public string EmailID { get; set; }
    }
}
