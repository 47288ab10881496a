/*
 * A default referral step for mission citations, holding a priority, a type and a refer code, from
 * which Parent may be computed.
 */
using System;

namespace DAL
{
    public partial class CitationDefaultMission_tb
    {
        public int CitationDefaultMissionID { get; set; }
        public int Priority { get; set; }
        public string Type { get; set; }
        public string Refer { get; set; }

        private string _Parent;
        public string Parent
        {
            get {
                // When Refer contains 'V', the stored value is ignored and a label is built from
                // the text after the first 'V'. For example, "V2" yields a label around "2".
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
