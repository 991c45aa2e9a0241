/*
 * Carries one admin row's columns between AdminLoginDAL and its callers. GetAdminDetails fills
 * every property, while UpdateAdminDetailsDAL reads only name, email, organization, contact,
 * address, the two proofs and photo.
 */
using System;

namespace CRM_DAL.Models
{
    public class AdminDetailsModelDAL
    {
      
        /// <summary>
        /// Key that both the lookup and the update use to find the row.
        /// </summary>
        public int AdminRoleID { get; set; }
        public string AdminName { get; set; }
        public string UserLimit { get; set; }
        public string EmailID { get; set; }
        public string Password { get; set; }
        public string OrganizationName { get; set; }
        public decimal Contact { get; set; }
        public string Address { get; set; }
        public DateTime CreateDate { get; set; }
        public string AddressProof { get; set; }
        public string IDProof { get; set; }
        public string Photo { get; set; }
        public byte Block { get; set; }
        public byte Flags { get; set; }
        public byte Superadmin { get; set; }
    }
}
