/*
 * Gives create, read, update and delete access to Asset_Cost_tb rows identified by CostID. Each
 * call runs on its own AutomationEntities context, which is disposed before the method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class CostDAL
    {
        public static List<Asset_Cost_tb> GetAll()
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                return _dbContext.Asset_Cost_tb.ToList();
            }
        }
         public static Asset_Cost_tb Get(int entityID)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                // Unlike Get methods that use SingleOrDefault, Single throws
                // InvalidOperationException when no cost row has this ID instead of returning
                // null.
                return _dbContext.Asset_Cost_tb.Where(x => x.CostID.Equals(entityID)).Single();
            }
        }
         public static Asset_Cost_tb AddNew(Asset_Cost_tb entity)
         {
             try
             {
                 using (AutomationEntities _dbContext = new AutomationEntities())
                 {
                     // The caller's object is inserted and returned, with store-generated values
                     // filled in by SaveChanges.
                     Asset_Cost_tb addentity = _dbContext.Asset_Cost_tb.Add(entity);

                     _dbContext.SaveChanges();
                     return addentity;
                 }
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }
         public static Asset_Cost_tb Edit(Asset_Cost_tb entity)
         {
             using (AutomationEntities _dbContext = new AutomationEntities())
             {
                // Reloads the stored row and copies the four amounts onto it. AllCost is stored as
                // given and is not computed here from the other three.
                var updateData = _dbContext.Asset_Cost_tb.Single(s => s.CostID.Equals(entity.CostID));
                
                updateData.CostID = entity.CostID;
                updateData.AllCost = entity.AllCost;
                updateData.BuyCost = entity.BuyCost;
                updateData.InstallCost = entity.InstallCost;
                updateData.OtherCost = entity.OtherCost;
                
                 _dbContext.SaveChanges();
                 return updateData;
             }
         }
         public static void Remove(Asset_Cost_tb entity)
         {
             using (AutomationEntities _dbContext = new AutomationEntities())
             {
                 // Attaching first lets the delete run from a detached object holding the key,
                 // without a separate read.
                 _dbContext.Asset_Cost_tb.Attach(entity);
                 _dbContext.Asset_Cost_tb.Remove(entity);
                 _dbContext.SaveChanges();
             }
         }
    }
    
}
