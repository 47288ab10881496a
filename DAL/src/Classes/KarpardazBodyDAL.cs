/*
 * Reads and writes karpardaz body rows, each method using a fresh context that is disposed before
 * it returns, so returned entities are detached. Rows can be filtered by a karsepari header
 * through matching karsepar body IDs. Edits either overwrite a whole detached body and its sms, or
 * change only the read flag of a loaded row.
 */
using System;
using System.Linq;
using System.Transactions;
using System.Collections.Generic;

namespace DAL.Classes
{
    public static class KarpardazBodyDAL
    {
        public static List<KarpardazBody_tb> GetAllKarpardazBodys(long karsepariHeaderID)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // A karpardaz body belongs to the header when its KarpardazBodyID equals the
                // KarseparBodyID of a karsepar body under that header; header 5 with karsepar
                // bodies 10 and 11 returns karpardaz bodies 10 and 11 where they exist.
                var result = from k in automationEntity.KarseparBody_tb
                             join p in automationEntity.KarpardazBody_tb on k.KarseparBodyID equals p.KarpardazBodyID
                             where k.KarsepariHeaderID == karsepariHeaderID
                             select p;
                return result.ToList();
            }
        }

        public static List<KarpardazBody_tb> GetAllKarpardazBodys()
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                return automationEntity.KarpardazBody_tb.ToList();
            }
        }

        public static KarpardazBody_tb AddNewKarpardazBody(KarpardazBody_tb newKarpardazBody)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                KarpardazBody_tb attachable = automationEntity.KarpardazBody_tb.Add(newKarpardazBody);
                automationEntity.SaveChanges();
                return attachable;
            }
        }

        public static void EditKarpardazBody(KarpardazBody_tb karpardazbody)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // The sms foreign key is copied before the navigation is cleared, so the body
                // keeps its link once attached. The sms row is saved as modified too, and the
                // caller's object ends with Sms_Sms_tb set to null.
                if (karpardazbody.Sms_Sms_tb != null)
                {
                    karpardazbody.SmsID = karpardazbody.Sms_Sms_tb.SmsID;
                    automationEntity.Sms_Sms_tb.Attach(karpardazbody.Sms_Sms_tb);
                    automationEntity.Entry(karpardazbody.Sms_Sms_tb).State = System.Data.Entity.EntityState.Modified;
                    karpardazbody.Sms_Sms_tb = null;
                }

                automationEntity.KarpardazBody_tb.Attach(karpardazbody);
                // Modified state on an attached entity writes every scalar column, so all fields
                // must hold current values.
                automationEntity.Entry(karpardazbody).State = System.Data.Entity.EntityState.Modified;
                automationEntity.SaveChanges();
            }
        }

        public static void EditKarpardazBody(long karpardazBodyID, bool isRead)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                KarpardazBody_tb result = automationEntity.KarpardazBody_tb.Single(s => s.KarpardazBodyID.Equals(karpardazBodyID));

                result.IsRead = isRead;
                automationEntity.SaveChanges();
            }
        }
    }
}
