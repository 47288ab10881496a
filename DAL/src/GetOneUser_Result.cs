/*
 * Holds one user row as plain settable properties, carrying account fields beside FullName,
 * PicPath and Title. Registration and last-login moments are each split into separate date and
 * time strings.
 */
namespace DAL
{
    public partial class GetOneUser_Result
    {
        public int UserID { get; set; }
        public int PersonID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public string LastLoginDate { get; set; }
        public string LastLoginTime { get; set; }
        public string FullName { get; set; }
        public string PicPath { get; set; }
        public string Title { get; set; }
    }
}
