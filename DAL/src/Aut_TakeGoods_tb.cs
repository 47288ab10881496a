/*
 * Models a take-goods request. It records the storage person and position handing goods over and
 * the receiver and position taking them. It also holds the request date and time as strings, a
 * status, each side's agreement and comment, and linked citations, asset groups and main assets.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    public partial class Aut_TakeGoods_tb
    {
        /// <summary>
        /// The three collections start empty, so a new request can take linked citations, groups
        /// and assets at once.
        /// </summary>
        public Aut_TakeGoods_tb()
        {
            this.Aut_CitationTakeGood_tb = new HashSet<Aut_CitationTakeGood_tb>();
            this.Asset_Group_tb = new HashSet<Asset_Group_tb>();
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
        public int TGID { get; set; }
        public int StoragePersonID { get; set; }
        public int StorageNorrelinID { get; set; }
        public int ReciverID { get; set; }
        public int ReciverNorrelinID { get; set; }
        /// <summary>
        /// Date and time are stored as plain strings, so any ordering or parsing depends on the
        /// format the callers write.
        /// </summary>
        public string RequestDate { get; set; }
        public string Comment { get; set; }
        public string RequestTime { get; set; }
        public int TGStatusID { get; set; }
        public bool IsRead { get; set; }
        public string DeliveryCode { get; set; }
        /// <summary>
        /// Null is kept apart from false, so a decision not yet recorded differs from an explicit
        /// refusal. The same holds for AgreeReciver.
        /// </summary>
        public Nullable<bool> AgreeStoragPerson { get; set; }
        public string CommentStoragePerson { get; set; }
        public Nullable<bool> AgreeReciver { get; set; }
        public string CommentReciver { get; set; }
    
        public virtual ICollection<Aut_CitationTakeGood_tb> Aut_CitationTakeGood_tb { get; set; }
        public virtual Aut_TakeGoodsStatus_tb Aut_TakeGoodsStatus_tb { get; set; }
        public virtual ICollection<Asset_Group_tb> Asset_Group_tb { get; set; }
        /// <summary>
        /// Two Norrelin_tb and two Person_tb links exist because both storekeeper and receiver have a
        /// position and a person.
        /// </summary>
        public virtual Norrelin_tb Norrelin_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb1 { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
        public bool How { get; set; }
    }
}
