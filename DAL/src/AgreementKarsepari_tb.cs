/*
 * Agreement record with a title and a set of KarpardazBody_tb rows, which the constructor starts
 * empty so a new object is ready for adds.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public class AgreementKarsepari_tb
    {
        public AgreementKarsepari_tb()
        {
            this.KarpardazBody_tb = new HashSet<KarpardazBody_tb>();
        }
    
        public int AgreementID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<KarpardazBody_tb> KarpardazBody_tb { get; set; }
    }
}
