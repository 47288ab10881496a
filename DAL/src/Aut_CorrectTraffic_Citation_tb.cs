/*
 * Records one referral in the correct-traffic flow, keyed by a long CTID. It holds the receiving
 * person and Norrelin_tb entry, a priority, string seeing and register timestamps, agreement and
 * read flags, a referral type and a description. It also links to the parent
 * Aut_CorrectTraffic_tb, the person, the Norrelin_tb entry and a response record. Properties are
 * direct get/set on private fields with no checks, and no key is kept in step with its linked
 * object.
 */
namespace DAL
{
    using System;

    public class Aut_CorrectTraffic_Citation_tb
    {
        /// <summary>
        /// CTID is a long, unlike the int keys of the other referral types, and
        /// Aut_CorrectTraffic_ResponseTraffic_tb also carries a long CTID. Code copying keys
        /// between them must not narrow the value to int.
        /// </summary>
        private long _ctID;
        private int _personID;
        private int _priority;
        private int _norrelinID;
        private string _dateSeeing;
        private string _timeSeeing;
        private string _dateRegister;
        private string _timeRegister;
        /// <summary>
        /// Agreement and IsRead are three-state flags: null, false and true are distinct values.
        /// </summary>
        private Nullable<bool> _agreement;
        private Nullable<bool> _isRead;
        /// <summary>
        /// TypeRefer is a non-nullable int here, while the sibling referral types use
        /// Nullable&lt;int&gt;. An unset value therefore reads 0 and can never be null.
        /// </summary>
        private int _typeRefer;
        private string _description;
        private Aut_CorrectTraffic_tb _correctTrafficTb;
        private Person_tb _personTb;
        private Norrelin_tb _norrelinTb;
        private Aut_CorrectTraffic_ResponseTraffic_tb _responseTrafficTb;

        public long CTID
        {
            get
            {
                return this._ctID;
            }
            set
            {
                this._ctID = value;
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
        /// DateSeeing/TimeSeeing and DateRegister/TimeRegister are raw strings that nothing parses.
        /// Ordering two referrals by these fields depends on every writer using one format.
        /// </summary>
        public string DateSeeing
        {
            get
            {
                return this._dateSeeing;
            }
            set
            {
                this._dateSeeing = value;
            }
        }

        public string TimeSeeing
        {
            get
            {
                return this._timeSeeing;
            }
            set
            {
                this._timeSeeing = value;
            }
        }

        public string DateRegister
        {
            get
            {
                return this._dateRegister;
            }
            set
            {
                this._dateRegister = value;
            }
        }

        public string TimeRegister
        {
            get
            {
                return this._timeRegister;
            }
            set
            {
                this._timeRegister = value;
            }
        }

        public Nullable<bool> Agreement
        {
            get
            {
                return this._agreement;
            }
            set
            {
                this._agreement = value;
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

        public int TypeRefer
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
        /// This is the parent link; it is not derived from CTID or from any other key held here.
        /// </summary>
        public virtual Aut_CorrectTraffic_tb Aut_CorrectTraffic_tb
        {
            get
            {
                return this._correctTrafficTb;
            }
            set
            {
                this._correctTrafficTb = value;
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

        /// <summary>
        /// Links to at most one response object and is null until assigned. The response points
        /// back through its own Aut_CorrectTraffic_Citation_tb property, which this setter does not
        /// update.
        /// </summary>
        public virtual Aut_CorrectTraffic_ResponseTraffic_tb Aut_CorrectTraffic_ResponseTraffic_tb
        {
            get
            {
                return this._responseTrafficTb;
            }
            set
            {
                this._responseTrafficTb = value;
            }
        }
    }
}
