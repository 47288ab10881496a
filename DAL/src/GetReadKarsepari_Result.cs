/*
 * Holds one Karsepari header row with the same property set as GetNoReadKarsepari_Result. Because
 * it is a separate type, a value of one cannot stand in for the other without copying fields.
 */
namespace DAL
{
    using System;
    
    public partial class GetReadKarsepari_Result
    {
        public long KarsepariHeaderID { get; set; }
        public string Title { get; set; }
        public int KarseparID { get; set; }
        public int KarpardazID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public string ResultKarpardaz { get; set; }
        public string ResultKarsepar { get; set; }
        public int StatusID { get; set; }
        public bool EndKarpardaz { get; set; }
        public bool EndKarsepar { get; set; }
        public Nullable<int> QualityID { get; set; }
    }
}
