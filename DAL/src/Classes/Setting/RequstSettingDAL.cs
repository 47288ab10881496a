/*
 * Looks up rows of Aut_RequstSetting_tb, which tie forms, user controls and object types to
 * visibility flags. Every lookup first loads the whole table through GetAllRequstSettings and then
 * filters that list in memory, so the conditions run as LINQ to Objects rather than as SQL.
 * Several lookups return null instead of an empty result when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Setting
{
    public class RequstSettingDAL
    {
        #region GetAllRequstSettings
        public static List<Aut_RequstSetting_tb> GetAllRequstSettings()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                return entities.Aut_RequstSetting_tb.ToList();
            }
        }
        #endregion GetAllRequstSettings

        #region GetByUserControl
        public static List<Aut_RequstSetting_tb> GetByUserControl(int uc)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Only rows for the given user control that have IsShow set are kept.
                return GetAllRequstSettings().Where(z => z.UserControl.Equals(uc) && z.IsShow.Equals(true)).ToList();
            }
        }
        #endregion GetByUserControl

        #region GetByForm
        public static Aut_RequstSetting_tb GetByForm(int form)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                var result = GetAllRequstSettings().Where(z => z.FormID.Equals(form));
                // Returns null when no row has the form id. If more than one row shares that id,
                // Single throws InvalidOperationException.
                if (result.Any())
                {
                    return result.Single();
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion GetByForm

        #region GetByFormObject
        public static Aut_RequstSetting_tb GetByFormObject(string objectName, int formId)
        {
            // The object name is compared in memory with an ordinal, case-sensitive match, so
            // "txtName" does not match "TxtName".
            var result = GetAllRequstSettings().Where(z => z.FormID.Equals(formId) && z.ObjectName.Equals(objectName));
            if (result.Any())
            {
                return result.Single();
            }
            return null;
        }
        #endregion GetByFormObject

        #region GetByTypeObject
        public static IEnumerable<Aut_RequstSetting_tb> GetByTypeObject(int typeObjectId, int formId, int ucId)
        {
            // The returned sequence is a deferred filter over the loaded list and is re-run on
            // each enumeration. Callers must handle null, not an empty sequence, when nothing
            // matches.
            var result = GetAllRequstSettings().Where(z => z.FormID.Equals(formId) && z.TypeObjectID.Equals(typeObjectId) && z.UserControl.Equals(ucId) && z.IsShow);
            if (result.Any())
            {
                return result;
            }
            else
            {
                return null;
            }
        }
        #endregion GetByTypeObject

        #region GetShowInGrid
        public static IEnumerable<Aut_RequstSetting_tb> GetShowInGrid(int formId)
        {
            // A row with a null flag is not shown in the grid.
            var result = GetAllRequstSettings().Where(z => z.FormID.Equals(formId) && z.IsShowInGrid == true);
            // The same null-instead-of-empty rule applies here: a form with no grid columns gives
            // null.
            if (result.Any())
            {
                return result;
            }
            else
            {
                return null;
            }
        }
        #endregion GetShowInGrid

    }
}
