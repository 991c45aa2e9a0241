/*
 * Entity for a user account with credentials, contact details and document file names, linked to
 * its admin through crmAdminRoleID.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CRMWebAPIEntity
{
    public class crmUserLoginDetail
    {
        [Key]
        public int crmUserID { get; set; }
        /// <summary>
        /// Nullable, so a user row can exist without an admin.
        /// </summary>
        public int? crmAdminRoleID { get; set; }
        public string crmUserName { get; set; }
        public string crmEmailID { get; set; }
        public string crmPassword { get; set; }
        public string crmAddress { get; set; }
        public decimal? crmContact { get; set; }
        public DateTime? crmDateOfJoining { get; set; }
        public string crmAddressProof { get; set; }
        public string crmIDProof { get; set; }
        public string crmPhoto { get; set; }
        public byte? crmBlock { get; set; }
    }
}
