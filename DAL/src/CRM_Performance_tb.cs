/*
 * A data-access entity for one recorded action against a customer, with ids for status, type,
 * person, product and service, and reminder and SMS flags. Two read-only properties turn the
 * nullable Date and Time into display strings through a private PersianCalendar. Extra text fields
 * hold display titles and names that this class never fills.
 */
namespace DAL
{
    using System;
    
    public partial class CRM_Performance_tb
    {
        /// <summary>
        /// Reads year, month and day from the Persian calendar and zero-pads them to 4, 2 and 2
        /// digits, so year 999, month 1, day 5 becomes "0999/01/05"; a null Date yields an empty
        /// string rather than throwing.
        /// </summary>
        public string PersianDate { get 
        {
            return Date != null 
                ? string.Format("{0:d4}/{1:d2}/{2:d2}", pc.GetYear(Date.Value), pc.GetMonth(Date.Value), pc.GetDayOfMonth(Date.Value)) 
                : "";
        } }

        /// <summary>
        /// Formats only the hours and minutes components; TimeSpan.Hours excludes whole days and
        /// seconds are dropped, so a span of 1 day 2 h 5 min 30 s gives "02:05", and a null Time
        /// gives "".
        /// </summary>
        public string PersianTime
        {
            get
            {
                return Time.HasValue
                    ? string.Format("{0:d2}:{1:d2}", Time.Value.Hours, Time.Value.Minutes)
                    : "";
            }
        }
        /// <summary>
        /// These title and name fields are plain settable values; no code here derives them from
        /// the navigation properties below.
        /// </summary>
        public string TitleTypeAction { get; set; }

        public string NamePerson { get; set; }

        public string FamilyPerson { get; set; }
                                 
        public string NameCustomer { get; set; }

        public string FamilyCustomer { get; set; }
        
        public string TitleStatus { get; set; }

        public string TitleProduct { get; set; }
        
        public string TitleService { get; set; }


        /// <summary>
        /// Each instance holds its own calendar, which only the PersianDate getter uses.
        /// </summary>
        System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
        public int ID { get; set; }
        public int TypeActionID { get; set; }
        public string PersonelComment { get; set; }
        public string PublicComment { get; set; }
        public string Result { get; set; }
        public int CustomerID { get; set; }
        public int StatusID { get; set; }
        public int PersonID { get; set; }
        /// <summary>
        /// Source for PersianDate; when null, that property returns an empty string.
        /// </summary>
        public Nullable<System.DateTime> Date { get; set; }
        public string RegisterDate { get; set; }
        public string Column1 { get; set; }
        public string Column2 { get; set; }
        public string Column3 { get; set; }
        public string Column4 { get; set; }
        public string Column5 { get; set; }
        public string Column6 { get; set; }
        public string Column7 { get; set; }
        public string Column8 { get; set; }
        public string Column9 { get; set; }
        public string Column10 { get; set; }
        public string EndDate { get; set; }
        public Nullable<int> ProductID { get; set; }
        public Nullable<int> ServiceID { get; set; }
        /// <summary>
        /// Source for PersianTime; only its hours and minutes reach the displayed text.
        /// </summary>
        public Nullable<System.TimeSpan> Time { get; set; }
        public string Title { get; set; }
        public int CodeRelation { get; set; }
        /// <summary>
        /// Each of these flags is a nullable bool, so null stays distinct from an explicit false.
        /// </summary>
        public Nullable<bool> SMSRob { get; set; }
        public Nullable<bool> SMSHour { get; set; }
        public Nullable<bool> SMSDay { get; set; }
        public Nullable<bool> SMSTwoDay { get; set; }
        public Nullable<bool> ReminderRob { get; set; }
        public Nullable<bool> ReminderHour { get; set; }
        public Nullable<bool> ReminderDay { get; set; }
        public Nullable<bool> ReminderTwoDay { get; set; }
        public string RegisterTime { get; set; }
    
        public virtual CRM_Customer_tb CRM_Customer_tb { get; set; }
        public virtual CRM_Product_tb CRM_Product_tb { get; set; }
        public virtual CRM_Service_tb CRM_Service_tb { get; set; }
        public virtual CRM_Status_tb CRM_Status_tb { get; set; }
        public virtual CRM_TypeAction_tb CRM_TypeAction_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
