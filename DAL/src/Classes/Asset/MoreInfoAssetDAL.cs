/*
 * Static data access for the extra asset details in Asset_MoreInfoAsset_tb, keyed by MoreID, with
 * each method using and disposing its own context. There is no duplicate check here. Reads return
 * detached entities and writes commit with one SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class MoreInfoAssetDAL
    {
        #region Get

        public static List<Asset_MoreInfoAsset_tb> GetAll()
        {
            List<Asset_MoreInfoAsset_tb> Result;
            using (AutomationEntities dbEntity = new AutomationEntities())
            {
                var obj = from item in dbEntity.Asset_MoreInfoAsset_tb
                          select item;
                Result = obj.ToList();
            }
            return Result;
        }

        public static Asset_MoreInfoAsset_tb Get(int entityID)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Throws when no row, or more than one, has this MoreID.
                return Context.Asset_MoreInfoAsset_tb.Where(x => x.MoreID.Equals(entityID)).Single();
            }
        }
        #endregion
        #region Add

        public static Asset_MoreInfoAsset_tb AddNew(Asset_MoreInfoAsset_tb entity)
        {
            try
            {
                using (AutomationEntities Context = new AutomationEntities())
                {
                    // Add returns the same entity it was given; SaveChanges fills in any MoreID
                    // the database generates.
                    Asset_MoreInfoAsset_tb result = Context.Asset_MoreInfoAsset_tb.Add(entity);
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

        public static Asset_MoreInfoAsset_tb Edit(Asset_MoreInfoAsset_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // The row is loaded and tracked, then brand, colour, country, model, serial,
                // dates, seller, size and useful life are overwritten from the caller's entity. A
                // null in the caller's entity clears the stored value.
                var result = Context.Asset_MoreInfoAsset_tb.Single(s => s.MoreID.Equals(entity.MoreID));
                {
                    result.MoreID = entity.MoreID;
                    result.Brand = entity.Brand;
                    result.Color = entity.Color;
                    result.Country = entity.Country;
                    result.DateDepreciation = entity.DateDepreciation;
                    result.DateWarranty = entity.DateWarranty;
                    result.Model = entity.Model;
                    result.SellerID = entity.SellerID;
                    result.Serial = entity.Serial;
                    result.Size = entity.Size;
                    result.UsefulLife = entity.UsefulLife;

                }
                Context.SaveChanges();
                return result;
            }
        }
        #endregion
        #region Delete

        public static void Remove(Asset_MoreInfoAsset_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Attach before Remove so an entity read through another context can be deleted
                // here by key.
                Context.Asset_MoreInfoAsset_tb.Attach(entity);
                Context.Asset_MoreInfoAsset_tb.Remove(entity);
                Context.SaveChanges();
            }
        }
        #endregion
    }
}
