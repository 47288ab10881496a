/*
 * Holds one default first-request entry with its ID, title, priority and refer value, and no
 * logic.
 */
namespace DAL
{
    public partial class Aut_DefaultFirstRequest_tb
    {
        public int DefaultFirstRequestID { get; set; }
        public string Title { get; set; }
        public int Priority { get; set; }
        public string Refer { get; set; }
    }
}
