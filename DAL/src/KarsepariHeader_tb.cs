/*
 * Entity class for a KarsepariHeader record linking two people by KarseparID and KarpardazID, with
 * their results and end flags, a required status, optional quality, and a set of KarseparBody_tb
 * rows.
 */
namespace DAL {
    using System;
    
    using System.Collections.Generic;
    
    public class KarsepariHeader_tb
    {
        /// <summary>
        /// These seven properties are plain settable values, and nothing here fills the name and
        /// title strings from the Person_tb, status or quality links.
        /// </summary>
        public bool How { get; set; }
        public string NameKarsepar { get; set; }
        public string FamilyKarsepar { get; set; }
        public string NameKarPardaz { get; set; }
        public string FamilyKarpardaz { get; set; }
        public string TitleStatus { get; set; }
        public string TitleQuality { get; set; }
    
        /// <summary>
        /// The body set starts empty so rows can be added to a new header without a null check.
        /// </summary>
        public KarsepariHeader_tb()
        {
            this.KarseparBody_tb = new HashSet<KarseparBody_tb>();
        }
    
        public long KarsepariHeaderID { get; set; }
        public string Title { get; set; }
        public int KarseparID { get; set; }
        public int KarpardazID { get; set; }
        public string ResultKarpardaz { get; set; }
        public string ResultKarsepar { get; set; }
        public int StatusID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public bool EndKarpardaz { get; set; }
        public bool EndKarsepar { get; set; }
        public Nullable<int> QualityID { get; set; }
    
        public virtual QualityKarsepari_tb QualityKarsepari_tb { get; set; }
        public virtual StatusKarsepari_tb StatusKarsepari_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual ICollection<KarseparBody_tb> KarseparBody_tb { get; set; }
    }
    
}
