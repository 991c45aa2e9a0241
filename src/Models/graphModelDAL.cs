/*
 * Defines the row shape GraphDAL returns, one per admin, while graphModelDAL itself has no
 * members.
 */
namespace CRM_DAL.Models
{
    public class graphModelDAL
    {
    }
    public class AdmingraphModelDAL
    {
        public int AdminRoleID { get; set; }
        public string OrganizationName { get; set; }
        public byte Block { get; set; }
        public int UserCount { get; set; }
    }
}
