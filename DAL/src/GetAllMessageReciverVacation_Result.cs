/*
 * Holds one row of a vacation listing for the receiving side. It records the requester as PersonID
 * and NorrelinID, and the vacation's title, description and type id. The request, start and end
 * moments are each split into a date string and a time string. It also has a status id, a nullable
 * read flag and a stored duration. Unlike the mission rows, it has no destination or cause.
 */
namespace DAL
{
    public class GetAllMessageReciverVacation_Result
    {
        private int VacationID_val;
        private int PersonID_val;
        private int NorrelinID_val;
        private string Title_val;
        private string RequestDate_val;
        private string RequestTime_val;
        /// <summary>
        /// Start and end are separate date and time strings with no format or ordering check
        /// between them.
        /// </summary>
        private string StartDate_val;
        private string StartTime_val;
        private string EndDate_val;
        private string EndTime_val;
        private int VacationStatusID_val;
        private string Description_val;
        private int TypeVacationID_val;
        /// <summary>
        /// Null, false and true are three distinct values here. A test such as ISRead == false does
        /// not match null rows.
        /// </summary>
        private System.Nullable<bool> ISRead_val;
        /// <summary>
        /// This is kept as given, not computed from the start and end fields, so it can drift from
        /// them if only those are edited.
        /// </summary>
        private int DurationTimeVacation_val;

        public int VacationID
        {
            get { return this.VacationID_val; }
            set { this.VacationID_val = value; }
        }

        public int PersonID
        {
            get { return this.PersonID_val; }
            set { this.PersonID_val = value; }
        }

        public int NorrelinID
        {
            get { return this.NorrelinID_val; }
            set { this.NorrelinID_val = value; }
        }

        public string Title
        {
            get { return this.Title_val; }
            set { this.Title_val = value; }
        }

        public string RequestDate
        {
            get { return this.RequestDate_val; }
            set { this.RequestDate_val = value; }
        }

        public string RequestTime
        {
            get { return this.RequestTime_val; }
            set { this.RequestTime_val = value; }
        }

        public string StartDate
        {
            get { return this.StartDate_val; }
            set { this.StartDate_val = value; }
        }

        public string StartTime
        {
            get { return this.StartTime_val; }
            set { this.StartTime_val = value; }
        }

        public string EndDate
        {
            get { return this.EndDate_val; }
            set { this.EndDate_val = value; }
        }

        public string EndTime
        {
            get { return this.EndTime_val; }
            set { this.EndTime_val = value; }
        }

        public int VacationStatusID
        {
            get { return this.VacationStatusID_val; }
            set { this.VacationStatusID_val = value; }
        }

        public string Description
        {
            get { return this.Description_val; }
            set { this.Description_val = value; }
        }

        public int TypeVacationID
        {
            get { return this.TypeVacationID_val; }
            set { this.TypeVacationID_val = value; }
        }

        public System.Nullable<bool> ISRead
        {
            get { return this.ISRead_val; }
            set { this.ISRead_val = value; }
        }

        public int DurationTimeVacation
        {
            get { return this.DurationTimeVacation_val; }
            set { this.DurationTimeVacation_val = value; }
        }
    }
}
