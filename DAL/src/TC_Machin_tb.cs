/*
 * Entity describing one machine by name, protocol and IP text, with optional TRT and ComNumber
 * values.
 */
namespace DAL
{
    public class TC_Machin_tb
    {
        public int MachinID { get; set; }
        public string Name { get; set; }
        public string Protocol { get; set; }
        public int? TRT { get; set; }
        public string IP { get; set; }
        public int? ComNumber { get; set; }
        public string Comment { get; set; }
    }
}
