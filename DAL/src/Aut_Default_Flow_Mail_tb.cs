/*
 * Holds one default mail-flow step: an ID, a priority, a string type and a refer value.
 */
namespace DAL
{
    using System;
    
    public partial class Aut_Default_Flow_Mail_tb
    {
        public int DefaultFlowID { get; set; }
        public int Priority { get; set; }
        public string Type { get; set; }
        public string Refer { get; set; }
    }
}
