/*
 * Holds one flattened row with parent, level, person and group keys, and builds display names from
 * it, adding the person's name to the title only when a person is linked.
 */
namespace DAL
{
    public class Norrelin_vw
    {
        public string FullName
        {
            get { return FirstName + " " + LastName; }
        }
        public string NorrelinFullName
        {
            get
            {
                // With PersonID set, Title "T" and names "A" and "B" give "T (A B)"; without
                // PersonID the result is just "T".
                if (PersonID.HasValue)
                    return string.Format("{0} ({1})", Title, FullName);
                else
                    return Title;
            }
        }

        public int NorrelinID { get; set; }
        public string Title { get; set; }
        public int? ParentID { get; set; }
        public int? PersonID { get; set; }
        public int LevelID { get; set; }
        public int LevelChart { get; set; }
        public string ParentTitle { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PicPath { get; set; }
        public string SignPath { get; set; }
        public long? NumberCard { get; set; }
        public int? GroupID { get; set; }
    }
}
