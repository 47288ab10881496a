/*
 * Holds one row of a mission listing for the sending side, with the same fields as the
 * receiver-side mission row. It records the requester as PersonID and NorrelinID, and the
 * mission's title, type id, destination, description and cause. The request, start and end moments
 * are each split into date and time strings. The status is a bare int, the read flag is nullable,
 * and DurationTimeMission is an int stored apart from the start and end fields. The class is plain
 * get/set properties with no checks.
 */
namespace DAL
{
    public class GetAllMessageSenderMission_Result
    {
        private int MissionID_val;
        private int PersonID_val;
        private int NorrelinID_val;
        private string Title_val;
        private int TypeMissionID_val;
        private string Destination_val;
        /// <summary>
        /// Request, start and end are each stored as a date string plus a time string, so ordering
        /// by moment needs both parts, date first.
        /// </summary>
        private string RequestDate_val;
        private string RequestTime_val;
        private string StartDate_val;
        private string StartTime_val;
        private string EndDate_val;
        private string EndTime_val;
        /// <summary>
        /// Only the status id is kept, and what each number means is not defined here.
        /// </summary>
        private int MissionStatusID_val;
        private string Description_val;
        private string Cause_val;
        /// <summary>
        /// Three-valued: null is distinct from false, so ISRead == false does not catch rows where
        /// the flag is unset.
        /// </summary>
        private System.Nullable<bool> ISRead_val;
        /// <summary>
        /// Not derived from the start and end fields, so it stays unchanged when they are edited.
        /// Its unit is not stated here.
        /// </summary>
        private int DurationTimeMission_val;

        public int MissionID
        {
            get { return this.MissionID_val; }
            set { this.MissionID_val = value; }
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

        public int TypeMissionID
        {
            get { return this.TypeMissionID_val; }
            set { this.TypeMissionID_val = value; }
        }

        public string Destination
        {
            get { return this.Destination_val; }
            set { this.Destination_val = value; }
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

        public int MissionStatusID
        {
            get { return this.MissionStatusID_val; }
            set { this.MissionStatusID_val = value; }
        }

        public string Description
        {
            get { return this.Description_val; }
            set { this.Description_val = value; }
        }

        public string Cause
        {
            get { return this.Cause_val; }
            set { this.Cause_val = value; }
        }

        public System.Nullable<bool> ISRead
        {
            get { return this.ISRead_val; }
            set { this.ISRead_val = value; }
        }

        public int DurationTimeMission
        {
            get { return this.DurationTimeMission_val; }
            set { this.DurationTimeMission_val = value; }
        }
    }
}
