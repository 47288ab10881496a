/*
 * Flat record that joins a Norrelin entry (title, parent, level) with the person optionally
 * assigned to it, and builds display names from these values.
 */
using System;

namespace DAL
{
    public class NorrelinPerson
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

        public string FullName
        {
            // Null names concatenate as empty strings, so a missing first name gives " LastName".
            get { return (FirstName + " " + LastName); }
        }

        public string NorrelinFullName
        {
            get
            {
                // Example: Title "X" with person "A B" gives "X (A B)". Without a PersonID only
                // the title "X" is returned.
                if (PersonID.HasValue)
                    return string.Format("{0} ({1})", Title, FullName);
                return Title;
            }
        }
    }
}
