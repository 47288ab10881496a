/*
 * A default referral step for vacation citations, holding a priority, a type, a refer code and a
 * Parent derived from Refer.
 */
using System;

namespace DAL
{
    public partial class CitationDefaultVacation_tb
    {
        public int CitationDefaultVacationID { get; set; }
        public int Priority { get; set; }
        public string Type { get; set; }
        public string Refer { get; set; }

        private string _Parent;
        public string Parent
        {
            get {
                // Only a Refer without 'V' returns what the setter stored. Otherwise the text
                // between the first and second 'V' goes into a fixed label.
                if (this.Refer.Contains("V"))
                {
                    string _refer = this.Refer.Split('V')[1];
                    return "مسئول " + _refer + "سطح بالاتر";
                }
                else
                    return _Parent;
            }
            set => _Parent = value;
        }
    }
}
