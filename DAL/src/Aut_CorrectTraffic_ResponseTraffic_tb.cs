/*
 * Records a response to a correct-traffic referral, sharing its long CTID. It holds the responding
 * person, a priority, start and end timestamps as separate date and time strings, and an optional
 * type. It links back to the referral and to a TC_StatusLog_tb entry. Every property is a plain
 * get/set with no checks.
 */
namespace DAL
{
    using System;

    public class Aut_CorrectTraffic_ResponseTraffic_tb
    {
        private long _ctID;
        private int _personID;
        private int _priority;
        private string _dateStart;
        private string _timeStart;
        private string _dateEnd;
        private string _timeEnd;
        /// <summary>
        /// TypeID is nullable, so a response may carry no type. TC_StatusLog_tb is a separate link
        /// and is not filled from TypeID here.
        /// </summary>
        private Nullable<int> _typeID;
        private Aut_CorrectTraffic_Citation_tb _citationTb;
        private TC_StatusLog_tb _statusLogTb;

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

        /// <summary>
        /// Start and end are each split into date and time strings. Nothing checks that either is
        /// set or that end follows start, so a duration must be computed by the caller after
        /// parsing.
        /// </summary>
        public string DateStart
        {
            get
            {
                return this._dateStart;
            }
            set
            {
                this._dateStart = value;
            }
        }

        public string TimeStart
        {
            get
            {
                return this._timeStart;
            }
            set
            {
                this._timeStart = value;
            }
        }

        public string DateEnd
        {
            get
            {
                return this._dateEnd;
            }
            set
            {
                this._dateEnd = value;
            }
        }

        public string TimeEnd
        {
            get
            {
                return this._timeEnd;
            }
            set
            {
                this._timeEnd = value;
            }
        }

        public Nullable<int> TypeID
        {
            get
            {
                return this._typeID;
            }
            set
            {
                this._typeID = value;
            }
        }

        /// <summary>
        /// The back link to the referral is set independently of the referral's forward link, so a
        /// caller linking the two must assign both sides.
        /// </summary>
        public virtual Aut_CorrectTraffic_Citation_tb Aut_CorrectTraffic_Citation_tb
        {
            get
            {
                return this._citationTb;
            }
            set
            {
                this._citationTb = value;
            }
        }

        public virtual TC_StatusLog_tb TC_StatusLog_tb
        {
            get
            {
                return this._statusLogTb;
            }
            set
            {
                this._statusLogTb = value;
            }
        }
    }
}
