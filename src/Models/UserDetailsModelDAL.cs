/*
 * Carries one user row as read by UserLoginDAL.GetUserDetails, including the admin role ID stored
 * on that row, with every property filled on a match.
 */
using System;

namespace CRM_DAL.Models
{
    public class UserDetailsModelDAL
    {
        public int UserId { get; set; }
        public int AdminRoleID { get; set; }
        public string UserName { get; set; }
        public string EmailID { get; set; }
        public string Password { get; set; }
        public string Address { get; set; }
        public decimal Contact { get; set; }
        public DateTime DateOfJoining { get; set; }
        public string AddressProof { get; set; }
        public string IdProof { get; set; }
        public string Photo { get; set; }
        public byte Block { get; set; }
    }
}
