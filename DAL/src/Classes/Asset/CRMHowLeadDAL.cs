using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;

namespace DAL.Classes.Asset
{
    /// <summary>
    /// Each method uses its own short-lived context, so returned entities are detached.
    /// </summary>
    public class CRMHowLeadDAL
    {
        /// <summary>
        /// لیست تمام چگونه آشنا شده است
        /// </summary>
        /// <returns></returns>
        public static List<CRM_HowLead_tb> GetAll()
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                return ctx.CRM_HowLead_tb.ToList();
            }
        }

        /// <summary>
        /// گرفتن یک چگونه آشنا شده است خاص
        /// </summary>
        /// <param name="entityID"></param>
        /// <returns></returns>
        public static CRM_HowLead_tb Get(int entityID)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // Returns null when the ID is absent and throws on duplicate IDs.
                return ctx.CRM_HowLead_tb.SingleOrDefault(x => x.ID.Equals(entityID));
            }
        }

        /// <summary>
        /// ایجاد چگونه آشنا شده است جدید
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>برگرداندن چگونه آشنا شده است ساخته شده</returns>
        public static CRM_HowLead_tb AddNew(CRM_HowLead_tb entity)
        {
            try
            {
                using (AutomationEntities ctx = new AutomationEntities())
                {
                    // Add returns the same instance, which holds any database-generated key after
                    // SaveChanges.
                    var newEntity = ctx.CRM_HowLead_tb.Add(entity);
                    ctx.SaveChanges();
                    return newEntity;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// ویرایش یک چگونه آشنا شده است
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>برگرداندن چگونه آشنا شده است ویرایش شده</returns>
        public static CRM_HowLead_tb Edit(CRM_HowLead_tb entity)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // All columns are marked modified, so unset fields on the passed entity are
                // written as they stand.
                ctx.CRM_HowLead_tb.Attach(entity);
                ctx.Entry(entity).State = EntityState.Modified;


                ctx.SaveChanges();
                return entity;
            }
        }

        /// <summary>
        /// حذف یک چگونه آشنا شده است
        /// </summary>
        /// <param name="entity"></param>
        public static void Remove(CRM_HowLead_tb entity)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // Only the key is needed to delete; a missing row makes SaveChanges throw a
                // concurrency exception.
                ctx.CRM_HowLead_tb.Attach(entity);


                ctx.CRM_HowLead_tb.Remove(entity);
                ctx.SaveChanges();
            }
        }
    }
}
