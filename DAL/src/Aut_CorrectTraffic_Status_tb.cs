/*
 * Holds a status with an ID and a title, plus two separate collections of Aut_CorrectTraffic_tb
 * records.
 */
namespace DAL
{
    using System.Collections.Generic;

    public class Aut_CorrectTraffic_Status_tb
    {
        private int _id;
        private string _title;
        private ICollection<Aut_CorrectTraffic_tb> _correctTraffics;
        private ICollection<Aut_CorrectTraffic_tb> _correctTraffics1;

        public Aut_CorrectTraffic_Status_tb()
        {
            // Both collections start as empty, distinct HashSets, so a new status never exposes
            // null lists. A HashSet drops an item equal to one already present, using
            // Aut_CorrectTraffic_tb's own equality.
            this.Aut_CorrectTraffic_tb = new HashSet<Aut_CorrectTraffic_tb>();
            this.Aut_CorrectTraffic_tb1 = new HashSet<Aut_CorrectTraffic_tb>();
        }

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

        public virtual ICollection<Aut_CorrectTraffic_tb> Aut_CorrectTraffic_tb
        {
            get
            {
                return this._correctTraffics;
            }
            set
            {
                this._correctTraffics = value;
            }
        }

        /// <summary>
        /// The setters accept any ICollection, including null, and replace the set created in the
        /// constructor.
        /// </summary>
        public virtual ICollection<Aut_CorrectTraffic_tb> Aut_CorrectTraffic_tb1
        {
            get
            {
                return this._correctTraffics1;
            }
            set
            {
                this._correctTraffics1 = value;
            }
        }
    }
}
