/*
 * Lookup of delivery statuses: an ID and a title, with the set of delivery records in that status.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public partial class Aut_DeliveryTransformationsStatus_tb
    {
        public Aut_DeliveryTransformationsStatus_tb()
        {
            // Starts the set empty so it is not null after construction.
            this.Aut_DeliveryTransformations_tb = new HashSet<Aut_DeliveryTransformations_tb>();
        }
    
        public int DeliveryTransformationsStatusID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<Aut_DeliveryTransformations_tb> Aut_DeliveryTransformations_tb { get; set; }
    }
}
