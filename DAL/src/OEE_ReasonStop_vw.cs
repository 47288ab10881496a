/*
 * Flat row that pairs a stop reason's fields with a type title and comment, so both can be read
 * from one object.
 */
namespace DAL
{
    using System;
    
    public class OEE_ReasonStop_vw
    {
        public long CodeReasonStop { get; set; }
        public string ReasonStop { get; set; }
        public int IDTypeStop { get; set; }
        public string CommentReasonStop { get; set; }
        /// <summary>
        /// These two fields carry stop type data next to IDTypeStop.
        /// </summary>
        public string TitleTypeStop { get; set; }
        public string CommentTypeStop { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    }
}
