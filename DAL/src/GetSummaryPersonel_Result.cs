/*
 * Holds a person's summary: ID, name, picture and signature paths, and Semats as one string.
 */
namespace DAL
{
    public partial class GetSummaryPersonel_Result
    {
        public int PersonID { get; set; }
        public string FullName { get; set; }
        public string PicPath { get; set; }
        public string SignPath { get; set; }
        public string Semats { get; set; }
    }
}
