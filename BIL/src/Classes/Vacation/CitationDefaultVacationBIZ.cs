/*
 * Builds the approver list for a leave request from the default citation rules, taken in ascending
 * priority. Each rule resolves to a post, either by climbing a number of levels up the chart from
 * the requester's post or by a fixed post id in Refer. The holder of that post is added with the
 * rule's priority, name, photo and post title, unless it is the requester or is already listed.
 * The list is only returned, not saved.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using BIL.Classes.Person;
using DAL;
using DAL.Classes.Person;
using DAL.Classes.Vacation;

#endregion

namespace BIL.Classes.Vacation
{
    public class CitationDefaultVacationBIZ
    {
        #region Methods

        /// <summary>
        /// درج لیست استعلام اولیه مرخصی
        /// </summary>
        /// <param name="currentpersonID">شماره شخص</param>
        /// <param name="currentNorrelinID">شماره سمت شخص</param>
        /// <returns></returns>
        public List<VacationCitation_tb> GetSortList(int currentpersonID, int currentNorrelinID)
        {
            var lstCitationDefaultVacationBIZ = new List<CitationDefaultVacation_tb>();
            lstCitationDefaultVacationBIZ = CitationDefaultVacationDAL.GetCitationDefaultVacation();
            var lstVacationCitationBIZ = new List<VacationCitation_tb>();
            // parent carries over between rules, so a rule whose Type is neither value reuses the
            // previous rule's post.
            var parent = new Norrelin_vw();
            var norrelin = new Norrelin_vw();
            int parentNorrelinID = 0;
            foreach (
                var item in lstCitationDefaultVacationBIZ.OrderBy(z => z.Priority))
            {
                #region ثبت لیست کارتابل استعلام مرخصی

                //نسبی
                if (item.Type == "نسبی")
                {
                    // Only the character at index 1 of Refer is read as the level count, so the
                    // count is a single digit from 0 to 9.
                    var count = Convert.ToInt32(item.Refer.Substring(1, 1));
                    norrelin = NorrelinBIL.GetNorrelinByPersonIDNorrelinID(currentpersonID, currentNorrelinID);
                    // When the person's post has no parent, the climb starts from id 0, which
                    // matches no post.
                    parentNorrelinID = norrelin.ParentID ?? 0;
                    // Trace: with post S under P1 under P2, count 1 ends on P1 and count 2 on P2.
                    // At the top, parentNorrelinID stops changing, so later passes fetch the same
                    // post again.
                    for (int loop = 1; loop <= count; loop++)
                    {
                        parent = NorrelinBIL.GetByNorrelinID(parentNorrelinID);
                        if (parent.ParentID != null)
                        {
                            parentNorrelinID = (int) parent.ParentID;
                        }
                    }
                }
                    //مطلق
                else if (item.Type == "مطلق")
                {
                    parent = NorrelinBIL.GetByNorrelinID(Convert.ToInt32(item.Refer));
                }

                // The requester is never added as their own approver.
                if (parent.PersonID != null && parent.PersonID != currentpersonID)
                {
                    var newCitation = new VacationCitation_tb();
                    var person = PersonDAL.GetPerson((int) parent.PersonID);
                    newCitation.FirstName = person.FirstName;
                    newCitation.LastName = person.LastName;
                    newCitation.PersonID = (int) parent.PersonID;
                    newCitation.NorrelinID = parent.NorrelinID;
                    newCitation.PicPath = person.PicPath;
                    newCitation.Priority = item.Priority;
                    newCitation.NorrelinTitle = parent.Title;
                    // A person reached by several rules is kept once, with the lowest priority,
                    // because rules arrive in ascending order.
                    if (!lstVacationCitationBIZ.Where(f=>f.PersonID.Equals(parent.PersonID)).Any())
                        lstVacationCitationBIZ.Add(newCitation);
                }

                #endregion
            }
            return lstVacationCitationBIZ;
        }

        #endregion
    }
}
