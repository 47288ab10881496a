/*
 * Data access for traffic-control log rows. GetAll eager-loads each row's person, finishes the
 * query with AsEnumerable and copies each row into a new TC_Log_tb. That copy fills LastName and
 * FirstName from the person. GetBy runs a caller-supplied expression as part of the database
 * query. The other methods add, edit or delete rows, each in its own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.Classes.TrafficControl
{
    public class TCLogDAL
    {
        public static List<TC_Log_tb> GetAll()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // LINQ to Entities cannot project into a mapped entity type, so AsEnumerable moves
                // the projection into memory. A log whose Person_tb is null makes it throw
                // NullReferenceException. The results are new, untracked objects, and properties
                // left out keep their defaults.
                return context.TC_Log_tb.Include("Person_tb").AsEnumerable().Select(a => new TC_Log_tb
                {
                    DateTime = a.DateTime,
                    PersonID = a.PersonID,
                    LastName = a.Person_tb.LastName,
                    FirstName = a.Person_tb.FirstName,
                    ID= a.ID,
                    RegisterID=a.RegisterID,
                    EditorID=a.EditorID,
                    RegisterDate=a.RegisterDate,
                    RegisterTime=a.RegisterTime,
                    TypeAdd=a.TypeAdd,
                    TypeEdit=a.TypeEdit,
                    Vorood=a.Vorood,
                  
                }
                    ).ToList();
            }
        }
        public static TC_Log_tb Get(int entityID)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Single throws if no log has this ID.
                return context.TC_Log_tb.Single(x => x.ID.Equals(entityID));
            }
        }
        public static TC_Log_tb AddNew(TC_Log_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    TC_Log_tb newEntry = context.TC_Log_tb.Add(entity);
                    context.SaveChanges();
                    return newEntry;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException)
            {
                throw;
            }
        }
        public static void AddList(List<TC_Log_tb> entityList)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    // All rows are inserted by one SaveChanges; an empty list writes nothing.
                    context.TC_Log_tb.AddRange(entityList);
                    context.SaveChanges();
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException)
            {
                throw;
            }
        }
        public static TC_Log_tb Edit(TC_Log_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // TypeAdd is not copied, so an edit keeps the stored value.
                TC_Log_tb storedLog = context.TC_Log_tb.Single(s => s.ID.Equals(entity.ID));
                storedLog.PersonID = entity.PersonID;
                storedLog.DateTime = entity.DateTime;
                storedLog.ID = entity.ID;
                storedLog.RegisterID = entity.RegisterID;
                storedLog.RegisterDate = entity.RegisterDate;
                storedLog.RegisterTime = entity.RegisterTime;
                storedLog.EditorID = entity.EditorID;
                storedLog.Vorood = entity.Vorood;
                storedLog.TypeEdit = entity.TypeEdit;
                context.SaveChanges();
                return storedLog;
            }
        }
        public static void Remove(TC_Log_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Only the key of the caller's entity is needed for the delete.
                context.TC_Log_tb.Attach(entity);
                context.TC_Log_tb.Remove(entity);
                context.SaveChanges();
            }
        }
        public static IEnumerable<TC_Log_tb> GetBy(Expression<Func<TC_Log_tb, bool>> predicate)
        {
            using (var context = new AutomationEntities())
            {
                // The predicate is an expression tree translated to SQL, so it may only use
                // members LINQ to Entities can translate. ToList runs the query before the context
                // is disposed.
                return context.TC_Log_tb.Where(predicate).ToList(); ;
            }
        }
    }
}
