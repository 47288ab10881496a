/*
 * ID-and-title lookup whose Person_tb set starts empty in the constructor, so people can be added
 * without a null check.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public class Madrak_tb
    {
        public Madrak_tb()
        {
            this.Person_tb = new HashSet<Person_tb>();
        }
    
        public int MadrakID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<Person_tb> Person_tb { get; set; }
    }
}
