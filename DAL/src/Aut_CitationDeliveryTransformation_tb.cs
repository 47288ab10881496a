/*
 * Holds one referral record: its own key, the keys of the parent request, the person and the
 * Norrelin_tb entry, string timestamps, three-state flags, and the linked objects themselves.
 * Every property is a plain get/set over a private field with no checks or conversion. Nothing
 * keeps a key and its matching linked object in step, so callers must set both. A group of display
 * values sits beside them as public fields that nothing here fills.
 */
namespace DAL
{
    using System;

    /// <summary>
    /// One referral of a delivery-transformation request to a person in a given position
    /// (Norrelin_tb). Dates and times are kept as strings, so any ordering or comparison depends on
    /// the format the callers write.
    /// </summary>
    public class Aut_CitationDeliveryTransformation_tb
    {
        /// <summary>
        /// These are plain public fields rather than properties, so reflection over properties
        /// alone skips them. Assigning Person_tb or Norrelin_tb does not copy any name, path or
        /// title into them.
        /// </summary>
        public string FirstName;
        public string LastName;
        public string PicPath;
        public string SignPath;
        public string NorrelinTitle;
        private int _citationDeliveryTransformationID;
        private int _deliveryTransformationsID;
        private int _personID;
        private int _norrelinID;
        private string _viewDate;
        private string _viewTime;
        private string _registerDate;
        private string _registerTime;
        /// <summary>
        /// Both nullable flags have three states: null means no value was set, and callers must
        /// treat it apart from false.
        /// </summary>
        private Nullable<bool> _isAgree;
        private Nullable<bool> _isRead;
        /// <summary>
        /// Priority is a plain int, so an unset record reads 0; no range is enforced.
        /// </summary>
        private int _priority;
        private Nullable<int> _typeRefer;
        private string _description;
        private Norrelin_tb _norrelinTb;
        private Person_tb _personTb;
        private Aut_DeliveryTransformations_tb _deliveryTransformationsTb;

        public int CitationDeliveryTransformationID
        {
            get
            {
                return this._citationDeliveryTransformationID;
            }
            set
            {
                this._citationDeliveryTransformationID = value;
            }
        }

        /// <summary>
        /// Holds the key of the parent request. The setter does not touch
        /// Aut_DeliveryTransformations_tb, so after one is changed the other may refer to a
        /// different request.
        /// </summary>
        public int DeliveryTransformationsID
        {
            get
            {
                return this._deliveryTransformationsID;
            }
            set
            {
                this._deliveryTransformationsID = value;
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
        /// View and register moments are each split into a date string and a time string. Combining
        /// or comparing them means joining the two in whatever format the caller wrote.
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
        /// The three linked objects are null on a new instance and stay so until assigned. Because
        /// they are virtual, a subclass may override how they are read or written.
        /// </summary>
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

        public virtual Aut_DeliveryTransformations_tb Aut_DeliveryTransformations_tb
        {
            get
            {
                return this._deliveryTransformationsTb;
            }
            set
            {
                this._deliveryTransformationsTb = value;
            }
        }
    }
}
