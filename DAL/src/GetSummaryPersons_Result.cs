namespace DAL
{
    using System;
    
    public partial class GetSummaryPersons_Result
    {
        public int PersonID { get; set; }
        public string FullName { get; set; }
        public string PicPath { get; set; }
        /// <summary>
        /// NorrelinID and ParentID are nullable, so persons without a position still appear.
        /// </summary>
        public Nullable<int> NorrelinID { get; set; }
        public string Norrelin { get; set; }
        public Nullable<int> ParentID { get; set; }
    }
}
