/*
 * Reads and increments a license row, with each call using its own context that is disposed
 * afterwards. Get throws unless exactly one row exists; Update loads the row with ID 1, adds one
 * to Counter and saves.
 */
using System;
using System.Linq;
using System.Transactions;

namespace DAL.Classes.CorrectTraffic
{
    public class LicenseDAL
    {
        public static Aut_License_tb Get()
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                return automationEntity.Aut_License_tb.Single();
            }
        }

        public static void Update()
        {
            // Only a DbUpdateException from saving is caught and discarded; a missing row with ID
            // 1 still throws.
            try
            {
                using (AutomationEntities automationEntity = new AutomationEntities())
                {
                    Aut_License_tb license = automationEntity.Aut_License_tb.Where(x => x.ID == 1).Single();
                    license.Counter = license.Counter + 1;
                    automationEntity.SaveChanges();
                }
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException)
            {
            }
        }
    }
}
