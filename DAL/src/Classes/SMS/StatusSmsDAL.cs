/*
 * Loads every SMS status row into a list that is fully materialized before its context is
 * disposed.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Sms
{
   public  static class StatusSmsDAL
    {
       public static List<StatusSms_tb> GetAllStatusSms()
       {
           using (AutomationEntities context = new AutomationEntities())
           {
               return context.StatusSms_tb.ToList();
           }
       }
    }
}
