/*
 * Static data access for sellers in Asset_Seller_tb, keyed by SellerID, with a new context per
 * call and no shared state. Sellers are read, added, edited and deleted one at a time; there is no
 * duplicate check for them here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class SellerDAL
    {
        #region Get

        public static List<Asset_Seller_tb> GetAll()
        {
            List<Asset_Seller_tb> Result;
            using (AutomationEntities dbEntity = new AutomationEntities())
            {
                var obj = from item in dbEntity.Asset_Seller_tb
                          select item;
                Result = obj.ToList();
            }
            return Result;
        }

        public static Asset_Seller_tb Get(int entityID)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Single makes a missing or repeated SellerID throw rather than return null.
                return Context.Asset_Seller_tb.Where(x => x.SellerID.Equals(entityID)).Single();
            }
        }
        #endregion
        #region Add

        public static Asset_Seller_tb AddNew(Asset_Seller_tb entity)
        {
            try
            {
                using (AutomationEntities Context = new AutomationEntities())
                {
                    // After SaveChanges the returned entity holds any SellerID the database
                    // generated.
                    Asset_Seller_tb result = Context.Asset_Seller_tb.Add(entity);
                    Context.SaveChanges();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Edit

        public static Asset_Seller_tb Edit(Asset_Seller_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Single throws if SellerID is not found. Every name, address and phone field is
                // then overwritten from the caller's entity, so a null Mobile2 or Tell2 clears the
                // stored value.
                var result = Context.Asset_Seller_tb.Single(s => s.SellerID.Equals(entity.SellerID));
                {
                    result.SellerID = entity.SellerID;
                    result.PersonID = entity.PersonID;
                    result.DateRegister = entity.DateRegister;
                    result.TimeRegister = entity.TimeRegister;
                    result.Address = entity.Address;
                    result.CompanyName = entity.CompanyName;
                    result.Mobile1 = entity.Mobile1;
                    result.Mobile2 = entity.Mobile2;
                    result.Tell = entity.Tell;
                    result.Tell2 = entity.Tell2;
                    result.SellerFamily = entity.SellerFamily;
                    result.SellerName = entity.SellerName;

                }
                Context.SaveChanges();
                return result;
            }
        }
        #endregion
        #region Delete

        public static void Remove(Asset_Seller_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // The entity is attached in this context before removal so the delete can run by
                // key.
                Context.Asset_Seller_tb.Attach(entity);
                Context.Asset_Seller_tb.Remove(entity);
                Context.SaveChanges();
            }
        }
        #endregion
    }
}
