/*
 * Plain lookup row that maps a status id to its title.
 */
namespace DAL
{
    public class StatusSms_tb
    {
        public int StatusSmsID { get; set; }
        public string Title { get; set; }
    }
}
