/*
 * Flat read shape repeating the OEE_PartPerTime_tb columns and adding part name and weight plus
 * machine name, type, status and line, with no references to follow.
 */
namespace DAL
{
    using System;
    
    public class OEE_PartPerTime_vw
    {
        public int IDPartPerTime { get; set; }
        public Nullable<double> DurationBuildPart { get; set; }
        public string DatePartPerTime { get; set; }
        public long CodeMachin { get; set; }
        public long CodePart { get; set; }
        public string CommentPartPerTime { get; set; }
        public string NamePart { get; set; }
        public Nullable<double> WeightPart { get; set; }
        /// <summary>
        /// NameMachin, TypeMachin, StatusMachin and NameLine match OEE_Machin_tb in name and type.
        /// </summary>
        public string NameMachin { get; set; }
        public string TypeMachin { get; set; }
        public Nullable<bool> StatusMachin { get; set; }
        public string NameLine { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    }
}
