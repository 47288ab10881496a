namespace DAL
{
    using System.Collections.Generic;
    
    public partial class Aut_Level_Norrelin_tb
    {
        /// <summary>
        /// Starts with no positions; a level keeps positions through Norrelin_tb.
        /// </summary>
        public Aut_Level_Norrelin_tb()
        {
            this.Norrelin_tb = new HashSet<Norrelin_tb>();
        }
    
        public int LevelID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    
        public virtual ICollection<Norrelin_tb> Norrelin_tb { get; set; }
    }
}
