/*
 * Gives create, read, update and delete access to Asset_Location_tb rows identified by LocationID.
 * A location is described by four title fields plus who registered it and when. Each call opens
 * and disposes its own AutomationEntities context.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class LocationDAL
    {
        public static List<Asset_Location_tb> GetAll()
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                return _dbContext.Asset_Location_tb.ToList();
            }
        }
         public static Asset_Location_tb Get(int entityID)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                // Single throws InvalidOperationException when no location has this ID, so callers
                // get an exception rather than null.
                return _dbContext.Asset_Location_tb.Where(x => x.LocationID.Equals(entityID)).Single();
            }
        }
         public static Asset_Location_tb AddNew(Asset_Location_tb entity)
         {
             try
             {
                 using (AutomationEntities _dbContext = new AutomationEntities())
                 {
                     // The caller's object is the one inserted and returned; SaveChanges sets
                     // store-generated values on it.
                     Asset_Location_tb addentity = _dbContext.Asset_Location_tb.Add(entity);

                     _dbContext.SaveChanges();
                     return addentity;
                 }
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }
         public static Asset_Location_tb Edit(Asset_Location_tb entity)
         {
             using (AutomationEntities _dbContext = new AutomationEntities())
             {
                // Throws when LocationID is not found. Only the fields copied below are updated;
                // the rest of the stored row is kept as is.
                var updateData = _dbContext.Asset_Location_tb.Single(s => s.LocationID.Equals(entity.LocationID));
                
                updateData.LocationID = entity.LocationID;
                updateData.PersonID = entity.PersonID;
                updateData.DateRegister = entity.DateRegister;
                updateData.TimeRegister = entity.TimeRegister;
                updateData.TitleBuild = entity.TitleBuild;
                updateData.TitleFloor = entity.TitleFloor;
                updateData.TitlePart = entity.TitlePart;
                updateData.TitleUnit = entity.TitleUnit;
                
                
                
                 _dbContext.SaveChanges();
                 return updateData;
             }
         }
         public static void Remove(Asset_Location_tb entity)
         {
             using (AutomationEntities _dbContext = new AutomationEntities())
             {
                 // Attach followed by Remove deletes using just the key on the detached object,
                 // with no prior read.
                 _dbContext.Asset_Location_tb.Attach(entity);
                 _dbContext.Asset_Location_tb.Remove(entity);
                 _dbContext.SaveChanges();
             }
         }
    }
    
}
