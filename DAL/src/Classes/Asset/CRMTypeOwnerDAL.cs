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
    public class CRMTypeOwnerDAL
    {
        /// <summary>
        /// لیست تمام انواع مالک
        /// </summary>
        /// <returns></returns>
        public static List<CRM_TypeOwner_tb> GetAll()
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                return ctx.CRM_TypeOwner_tb.ToList();
            }
        }

        /// <summary>
        /// گرفتن یک نوع مالک خاص
        /// </summary>
        /// <param name="entityID"></param>
        /// <returns></returns>
        public static CRM_TypeOwner_tb Get(int entityID)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // Returns null when the ID is absent and throws on duplicate IDs.
                return ctx.CRM_TypeOwner_tb.SingleOrDefault(x => x.ID.Equals(entityID));
            }
        }

        /// <summary>
        /// ایجاد نوع مالک جدید
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>برگرداندن نوع مالک ساخته شده</returns>
        public static CRM_TypeOwner_tb AddNew(CRM_TypeOwner_tb entity)
        {
            try
            {
                using (AutomationEntities ctx = new AutomationEntities())
                {
                    // Add returns the same instance, which holds any database-generated key after
                    // SaveChanges.
                    var newEntity = ctx.CRM_TypeOwner_tb.Add(entity);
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
        /// ویرایش یک نوع مالک
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>برگرداندن نوع مالک ویرایش شده</returns>
        public static CRM_TypeOwner_tb Edit(CRM_TypeOwner_tb entity)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // Every column is overwritten, so the passed entity must be fully populated.
                ctx.CRM_TypeOwner_tb.Attach(entity);
                ctx.Entry(entity).State = EntityState.Modified;


                ctx.SaveChanges();
                return entity;
            }
        }

        /// <summary>
        /// حذف یک نوع مالک
        /// </summary>
        /// <param name="entity"></param>
        public static void Remove(CRM_TypeOwner_tb entity)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // Only the key is needed to delete; a missing row makes SaveChanges throw a
                // concurrency exception.
                ctx.CRM_TypeOwner_tb.Attach(entity);


                ctx.CRM_TypeOwner_tb.Remove(entity);
                ctx.SaveChanges();
            }
        }
    }
}
