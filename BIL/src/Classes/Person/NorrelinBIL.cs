/*
 * Checks positions (Norrelin_tb) before NorrelinDAL saves them, and looks positions up in the
 * Norrelin_vw view. Each lookup loads the whole list through NorrelinDAL.GetAllSemats and filters
 * it in memory, so every call reads all positions. The add rules depend on whether any positions
 * exist yet and on whether the new one goes below the tree or above it. Edit always requires a
 * parent.
 */
namespace BIL.Classes.Person
{
    using DAL;
    using DAL.Classes;
    using DAL.Classes.Person;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class NorrelinBIL
    {
        #region operations
        /// <summary>
        /// isAddChildNorrelin true adds a position below an existing one; false adds a new top
        /// position above the tree.
        /// </summary>
        public static void AddNorrelin(Norrelin_tb norrelinEntity,IEnumerable<Norrelin_tb> allNorrelin,bool isAddChildNorrelin)
        {
            // Child mode: when no positions exist, the entity becomes the first one and must have
            // no parent. Otherwise it must name a parent. A title is required in both cases.
            if (isAddChildNorrelin)
            {
                if (allNorrelin.Count() == 0)
                {
                    if (norrelinEntity.ParentID!=null)
                        throw new ArgumentNullException("مسئول","اولین سمت نمی تواند مسئول داشته باشد.");
                    if (string.IsNullOrEmpty(norrelinEntity.Title))
                        throw new ArgumentNullException("عنوان", "عنوان سمت را مشخص کنید.");
                }
                else
                {
                    if (norrelinEntity.ParentID==null)
                        throw new ArgumentNullException("مسئول", "مسئول سمت را مشخص کنید."); if (string.IsNullOrEmpty(norrelinEntity.Title))
                        throw new ArgumentNullException("عنوان", "عنوان سمت را مشخص کنید.");
                    
                }
                
            }
            else
            {
                // Top mode needs at least one existing position, a null ParentID and a title.
                if (allNorrelin.Count() == 0)
                {
                    throw new InvalidOperationException("سمتی برای افزودن مسئول وجود ندارد.");
                }
                if (norrelinEntity.ParentID != null)
                    throw new ArgumentNullException("مسئول", "مسئول سمت نباید مقدار داشته باشد.");
                if (string.IsNullOrEmpty(norrelinEntity.Title))
                    throw new ArgumentNullException("عنوان", "عنوان سمت را مشخص کنید.");

            }
            NorrelinDAL.AddNorrelin(norrelinEntity);
        }
        /// <summary>
        /// A position whose ParentID is null cannot pass this check. allNorrelin is used only for
        /// its count, so an empty sequence throws InvalidOperationException.
        /// </summary>
        public static void EditNorrelin(Norrelin_tb norrelinEntity,IEnumerable<Norrelin_tb> allNorrelin)
        {
            if (allNorrelin.Count() == 0)
            {
                throw new InvalidOperationException("سمتی برای ویرایش وجود ندارد.");
            }
            if (norrelinEntity.ParentID == null)
                throw new ArgumentNullException("مسئول", "مسئول سمت را مشخص کنید.");
            if (string.IsNullOrEmpty(norrelinEntity.Title))
                throw new ArgumentNullException("عنوان", "عنوان سمت را مشخص کنید.");
            NorrelinDAL.EditNorrelin(norrelinEntity);

        }
        private static bool IsValid(Norrelin_tb norrelinEntity)
        {
            if (string.IsNullOrEmpty(norrelinEntity.Title.Trim()))
            {
                throw new ArgumentNullException("عنوان", "لطفا عنوان را وارد کنید.");
            }
            return true;
        }
        #endregion

        #region methods
        /// <summary>
        /// Single throws InvalidOperationException unless exactly one position has a null ParentID.
        /// </summary>
        public static DAL.Norrelin_vw GetParent()
        {
            List<DAL.Norrelin_vw> semats = new List<Norrelin_vw>();
            semats = NorrelinDAL.GetAllSemats();
            return semats.Single(s => s.ParentID == null);
        }

        /// <summary>
        /// Returns an empty Norrelin_vw when nothing matches, so callers see default fields rather
        /// than null.
        /// </summary>
        public static DAL.Norrelin_vw GetNorrelinByPersonIDNorrelinID(int personID, int norrelinID)
        {
            List<DAL.Norrelin_vw> semats = new List<Norrelin_vw>();
            DAL.Norrelin_vw itemResult = new Norrelin_vw();
            var items = Enumerable.Empty<DAL.Norrelin_vw>();
            semats = NorrelinDAL.GetAllSemats();
            // Both the person id and the position id must match. When several rows match, the
            // first in GetAllSemats order is returned.
            items = semats.Where(s => s.PersonID == personID && s.NorrelinID == norrelinID);
            if (items.Any())
                itemResult = items.First(); return itemResult;
        }

        /// <summary>
        /// Returns an empty list, not null, when the person holds no position.
        /// </summary>
        public static List<DAL.Norrelin_vw> GetListByPersonID(int personID)
        {
            List<DAL.Norrelin_vw> semats = new List<Norrelin_vw>();
            List<DAL.Norrelin_vw> itemResult = new List<Norrelin_vw>();
            semats = NorrelinDAL.GetAllSemats();
            itemResult = semats.Where(s => s.PersonID == personID).ToList();
            return itemResult;
        }

        /// <summary>
        /// Returns the parent position of the person's position.
        /// </summary>
        public static DAL.Norrelin_vw GetPersonID(int personID)
        {
            List<DAL.Norrelin_vw> semats = new List<Norrelin_vw>();
            DAL.Norrelin_vw itemResult = new Norrelin_vw();
            var items = Enumerable.Empty<DAL.Norrelin_vw>();
            semats = NorrelinDAL.GetAllSemats();
            // Single throws when the person holds no position or more than one. A root position
            // has a null parentID, which equals no NorrelinID, so the result is an empty
            // Norrelin_vw.
            int? parentID = semats.Single(s => s.PersonID == personID).ParentID;
            items = semats.Where(s => s.NorrelinID == parentID);
            if (items.Any())
                itemResult = items.First(); return itemResult;
        }

        /// <summary>
        /// Returns an empty Norrelin_vw when the id is unknown, never null.
        /// </summary>
        public static DAL.Norrelin_vw GetByNorrelinID(int norrelinID)
        {
            List<DAL.Norrelin_vw> semats = new List<Norrelin_vw>();
            DAL.Norrelin_vw itemResult = new Norrelin_vw();
            var items = Enumerable.Empty<DAL.Norrelin_vw>();
            semats = NorrelinDAL.GetAllSemats();
            items = semats.Where(s => s.NorrelinID == norrelinID);
            if (items.Any())
                itemResult = items.First();
            return itemResult;
        }
        #endregion

    }
}
