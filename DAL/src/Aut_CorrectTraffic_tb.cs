/*
 * Holds one Aut_CorrectTraffic record: a sender and a person, each with a post ID, start, end and
 * register dates and times kept as strings, a type, a status, a read flag and a description, plus
 * links to related people, posts, statuses, a status log and its citations.
 */
namespace DAL
{
	using System.Collections.Generic;
	
	public partial class Aut_CorrectTraffic_tb
	{
	    public Aut_CorrectTraffic_tb()
	    {
	        // The citation set starts empty rather than null, so callers can add to it straight
	        // after construction.
	        this.Aut_CorrectTraffic_Citation_tb = new HashSet<Aut_CorrectTraffic_Citation_tb>();
	    }
	
	    public long CTID { get; set; }
	    public int SenderID { get; set; }
	    public int NorrelinSenderID { get; set; }
	    public int PersonID { get; set; }
	    public int NorrelinID { get; set; }
	    public string DateStart { get; set; }
	    public string TimeStart { get; set; }
	    public string DateEnd { get; set; }
	    public string TimeEnd { get; set; }
	    public int TypeID { get; set; }
	    public string DateRegister { get; set; }
	    public string TimeRegister { get; set; }
	    public int StatusID { get; set; }
	    public bool IsRead { get; set; }
	    public string Description { get; set; }

	    /// <summary>
	    /// Statuses, people and posts each get two navigations of the same type, and this class
	    /// does not say which ID each one follows.
	    /// </summary>
	    public virtual Aut_CorrectTraffic_Status_tb Aut_CorrectTraffic_Status_tb { get; set; }
	    public virtual Aut_CorrectTraffic_Status_tb Aut_CorrectTraffic_Status_tb1 { get; set; }
	    public virtual Person_tb Person_tb { get; set; }
	    public virtual Person_tb Person_tb1 { get; set; }
	    public virtual Norrelin_tb Norrelin_tb { get; set; }
	    public virtual Norrelin_tb Norrelin_tb1 { get; set; }
	    public virtual TC_StatusLog_tb TC_StatusLog_tb { get; set; }
	    public virtual ICollection<Aut_CorrectTraffic_Citation_tb> Aut_CorrectTraffic_Citation_tb { get; set; }
	
	    public bool How
	    {get; set; }
	    
	}
}
