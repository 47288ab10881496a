/*
 * Provides create, read, update and delete for Search_Default_tb rows, which pair a table name and
 * a combo name with a selected value. Each static method uses its own short-lived
 * AutomationEntities context and saves immediately.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Search
{
    public class SearchDefaultDAL
    {
        #region GetAll
        public static List<Search_Default_tb> GetAll()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                return entities.Search_Default_tb.ToList();
            }
        }
        #endregion GetAll

        #region Get
        public static Search_Default_tb Get(int entityID)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Returns null when no row has the id.
                return entities.Search_Default_tb.SingleOrDefault(x => x.ID.Equals(entityID));
            }
        }
        #endregion Get

        #region GetByTable
        public static int GetByTable(string table, string Combo)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Both names must match exactly. More than one matching row throws, and otherwise
                // the SelectedValue of the single match is returned.
                return entities.Search_Default_tb.SingleOrDefault(x => x.TableName.Equals(table) && x.ComboName.Equals(Combo)).SelectedValue;
            }
        }
        #endregion GetByTable

        #region AddNew
        public static Search_Default_tb AddNew(Search_Default_tb entity)
        {
            try
            {
                using (AutomationEntities entities = new AutomationEntities())
                {
                    // Add returns the same entity it was given, now tracked by the context. After
                    // SaveChanges it carries any key the store generated.
                    Search_Default_tb newEntry = entities.Search_Default_tb.Add(entity);
                    entities.SaveChanges();
                    return newEntry;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion AddNew

        #region Edit
        public static Search_Default_tb Edit(Search_Default_tb entity)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Loads the tracked row, copies the four fields onto it and lets change tracking
                // write only the columns whose values changed. An ID with no row makes Single
                // throw.
                var result = entities.Search_Default_tb.Single(s => s.ID.Equals(entity.ID));
                result.ID = entity.ID;
                result.ComboName = entity.ComboName;
                result.TableName = entity.TableName;
                result.SelectedValue = entity.SelectedValue;
                entities.SaveChanges();
                return result;
            }
        }
        #endregion Edit

        #region Remove
        public static void Remove(Search_Default_tb entity)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Attach lets this new context track the passed entity, so Remove can mark it
                // deleted. The DELETE is keyed on the entity's ID.
                entities.Search_Default_tb.Attach(entity);
                entities.Search_Default_tb.Remove(entity);
                entities.SaveChanges();
            }
        }
        #endregion Remove
    }
}
