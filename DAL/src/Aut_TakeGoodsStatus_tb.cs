/*
 * A status for take-goods requests whose constructor starts its collection of requests as an empty
 * set.
 */
using System.Collections.Generic;

namespace DAL
{
    public partial class Aut_TakeGoodsStatus_tb
    {
        public Aut_TakeGoodsStatus_tb()
        {
            this.Aut_TakeGoods_tb = new HashSet<Aut_TakeGoods_tb>();
        }
    
        public int TGStatusID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<Aut_TakeGoods_tb> Aut_TakeGoods_tb { get; set; }
    }
}
