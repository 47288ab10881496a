/*
 * Entity for a login account tied to a person, with nullable enabled and logged-in flags.
 */
namespace DAL
{
    public class User_tb
    {
        public int UserID { get; set; }
        public int PersonID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Registration and last-login dates and times are kept as separate strings, not DateTime
        /// values.
        /// </summary>
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public string LastLoginDate { get; set; }
        public string LastLoginTime { get; set; }
        public bool? ISEnable { get; set; }
        public bool? ISLogin { get; set; }

        public virtual Person_tb Person_tb { get; set; }
    }
}
