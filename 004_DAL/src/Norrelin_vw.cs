namespace DAL
{
    using System;
    
    /// <summary>
    /// A read-only shape for rows that join a position with its parent title and the person holding
    /// it; PersonID and the person fields can be null.
    /// </summary>
    public class Norrelin_vw
    {
        public int NorrelinID { get; set; }
        public string Title { get; set; }
        public Nullable<int> ParentID { get; set; }
        public Nullable<int> PersonID { get; set; }
        public int LevelID { get; set; }
        public int LevelChart { get; set; }
        public string ParentTitle { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PicPath { get; set; }
        public string SignPath { get; set; }
        public Nullable<long> NumberCard { get; set; }
        public Nullable<int> GroupID { get; set; }
        /// <summary>
        /// Filled by the query that produces these rows.
        /// </summary>
        public string NorrelinFullName { get; set; }
    }
}
