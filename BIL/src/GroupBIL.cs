/*
 * Reads and writes SMS contact groups, opening a new DbDAL or AutomationEntities context in each
 * method and disposing it with a using block when the method returns. Lookups filter groups by
 * owner or by GroupID. AddGroup assigns the next ID itself, as the current maximum plus one,
 * before adding and saving. EditGroup loads the stored group through GetGroup and the contacts
 * through ContactBIL.GetContact, then changes fields and the contact collection on its own
 * AutomationEntities context and saves once. DeleteGroup removes a row by key, using a stub entity
 * that carries only GroupID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DAL;

namespace BIL
{
    #region GroupBIL
    public static class GroupBIL
    {
        #region GetContext
        /// <summary>
        /// Creates a new data-access wrapper on every call. The caller owns it and disposes it with
        /// using, so no context is shared between methods.
        /// </summary>
        private static DbDAL<AutomationEntities> GetContext()
        {
            return new DbDAL<AutomationEntities>();
        }
        #endregion

        #region Method

        #region GetAllGroups
        /// <summary>
        /// نمابش همه گروه ها
        /// </summary>
        /// <param name="personID">شماره شناسایی کاربر</param>
        /// <returns></returns>
        public static List<Sms_Group_tb> GetAllGroups(int personID)
        {
            using (var _dbContext = GetContext())
            {

                // Passes the Sms_Contact_tb navigation to GetIncluding, keeps only groups whose
                // PersonID matches and orders them newest DateTimeRegister first. ToList builds
                // the list before the using block disposes the context.
                return _dbContext.GetIncluding<Sms_Group_tb>(w => w.Sms_Contact_tb)
                        .Where(w => w.PersonID == personID).OrderByDescending(o => o.DateTimeRegister)
                        .ToList();

            }

        }

        #endregion

        #region GetGroup
        /// <summary>
        /// نمابش یک گروه
        /// </summary>
        /// <param name="groupID">شماره شناسائی گروه</param>
        /// <returns></returns>
        public static Sms_Group_tb GetGroup(long groupID)
        {
            using (var _dbContext = GetContext())
            {
                // Matches on GroupID through GetSingleBy. EditGroup relies on this lookup to fetch
                // the stored group before copying fields onto it.
                return _dbContext.GetSingleBy<Sms_Group_tb>(w => w.GroupID.Equals(groupID));

            }
        }

        #endregion

        #region AddGroup
        /// <summary>
        ///  درج گروه
        /// </summary>
        public static void AddGroup(Sms_Group_tb newGroup)
        {

            using (var _dbContext = GetContext())
            {
                IQueryable<Sms_Group_tb> _queryable = _dbContext.Query<Sms_Group_tb>();
                // Any is checked first because Max has no value to return on an empty table, so an
                // empty table starts from 0. For example, existing IDs 3 and 7 give _id 7, and the
                // pre-increment below makes the new GroupID 8.
                long _id = _queryable.Any() ? _queryable.Max(m => m.GroupID) : 0;
                // The ID is written into the caller's object, so after the call newGroup.GroupID
                // holds the assigned key.
                newGroup.GroupID = ++_id;
                _dbContext.Add<Sms_Group_tb>(newGroup);
                _dbContext.Save<Sms_Group_tb>(newGroup);
            }

        }

        #endregion

        #region EditGroup
        /// <summary>
        ///  ویرایش یک گروه
        /// </summary>
        /// <param name="newGroup"></param>
        /// <param name="newList"></param>
        /// <param name="deleteList"></param>
        public static void EditGroup(
                                        Sms_Group_tb newGroup,
                                        List<Sms_Contact_tb> newList,
                                        List<Sms_Contact_tb> deleteList
                                    )
        {
            try
            {
                // Works on a plain AutomationEntities context so that Entry and SaveChanges can be
                // called on it directly. Every change below is written by the single SaveChanges
                // at the end.
                using (var _dbContext = new AutomationEntities())
                {
                    // The stored group comes from GetGroup, which uses its own short-lived
                    // context. Only Title and Description are copied from newGroup; its other
                    // fields are ignored.
                    var _ogroupTb = GetGroup(newGroup.GroupID);

                    _ogroupTb.Description = newGroup.Description;
                    _ogroupTb.Title = newGroup.Title;
                    // Setting the Modified state attaches the loaded group to this context, so the
                    // field changes and the collection edits below are tracked here and written by
                    // SaveChanges.
                    _dbContext.Entry<Sms_Group_tb>(_ogroupTb).State = System.Data.Entity.EntityState.Modified;

                    #region contact delete
                    if (deleteList != null)
                    {
                        foreach (var contactTb in deleteList)
                        {
                            // Single requires each contact in deleteList to be linked to the group
                            // exactly once. A ContactID that is not linked throws
                            // InvalidOperationException before SaveChanges runs, so nothing is
                            // saved.
                            var _oContactTb = _ogroupTb.Sms_Contact_tb.Single(x => x.ContactID == contactTb.ContactID);
                            _ogroupTb.Sms_Contact_tb.Remove(_oContactTb);

                        }
                    }
                    #endregion

                    #region contact add

                    if (newList != null)
                    {
                        foreach (var contactTb in newList)
                        {
                            // Each new contact is reloaded by ContactID, so only the ID of each
                            // item in newList is used. The loaded copy is attached as Modified
                            // before it is linked to the group.
                            var _oContactTb = ContactBIL.GetContact(contactTb.ContactID);

                            _dbContext.Entry<Sms_Contact_tb>(_oContactTb).State = System.Data.Entity.EntityState.Modified;
                            _ogroupTb.Sms_Contact_tb.Add(_oContactTb);

                        }
                    }
                    #endregion

                    _dbContext.SaveChanges();
                }
            }
            catch (Exception err)
            {
                // Any failure, including the Single lookups above, reaches the caller from here.
                throw err;
            }
        }

        #endregion


        #region DeleteGroup
        /// <summary>
        /// حذف گروه
        /// </summary>
        /// <param name="group">گروه</param>
        public static void DeleteGroup(Sms_Group_tb group)
        {
            using (var _dbContext = GetContext())
            {
                // GroupID alone identifies the row, so a new stub that carries just the key is
                // passed to Delete instead of the caller's object.
                Sms_Group_tb _group = new Sms_Group_tb() { GroupID = group.GroupID };
                _dbContext.Delete<Sms_Group_tb>(_group);
                _dbContext.Save<Sms_Group_tb>(group);
            }

        }
        #endregion

        #endregion
    }
    #endregion
}
