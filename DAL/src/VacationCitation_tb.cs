/*
 * Holds one person's entry on a vacation record: a Priority, nullable agreement and read flags, a
 * description, and register and view dates and times kept as strings.
 */
namespace DAL
{
    public  class VacationCitation_tb
    {
        /// <summary>
        /// FirstName through NorrelinTitle are public fields, not properties, so code that inspects
        /// only properties will not see them.
        /// </summary>
        public string FirstName;
        public string LastName;
        public string PicPath;
        public string SignPath;
        public string NorrelinTitle;
        public int VacationID { get; set; }
        public int PersonID { get; set; }
        public int Priority { get; set; }
        public bool? ISAgreement { get; set; }
        public bool? ISRead { get; set; }
        public string RegisterDate { get; set; }
        public string RegisterTime { get; set; }
        public string ViewDate { get; set; }
        public string ViewTime { get; set; }
        public string Description { get; set; }
        public int NorrelinID { get; set; }
        public virtual Vacation_tb Vacation_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
