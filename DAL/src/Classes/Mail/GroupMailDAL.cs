/*
 * Returns all group mail rows; ToList runs the query before disposal, so the IEnumerable result
 * needs no open context.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Mail
{
    public static class GroupMailDAL
    {
        public static IEnumerable<Aut_Group_Mail_tb> GetAllGroups()
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                return automationEntity.Aut_Group_Mail_tb.ToList();
            }
        }
    }
}
