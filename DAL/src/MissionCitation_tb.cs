/*
 * Links one person and one Norrelin entry to a mission, with a priority, nullable agreement and
 * read flags, and registration and view dates and times kept as strings.
 */
namespace DAL
{
    using System;
    
    public partial class MissionCitation_tb
    {
        /// <summary>
        /// These five members are public fields, not properties, so Entity Framework mapping and
        /// property-based data binding do not pick them up.
        /// </summary>
        public string FirstName;
        public string LastName;
        public string PicPath;
        public string SignPath;
        public string NorrelinTitle;
        public int MissionID { get; set; }
        public int PersonID { get; set; }
        public int Priority { get; set; }
        public Nullable<bool> ISAgreement { get; set; }
        public Nullable<bool> ISRead { get; set; }
        public string RegisterDate { get; set; }
        public string RegisterTime { get; set; }
        public string ViewDate { get; set; }
        public string ViewTime { get; set; }
        public string Description { get; set; }
        public int NorrelinID { get; set; }
    
        public virtual Mission_tb Mission_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
