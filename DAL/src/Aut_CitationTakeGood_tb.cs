/*
 * Records one referral of an Aut_TakeGoods_tb request, keyed by TGID, to a person and a
 * Norrelin_tb entry. It keeps string view and register timestamps, agreement and read flags, a
 * priority, a referral type and a description. Every property is a direct get/set on a private
 * field with no checks. Keys and linked objects are held separately, so callers must set both.
 */
namespace DAL
{
    using System;

    public class Aut_CitationTakeGood_tb
    {
        /// <summary>
        /// CitationTGID is this referral's own key and TGID points to the parent; both default to 0
        /// when unset.
        /// </summary>
        private int _citationTGID;
        private int _tgID;
        private int _personID;
        private int _norrelinID;
        private string _viewDate;
        private string _viewTime;
        private string _registerDate;
        private string _registerTime;
        /// <summary>
        /// ISAgree and IsRead use different capitalisation for the same kind of flag. Both have
        /// three states, with null separate from false.
        /// </summary>
        private Nullable<bool> _isAgree;
        private Nullable<bool> _isRead;
        private int _priority;
        /// <summary>
        /// TypeRefer is nullable here, so a missing referral type reads as null rather than 0.
        /// </summary>
        private Nullable<int> _typeRefer;
        /// <summary>
        /// Description is returned exactly as stored; nothing trims it or limits its length.
        /// </summary>
        private string _description;
        private Aut_TakeGoods_tb _takeGoodsTb;
        private Norrelin_tb _norrelinTb;
        private Person_tb _personTb;

        public int CitationTGID
        {
            get
            {
                return this._citationTGID;
            }
            set
            {
                this._citationTGID = value;
            }
        }

        /// <summary>
        /// Setting TGID does not touch Aut_TakeGoods_tb, and setting the linked object does not
        /// update TGID.
        /// </summary>
        public int TGID
        {
            get
            {
                return this._tgID;
            }
            set
            {
                this._tgID = value;
            }
        }

        public int PersonID
        {
            get
            {
                return this._personID;
            }
            set
            {
                this._personID = value;
            }
        }

        public int NorrelinID
        {
            get
            {
                return this._norrelinID;
            }
            set
            {
                this._norrelinID = value;
            }
        }

        /// <summary>
        /// ViewDate and ViewTime are both null on a new instance. Nothing here sets them when
        /// IsRead changes.
        /// </summary>
        public string ViewDate
        {
            get
            {
                return this._viewDate;
            }
            set
            {
                this._viewDate = value;
            }
        }

        public string ViewTime
        {
            get
            {
                return this._viewTime;
            }
            set
            {
                this._viewTime = value;
            }
        }

        public string RegisterDate
        {
            get
            {
                return this._registerDate;
            }
            set
            {
                this._registerDate = value;
            }
        }

        public string RegisterTime
        {
            get
            {
                return this._registerTime;
            }
            set
            {
                this._registerTime = value;
            }
        }

        public Nullable<bool> ISAgree
        {
            get
            {
                return this._isAgree;
            }
            set
            {
                this._isAgree = value;
            }
        }

        public Nullable<bool> IsRead
        {
            get
            {
                return this._isRead;
            }
            set
            {
                this._isRead = value;
            }
        }

        public int Priority
        {
            get
            {
                return this._priority;
            }
            set
            {
                this._priority = value;
            }
        }

        public Nullable<int> TypeRefer
        {
            get
            {
                return this._typeRefer;
            }
            set
            {
                this._typeRefer = value;
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }

        /// <summary>
        /// The linked objects start as null and are returned exactly as last assigned.
        /// </summary>
        public virtual Aut_TakeGoods_tb Aut_TakeGoods_tb
        {
            get
            {
                return this._takeGoodsTb;
            }
            set
            {
                this._takeGoodsTb = value;
            }
        }

        public virtual Norrelin_tb Norrelin_tb
        {
            get
            {
                return this._norrelinTb;
            }
            set
            {
                this._norrelinTb = value;
            }
        }

        public virtual Person_tb Person_tb
        {
            get
            {
                return this._personTb;
            }
            set
            {
                this._personTb = value;
            }
        }
    }
}
