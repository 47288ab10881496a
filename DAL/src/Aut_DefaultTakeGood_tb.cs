/*
 * Applies the same Parent rule as the default delivery entries, here to a default take-good entry
 * with its ID, title, priority, refer and type.
 */
namespace DAL
{
    using System;
    
    public partial class Aut_DefaultTakeGood_tb
    {
        private string _parent;
        public int DefaultTGID { get; set; }
        public string Title { get; set; }
        public int Priority { get; set; }
        public string Refer { get; set; }
        public int Type { get; set; }

        public string Parent
        {
            get
            {
                // If Refer has no 'V', index [1] throws; with "V3V4" only "3" is used.
                if (Title=="نسبی")
                {
                    var number = Refer.Split(new char[] {'V'})[1];
                    return "مسئول "
                        + number +
                        "سطح بالاتر";
                }

                return _parent;
            }
            set { _parent = value; }
        }
    }
}
