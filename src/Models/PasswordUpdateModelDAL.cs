/*
 * Input for passwordUpdate, where ID and OldPassword select the row and Password must equal
 * ConfirmPassword to be saved.
 */
namespace CRM_DAL.Models
{
    public class PasswordUpdateModelDAL
    {
        public int ID { get; set; }
        public string OldPassword { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
    }
}
