/*
 * Holds one default routing entry whose Parent label is built from Refer when Title has one fixed
 * value, and is returned as stored otherwise.
 */
namespace DAL
{
    using System;
    
    public partial class Aut_DefaultDeliveryTransformations_tb
    {
        private string _parent;
        public int DeliveryTransformationsID { get; set; }
        public string Title { get; set; }
        public int Priority { get; set; }
        public string Refer { get; set; }
        public int Type { get; set; }

        public string Parent
        {
            get
            {
                // For this Title, Refer must contain a 'V': "V2" splits into "" and "2", so "2"
                // goes inside the fixed label and _parent is ignored.
                if (Title=="نسبی")
                {
                    var number = Refer.Split(new char[] {'V'})[1];
                    return "مسئول "
                           + number +
                           "سطح بالاتر";
                }
                
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }
    }
}
