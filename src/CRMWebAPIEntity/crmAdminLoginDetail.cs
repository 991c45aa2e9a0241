/*
 * Entity for an organisation's admin account, holding login credentials, contact details, document
 * file names, byte-valued status fields and the collection of that admin's users.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRMWebAPIEntity
{
    public class crmAdminLoginDetail
    {
        [Key]
        public int crmAdminRoleID { get; set; }
        public string crmAdminName { get; set; }
        public string crmEmailID { get; set; }
        public string crmPassword { get; set; }
        public string crmUserLimit { get; set; }
        public string crmOrganizationName { get; set; }
        public decimal? crmContact { get; set; }
        public string crmAddress { get; set; }
        public DateTime? crmCreatedDate { get; set; }
        public string crmAddressProof { get; set; }
        public string crmIDProof { get; set; }
        public string crmPhoto { get; set; }
        public byte? crmBlock { get; set; }
        public byte? crmFlags { get; set; }
        public byte? crmSuperAdmin { get; set; }

        /// <summary>
        /// The attribute names crmAdminRoleID on crmUserLoginDetail as the foreign key; the
        /// collection is virtual so the lazy-loading proxies can load it on first access.
        /// </summary>
        [ForeignKey("crmAdminRoleID")]
        public virtual ICollection<crmUserLoginDetail> crmUserLoginDetails { get; set; }
    }
}
