/*
 * Data access for groups and for which persons belong to them, recorded in Person_tb.GroupID.
 * AddNew and Edit take lists of NorrelinPerson and use only each PersonID; entries with a null
 * PersonID are skipped. Each remaining person is loaded through PersonDAL.GetByID, brought into
 * the current context as Modified and given a new GroupID. The group change and the membership
 * changes go out in one SaveChanges, and each method uses its own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using DAL.Classes.Person;


namespace DAL.Classes.Asset
{
    public class TCGroupDAL
    {
        public static List<TC_Group_tb> GetAll()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                return context.TC_Group_tb.ToList();
            }
        }
        public static TC_Group_tb Get(int entityID)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Single throws if no group has this ID.
                return context.TC_Group_tb.Where(x => x.GroupID.Equals(entityID)).Single();
            }
        }
        /// <summary>
        /// list must not be null; unlike Edit, AddNew does not check it.
        /// </summary>
        public static TC_Group_tb AddNew(TC_Group_tb entity, List<NorrelinPerson> list)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {

                    TC_Group_tb tmp = context.TC_Group_tb.Add(entity);
                    foreach (NorrelinPerson person in list)
                    {


                        if (person.PersonID != null)
                        {
                            var personHelper = DAL.Classes.Person.PersonDAL.GetByID(person.PersonID.Value);
                            context.Person_tb.Attach(personHelper);
                            // Modified marks every column of the person for update, so the whole
                            // loaded row is written back, not just GroupID.
                            context.Entry(personHelper).State = EntityState.Modified;
                            // entity.GroupID is read before SaveChanges; the context matches that
                            // pre-insert value to the added group and writes its generated key to
                            // the members on save.
                            personHelper.GroupID = entity.GroupID;
                        }
                    }

                    context.SaveChanges();
                    return tmp;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Each failing entity and each failing property is printed to the console before
                // the exception is rethrown.
                foreach (var eve in ex.EntityValidationErrors)
                {
                    Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                        eve.Entry.Entity.GetType().Name, eve.Entry.State);
                    foreach (var ve in eve.ValidationErrors)
                    {
                        Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"",
                            ve.PropertyName, ve.ErrorMessage);
                    }
                }
                throw;
            }
        }
        public static TC_Group_tb Edit(TC_Group_tb entity, List<NorrelinPerson> newList, List<NorrelinPerson> deleteList)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // The stored group is loaded and tracked; Single throws if the ID is missing.
                TC_Group_tb u = context.TC_Group_tb.Single(s => s.GroupID.Equals(entity.GroupID));
                u.GroupID = entity.GroupID;
                u.Name = entity.Name;
                u.Comment = entity.Comment;

                // A null deleteList or newList is skipped. Members are removed before new ones are
                // added.
                if (deleteList != null)
                    foreach (NorrelinPerson person in deleteList)
                    {


                        if (person.PersonID != null)
                        {
                            var personHelper = DAL.Classes.Person.PersonDAL.GetByID(person.PersonID.Value);
                            // Setting the state to Modified attaches the loaded person to this
                            // context without a separate Attach call.
                            context.Entry(personHelper).State = EntityState.Modified;
                            // The null GroupID is saved because the person is already tracked as
                            // Modified.
                            personHelper.GroupID = null;
                        }
                    }

                if (newList != null)
                    foreach (NorrelinPerson person in newList)
                    {


                        if (person.PersonID != null)
                        {
                            var personHelper = DAL.Classes.Person.PersonDAL.GetByID(person.PersonID.Value);
                            context.Person_tb.Attach(personHelper);
                            context.Entry(personHelper).State = EntityState.Modified;
                            // entity.GroupID is the existing group's key, so new members point at
                            // the edited group.
                            personHelper.GroupID = entity.GroupID;
                        }
                    }

                context.SaveChanges();
                return u;
            }
        }
        public static void Remove(TC_Group_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // No person rows are touched here; only the group row is marked Deleted.
                context.TC_Group_tb.Attach(entity);
                context.TC_Group_tb.Remove(entity);
                context.SaveChanges();
            }
        }

    }
}
