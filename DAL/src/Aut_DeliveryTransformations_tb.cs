/*
 * Holds one delivery request between a sender, a receiver and a storage keeper, each given as a
 * person ID plus a post ID. It also carries a request date and time as strings, a status, a read
 * flag, and sets of citations and main assets.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public partial class Aut_DeliveryTransformations_tb
    {
        public Aut_DeliveryTransformations_tb()
        {
            // Both collections start empty rather than null, so a new record can take citations
            // and assets right away.
            this.Aut_CitationDeliveryTransformation_tb = new HashSet<Aut_CitationDeliveryTransformation_tb>();
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        
        public int DeliveryTransformationsID { get; set; }
        public int SenderID { get; set; }
        public int SenderNorrelinID { get; set; }
        /// <summary>
        /// Receiver, sender and storage each have a person and a post ID; the three Person_tb and
        /// Norrelin_tb navigations map these pairs, with the link set by the model mapping.
        /// </summary>
        public int ReciverID { get; set; }
        public int ReciverNorrelinID { get; set; }
        /// <summary>
        /// Date and time are kept as separate strings, and this class checks no format.
        /// </summary>
        public string RequestDate { get; set; }
        public string RequestTime { get; set; }
        public int DeliveryTransformationsStatusID { get; set; }
        public bool IsRead { get; set; }
        public int StoragePersonID { get; set; }
        public int StorageNorrelinID { get; set; }
    
        public virtual ICollection<Aut_CitationDeliveryTransformation_tb> Aut_CitationDeliveryTransformation_tb { get; set; }
        public virtual Aut_DeliveryTransformationsStatus_tb Aut_DeliveryTransformationsStatus_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual Norrelin_tb Norrelin_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb1 { get; set; }
        public virtual Person_tb Person_tb2 { get; set; }
        public virtual Norrelin_tb Norrelin_tb2 { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    
        /// <summary>
        /// How is a plain flag with no logic or related ID in this class.
        /// </summary>
        public bool How
        {get; set;}
    }
}
