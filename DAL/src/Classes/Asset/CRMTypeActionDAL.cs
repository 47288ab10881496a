/*
 * Saves action types together with their extra column definitions in CRM_CustomerMoreColumn_tb and
 * an optional attached document. A column is tied to an action by setting TableID to ActionID and
 * NameTable to "CRM_TypeAction_tb". Column IDs count up from the current maximum read through
 * CRMMoreColumnDAL.GetAll. Documents are added through FileData.FileDataDAL, and a replaced or
 * removed document is deleted through the context's FileDataDelete call.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class CRMTypeActionDAL
    {

        public static List<CRM_TypeAction_tb> GetAll()
        {
            using (AutomationEntities context = new AutomationEntities())

                return context.CRM_TypeAction_tb.ToList();
        }

        public static CRM_TypeAction_tb Get(int entityID)
        {
            using (AutomationEntities context = new AutomationEntities())
                return context.CRM_TypeAction_tb.SingleOrDefault(x => x.ActionID.Equals(entityID));
        }

        public static CRM_TypeAction_tb AddNew(CRM_TypeAction_tb entity, List<CRM_CustomerMoreColumn_tb> columnList, FileData_tb newDocument)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    CRM_TypeAction_tb _entity = context.CRM_TypeAction_tb.Add(entity);
                    // add new list
                    
                    int nextMaxID = 1;
                    // This snapshot comes from a separate context and is used only to find the
                    // largest ID and to match existing columns.
                    var list = CRMMoreColumnDAL.GetAll();
                    if (list.Any())
                        nextMaxID = list.Select(a => a.ID).Max() + 1;

                    // Example: with stored IDs up to 10 and three columns, the columns get IDs 11,
                    // 12 and 13 and ColumnCustomer values Column1, Column2 and Column3, numbered
                    // in list order.
                    int columnNumber = 1;
                    foreach (var item in columnList)
                    {
                        item.ID = nextMaxID;
                        nextMaxID = nextMaxID + 1;
                        #region تغییر نام کلمن
                        item.ColumnCustomer = "Column" + columnNumber;
                        #endregion
                        // TableID and NameTable together record which action owns the column.
                        item.TableID = entity.ActionID;
                        item.NameTable = "CRM_TypeAction_tb";
                        context.CRM_CustomerMoreColumn_tb.Add(item);
                        columnNumber++;
                    }

                    context.SaveChanges();
                    if (newDocument != null)
                    {
                        // This runs after SaveChanges, so ActionID is read once the action row has
                        // been written. RequestType is a fixed tag that marks the document as
                        // belonging to an action type.
                        newDocument.RequestID = entity.ActionID;
                        newDocument.RequestType = "نوع عملکرد";
                        // The document is saved through a separate DAL call, after this context
                        // saves, so a failed save leaves no document behind.
                        FileData.FileDataDAL.Add(newDocument);
                    }
                    
                    return _entity;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException exc)
            {
                // Both catch blocks rethrow, so the caller sees every failure.
                throw exc;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }      
            
        }

        public static CRM_TypeAction_tb Edit(CRM_TypeAction_tb entity, List<CRM_CustomerMoreColumn_tb> columnList, FileData_tb old, FileData_tb newDocument)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // All of the action's mapped fields are updated from the passed instance.
                context.CRM_TypeAction_tb.Attach(entity);
                context.Entry(entity).State = EntityState.Modified;

                int nextMaxID = 1;
                // This is the same merge as CRMMoreColumnDAL.Actions, except that every item is
                // also tied to this action. Unmatched items get new IDs starting at the snapshot's
                // maximum plus one.
                var list = CRMMoreColumnDAL.GetAll();
                if (list.Any())
                    nextMaxID = list.Select(a => a.ID).Max() + 1;
                foreach (var item in columnList)
                {

                    var existing = list.FirstOrDefault(x => x.ID == item.ID);
                    if (existing == null)
                    {
                        item.ID = nextMaxID;
                        nextMaxID = nextMaxID + 1;
                    }

                    // These are set on every item, matched or not, before its state is applied.
                    item.TableID = entity.ActionID;
                    item.NameTable = "CRM_TypeAction_tb";
                    if (item.EntityState == System.Data.Entity.EntityState.Added)
                        context.CRM_CustomerMoreColumn_tb.Add(item);
                    // Modified and Deleted flags take effect only for IDs found in the snapshot.
                    // An unmatched item that is not flagged Added is left out of the save.
                    if (existing != null)
                    {
                        if (item.EntityState == System.Data.Entity.EntityState.Modified)
                        {
                            context.CRM_CustomerMoreColumn_tb.Attach(item);
                            context.Entry(item).State = System.Data.Entity.EntityState.Modified;
                        }
                        else if (item.EntityState == System.Data.Entity.EntityState.Deleted)
                        {
                            context.CRM_CustomerMoreColumn_tb.Attach(item);
                            context.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                        }
                    }
                }


                // The old document is deleted by Id whenever one is given, whether or not a new
                // document is supplied.
                if (old != null)
                    context.FileDataDelete(old.Id);
                // Unlike AddNew, this passes the new document to FileDataDAL before this context's
                // SaveChanges runs.
                if (newDocument != null)
                {
                    newDocument.RequestID = entity.ActionID;
                    newDocument.RequestType = "نوع عملکرد";
                    FileData.FileDataDAL.Add(newDocument);
                }
                
                context.SaveChanges();
                return entity;

            }
        }

        public static void Remove(CRM_TypeAction_tb entity, FileData_tb oldPic)
        {
            using (AutomationEntities context = new AutomationEntities())
            {                
                // The action is deleted by key, and its extra column rows are not touched here.
                context.CRM_TypeAction_tb.Attach(entity);
                context.CRM_TypeAction_tb.Remove(entity);
                // The old picture is deleted by Id before the action delete is saved.
                if (oldPic != null)
                    context.FileDataDelete(oldPic.Id);
                context.SaveChanges();
            }
        }


    }
}
