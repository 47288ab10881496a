/*
 * Records one referral of an Aut_FirstRequest_tb request to a person and a Norrelin_tb entry. It
 * keeps when the referral was seen and registered, its priority, read and agreement flags, an SMS
 * flag, and a block of numbered string slots. Each property only reads or writes its private
 * field, with no validation or conversion, so every value, including the Cbo, txt, txtM, Date and
 * Time slots, reaches callers exactly as stored. Key properties and the matching linked objects
 * are stored separately and are not kept in step.
 */
namespace DAL
{
    using System;

    public class Aut_CitationFirstRequest_tb
    {
        /// <summary>
        /// All integer keys default to 0 on a new instance, so 0 cannot be told apart from a key
        /// that was never assigned.
        /// </summary>
        private int _citationFirstRequestID;
        private int _firstRequestID;
        private int _personID;
        private int _norrelinID;
        private string _viewDate;
        private string _viewTime;
        private string _registerDate;
        private string _registerTime;
        private int _priority;
        /// <summary>
        /// Unlike the sibling referral types, the flags here are named ISRead and ISAgreement. Code
        /// shared across these types cannot rely on one set of property names.
        /// </summary>
        private Nullable<bool> _isRead;
        private Nullable<bool> _isAgreement;
        /// <summary>
        /// The numbered string slots carry no type or format rule; whatever a caller writes,
        /// including null or empty, is returned unchanged.
        /// </summary>
        private string _cbo1;
        private string _cbo2;
        private string _cbo3;
        private string _txt1;
        private string _txt2;
        private string _txt3;
        private string _txtM1;
        private string _txtM2;
        private string _txtM3;
        /// <summary>
        /// Date1/Date2 and Time1/Time2 are plain strings. Comparing two of them by string order
        /// only works when every writer uses the same fixed-width format.
        /// </summary>
        private string _date1;
        private string _date2;
        private string _time1;
        private string _time2;
        /// <summary>
        /// IsSendSMS is nullable, so null (not set) is a separate state from false.
        /// </summary>
        private Nullable<bool> _isSendSMS;
        private Aut_FirstRequest_tb _firstRequestTb;
        private Norrelin_tb _norrelinTb;
        private Person_tb _personTb;

        /// <summary>
        /// This is the key of this referral; the class itself neither generates nor checks it.
        /// </summary>
        public int CitationFirstRequestID
        {
            get
            {
                return this._citationFirstRequestID;
            }
            set
            {
                this._citationFirstRequestID = value;
            }
        }

        /// <summary>
        /// This is the key of the parent request. Writing it leaves Aut_FirstRequest_tb as it was,
        /// so the two can disagree until both are set.
        /// </summary>
        public int FirstRequestID
        {
            get
            {
                return this._firstRequestID;
            }
            set
            {
                this._firstRequestID = value;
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
        /// View and register moments are each kept as a date string and a time string. Neither is
        /// parsed, so an empty or malformed value is stored without error.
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

        /// <summary>
        /// Priority is a non-nullable int, so an unset referral has priority 0 rather than no
        /// priority.
        /// </summary>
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

        /// <summary>
        /// ISRead and ISAgreement have three states. Code that tests them with == true treats null
        /// and false alike.
        /// </summary>
        public Nullable<bool> ISRead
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

        public Nullable<bool> ISAgreement
        {
            get
            {
                return this._isAgreement;
            }
            set
            {
                this._isAgreement = value;
            }
        }

        public string Cbo1
        {
            get
            {
                return this._cbo1;
            }
            set
            {
                this._cbo1 = value;
            }
        }

        public string Cbo2
        {
            get
            {
                return this._cbo2;
            }
            set
            {
                this._cbo2 = value;
            }
        }

        public string Cbo3
        {
            get
            {
                return this._cbo3;
            }
            set
            {
                this._cbo3 = value;
            }
        }

        public string txt1
        {
            get
            {
                return this._txt1;
            }
            set
            {
                this._txt1 = value;
            }
        }

        public string txt2
        {
            get
            {
                return this._txt2;
            }
            set
            {
                this._txt2 = value;
            }
        }

        public string txt3
        {
            get
            {
                return this._txt3;
            }
            set
            {
                this._txt3 = value;
            }
        }

        public string txtM1
        {
            get
            {
                return this._txtM1;
            }
            set
            {
                this._txtM1 = value;
            }
        }

        public string txtM2
        {
            get
            {
                return this._txtM2;
            }
            set
            {
                this._txtM2 = value;
            }
        }

        public string txtM3
        {
            get
            {
                return this._txtM3;
            }
            set
            {
                this._txtM3 = value;
            }
        }

        public string Date1
        {
            get
            {
                return this._date1;
            }
            set
            {
                this._date1 = value;
            }
        }

        public string Date2
        {
            get
            {
                return this._date2;
            }
            set
            {
                this._date2 = value;
            }
        }

        /// <summary>
        /// Time1 and Time2 are held separately from Date1 and Date2, so pairing each time with its
        /// date is left to the caller.
        /// </summary>
        public string Time1
        {
            get
            {
                return this._time1;
            }
            set
            {
                this._time1 = value;
            }
        }

        public string Time2
        {
            get
            {
                return this._time2;
            }
            set
            {
                this._time2 = value;
            }
        }

        public Nullable<bool> IsSendSMS
        {
            get
            {
                return this._isSendSMS;
            }
            set
            {
                this._isSendSMS = value;
            }
        }

        /// <summary>
        /// The linked objects are null until assigned. Replacing one does not change
        /// FirstRequestID, NorrelinID or PersonID.
        /// </summary>
        public virtual Aut_FirstRequest_tb Aut_FirstRequest_tb
        {
            get
            {
                return this._firstRequestTb;
            }
            set
            {
                this._firstRequestTb = value;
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
