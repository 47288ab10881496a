/*
 * Holds a default referral entry with an ID, a title, a priority and a Refer string. Its Parent
 * getter may compute a value instead of returning what was set.
 */
namespace DAL
{
    using System;

    public class Aut_CorrectTraffic_CitationDefault_tb
    {
        private string _parent;
        private int _id;
        private string _title;
        private int _priority;
        private string _refer;

        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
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

        public string Refer
        {
            get
            {
                return this._refer;
            }
            set
            {
                this._refer = value;
            }
        }

        public string Parent
        {
            get
            {
                // When Title equals this literal, the stored _parent is ignored and the label is
                // rebuilt on every read.
                if (this.Title == "نسبی")
                {
                    // Takes the text between the first and second 'V'. For Refer "V2" the split
                    // gives ["", "2"], so number is "2". Refer must be non-null and contain a 'V',
                    // or this line throws.
                    string number = this.Refer.Split(new char[] { 'V' })[1];
                    // No space is inserted between number and the following literal, so the label
                    // is joined exactly as written.
                    return ("مسئول " + number + "سطح بالاتر");
                }
                return this._parent;
            }
            set
            {
                this._parent = value;
            }
        }
    }
}
