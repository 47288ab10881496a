/*
 * Holds a license row; status, counter and usable count are nullable and may be unset.
 */
namespace DAL
{
    using System;
    
    public partial class Aut_License_tb
    {
        public int ID { get; set; }
        public Nullable<bool> Status { get; set; }
        public Nullable<int> Counter { get; set; }
        public Nullable<int> numberUsable { get; set; }
    }
}
