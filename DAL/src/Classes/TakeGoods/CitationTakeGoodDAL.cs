/*
 * Data access for citation take-good rows, where each method opens and disposes its own
 * AutomationEntities context. EditTakeGoodCitation overwrites a stored row found by CitationTGID,
 * GetMaxID reports the highest CitationTGID, and Where runs a caller's filter with two related
 * paths loaded in advance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.Classes.TakeGoods
{
    public static class CitationTakeGoodDAL
    {
        /// <summary>
        /// Returns a new context that the caller must dispose. Only GetMaxID uses it.
        /// </summary>
        private static AutomationEntities GetContext()
        {
            return new AutomationEntities();
        }

        public static void EditTakeGoodCitation(Aut_CitationTakeGood_tb takeGoodCitationEntity)
        {
            using (var Context = new AutomationEntities())
            {
                // Single throws when no row, or more than one row, has this CitationTGID.
                var takeGoodCitaion = Context.Aut_CitationTakeGood_tb.Single(s => s.CitationTGID.Equals(takeGoodCitationEntity.CitationTGID));
                takeGoodCitaion.TGID = takeGoodCitationEntity.TGID;
                takeGoodCitaion.PersonID = takeGoodCitationEntity.PersonID;
                takeGoodCitaion.NorrelinID = takeGoodCitationEntity.NorrelinID;
                takeGoodCitaion.ISAgree = takeGoodCitationEntity.ISAgree;
                takeGoodCitaion.Description = takeGoodCitationEntity.Description;
                takeGoodCitaion.IsRead = takeGoodCitationEntity.IsRead;

                takeGoodCitaion.RegisterDate = takeGoodCitationEntity.RegisterDate;
                takeGoodCitaion.RegisterTime = takeGoodCitationEntity.RegisterTime;
                takeGoodCitaion.ViewDate = takeGoodCitationEntity.ViewDate;
                takeGoodCitaion.ViewTime = takeGoodCitationEntity.ViewTime;
                takeGoodCitaion.Priority = takeGoodCitationEntity.Priority;
                takeGoodCitaion.TypeRefer = takeGoodCitationEntity.TypeRefer;

                // Only the fields copied above are written. Any other column keeps its stored
                // value.
                Context.SaveChanges();
            }
        }
        public static List<Aut_CitationTakeGood_tb> GetAllTakeGoodCitation()
        {
            using (var context = new AutomationEntities())
            {
                return context.Aut_CitationTakeGood_tb.ToList();
            }
        }
        public static int GetMaxID()
        {
            // With no rows the method returns 0, so a caller adding 1 gets 1 as the first ID.
            using (AutomationEntities Context = GetContext())
            {
                // 0 means the table is empty.
                return (Context.Aut_CitationTakeGood_tb.Any()) ? Context.Aut_CitationTakeGood_tb.Max(m => m.CitationTGID) : 0;
            }
        }
        public static IEnumerable<Aut_CitationTakeGood_tb> Where(Expression<Func<Aut_CitationTakeGood_tb, bool>> predicate)
        {
            try
            {
                using (var Context = new AutomationEntities())
                {
                    // The two Include paths load the take-good's group and main asset before the
                    // context is disposed, so callers can read them afterwards. The predicate is
                    // translated to SQL, so it may use only members the provider can translate.
                    return Context.Aut_CitationTakeGood_tb.Include("Aut_TakeGoods_tb.Asset_Group_tb").Include("Aut_TakeGoods_tb.Asset_MainAsset_tb").Where(predicate).ToList();
                }
            }
            catch (Exception)
            {

                // Any failure, including a filter that cannot be translated, reaches the caller.
                throw;
            }
        }
    }
}
