/*
 * A plain property bag for one configurable object on a form, keyed by ID and FormID. Its nullable
 * flags keep a missing value apart from false.
 */
using System;

namespace DAL
{
    public partial class Aut_RequstSetting_tb
    {
        public int ID { get; set; }
        public int FormID { get; set; }
        public int? UserControl { get; set; }
        public int? TypeObjectID { get; set; }
        public string ObjectName { get; set; }
        public string ObjectTitle { get; set; }
        public Nullable<bool> ISNumeric { get; set; }
        public Nullable<bool> IsShowInGrid { get; set; }
        public bool IsShow { get; set; }
        public string Contents { get; set; }
    }
}
