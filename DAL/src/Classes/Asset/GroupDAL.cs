/*
 * Manages asset groups in Asset_Group_tb together with the column definitions each group owns in
 * Asset_ColumnGroup_tb. Read methods differ mainly in which related rows Include loads: none for
 * the combo-box list and GetBySecGroup, secondary and main group for display lists, and columns
 * and assets for a single group. Edit alone changes a group and its columns together. It turns the
 * EntityState the caller set on each column into an insert, update or removal, and saves these
 * with the group fields in one SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
namespace DAL.Classes.Asset
{
    public class GroupDAL
    {
        public static int GetMaxID()
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                int returnValue;
                // Max over an empty table throws for a non-nullable int, so the Any check makes an
                // empty table return 0.
                if (_dbContext.Asset_Group_tb.Any())
                {
                    returnValue = _dbContext.Asset_Group_tb.Max(x => x.GroupID);
                }
                else
                    returnValue = 0;
                return returnValue;
            }
        }
        public static List<Asset_Group_tb> GetAllGroup()
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                // Include loads each group's secondary group and that group's main group in the
                // same query, which the loop below reads.
                var returnValue = _dbContext.Asset_Group_tb
                    .Include(x=>x.Asset_SecondaryGroup_tb).Include(x => x.Asset_SecondaryGroup_tb.Asset_MainGroup_tb)
                     ;
                // Enumerating runs the query to fill MainGroup and SecondaryGroup. ToList runs it
                // again, and the tracking context hands back those same instances, so the names
                // are kept. A missing secondary or main group throws NullReferenceException here.
                foreach (var item in returnValue)
                {
                    item.MainGroup = item.Asset_SecondaryGroup_tb.Asset_MainGroup_tb.Name;
                    item.SecondaryGroup = item.Asset_SecondaryGroup_tb.Name;
                }
                return returnValue.ToList();
            }
        }
        public static List<Asset_Group_tb> GetAllGroupForComboBox()
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                var returnValue = _dbContext.Asset_Group_tb;
                return returnValue.ToList();
            }
        }

        public static bool DuplicateTitle(string title, int id, bool isNew)
        {
            // Uses the include-free list, since only Name and GroupID are compared. New records
            // match Name exactly, while edits trim the stored Name and skip the group's own
            // GroupID.
            List<Asset_Group_tb> allList = GetAllGroupForComboBox();
            return allList.Any(item => (isNew && item.Name == title)
                                       || (!isNew && item.Name.Trim() == title && item.GroupID != id));
        }

        public static Asset_Group_tb Get(int entityID)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                return _dbContext.Asset_Group_tb
                    .Include(x => x.Asset_ColumnGroup_tb).Include(x => x.Asset_MainAsset_tb).Include(x => x.Asset_SecondaryGroup_tb)
                    .Where(x => x.GroupID.Equals(entityID)).Single();
            }
        }
        public static List<Asset_Group_tb> GetBySecondaryGroup(int secID)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                // Same filter as GetBySecGroup but also loads columns, assets, and the secondary
                // group with its main group.
                var returnValue = _dbContext.Asset_Group_tb
                    .Include(x => x.Asset_ColumnGroup_tb).Include(x => x.Asset_MainAsset_tb).Include(x => x.Asset_SecondaryGroup_tb.Asset_MainGroup_tb)
                    .Where(x => x.SecondaryGroupID.Equals(secID));
                
                return returnValue.ToList();
            }
        }
        public static List<Asset_Group_tb> GetBySecGroup(int secID)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                var returnValue = _dbContext.Asset_Group_tb.Where(x => x.SecondaryGroupID.Equals(secID));

                return returnValue.ToList();
            }
        }
        public static Asset_Group_tb AddNew(Asset_Group_tb entity)
         {
             try
             {
                 using (AutomationEntities _dbContext = new AutomationEntities())
                 {
                     Asset_Group_tb addentity = _dbContext.Asset_Group_tb.Add(entity);

                     _dbContext.SaveChanges();
                     return addentity;
                 }
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }
         public static Asset_Group_tb Edit(Asset_Group_tb entity)
         {
             using (AutomationEntities _dbContext = new AutomationEntities())
             {
                 // Loads the stored group with its columns so changes to that collection are
                 // tracked. An unknown GroupID gives null, and the group fields set after the loop
                 // then throw NullReferenceException.
                 var item = _dbContext.Asset_Group_tb.Include(x => x.Asset_ColumnGroup_tb).SingleOrDefault(s => s.GroupID.Equals(entity.GroupID));
                 foreach (var column in entity.Asset_ColumnGroup_tb)
                 {
                     // Tracked copy of this column, found by ID and GroupID. Only the Deleted and
                     // Modified branches use it; a Modified column with no stored match throws
                     // NullReferenceException.
                     var attachedcolumn = _dbContext.Asset_ColumnGroup_tb.SingleOrDefault(x => x.ID == column.ID
                     && x.GroupID == column.GroupID);
                     // EntityState here is a value the caller sets on each column; columns in any
                     // other state, such as Unchanged, are skipped.
                     if (column.EntityState == EntityState.Added)
                     {
                         item.Asset_ColumnGroup_tb.Add(column);
                     }
                     else if (column.EntityState == EntityState.Deleted)
                     {
                         //update asset_MainAsset_tb set null

                         List<Asset_MainAsset_tb> lstAst = _dbContext.Asset_MainAsset_tb.Where(x => x.GroupID == item.GroupID).ToList();
                         foreach (var ast in lstAst)
                         {
                             if (ast != null)
                             {
                                 // Before the column definition goes, the asset field it named is
                                 // cleared on every asset in the group. For example, a deleted
                                 // column with ColumnAsset "Column3" sets Column3 to null on each
                                 // asset. Names outside Column1 to Column10 match no case and
                                 // clear nothing.
                                 switch (column.ColumnAsset)
                                 {
                                     case "Column1":
                                         ast.Column1 = null;
                                         break;
                                     case "Column2":
                                         ast.Column2 = null;
                                         break;
                                     case "Column3":
                                         ast.Column3 = null;
                                         break;
                                     case "Column4":
                                         ast.Column4 = null;
                                         break;
                                     case "Column5":
                                         ast.Column5 = null;
                                         break;
                                     case "Column6":
                                         ast.Column6 = null;
                                         break;
                                     case "Column7":
                                         ast.Column7 = null;
                                         break;
                                     case "Column8":
                                         ast.Column8 = null;
                                         break;
                                     case "Column9":
                                         ast.Column9 = null;
                                         break;
                                     case "Column10":
                                         ast.Column10 = null;
                                         break;
                                 }
                             }
                         }
                         // Removes the tracked column rather than the caller's copy, since only
                         // the tracked one belongs to this context.
                         item.Asset_ColumnGroup_tb.Remove(attachedcolumn);
                     }
                     else if (column.EntityState == EntityState.Modified)
                     {
                         
                            
                         // ID and GroupID receive the values the row was matched on, so the key
                         // stays the same.
                         attachedcolumn.ID = column.ID;
                         attachedcolumn.GroupID = column.GroupID;
                         attachedcolumn.ColumnAsset = column.ColumnAsset;
                         attachedcolumn.ContentColumn = column.ContentColumn;
                         attachedcolumn.Name = column.Name;
                         attachedcolumn.IsSearch = column.IsSearch;
                         
                     }
                 }
                 item.GroupID = entity.GroupID;
                 item.Comment = entity.Comment;
                 item.PersonID = entity.PersonID;
                 item.SecondaryGroupID = entity.SecondaryGroupID;
                 item.DateRegister = entity.DateRegister;
                 item.TimeRegister = entity.TimeRegister;
                 item.Name = entity.Name;
                 
              
                // One SaveChanges commits the cleared asset fields, the column changes and the
                // group fields together.
                _dbContext.SaveChanges();
                return item;
             }
         }
         public static void Remove(Asset_Group_tb entity)
         {
             using (AutomationEntities _dbContext = new AutomationEntities())
             {
                 // Deletes the group row by key from a detached object without reading it first.
                 _dbContext.Asset_Group_tb.Attach(entity);
                 _dbContext.Asset_Group_tb.Remove(entity);
                 _dbContext.SaveChanges();
             }
         }
    }
    
}
