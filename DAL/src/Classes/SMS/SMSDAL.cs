/*
 * Reads the highest SmsID from the SMS table in a fresh context, returning 0 when the table has no
 * rows instead of calling Max on an empty set.
 */
using System.Linq;

namespace DAL.Classes.SMS
{
   public  static class SMSDAL
    {        
       public static long GetMaxID()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                return context.Sms_Sms_tb.Any() ? context.Sms_Sms_tb.Max(x => x.SmsID) : 0;
            }
        }
    }
}
