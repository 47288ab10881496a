/*
 * Pairs a PersonID with a single Semats string.
 */
namespace DAL
{
    public partial class GetSematsPersonel_Result
    {
        public int PersonID { get; set; }
        public string Semats { get; set; }
    }
}
