/*
 * Builds the list of MissionCitation_tb entries for a person acting in a given position, from the
 * default citation rules taken in Priority order. A relative rule walks a number of levels up the
 * position tree from the current position. An absolute rule names a position id directly.
 * NorrelinBIL resolves positions and PersonDAL supplies each holder's name and picture path. Rules
 * that resolve to the current person or to a vacant position add nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Classes.Mission;
using DAL.Classes.Person;
using DAL;
using BIL.Classes.Person;

namespace BIL.Classes.Mission
{
    public class CitationDefaultMissionBIZ
    {
        public List<MissionCitation_tb> GetSortList(int currentpersonID, int currentNorrelinID)
        {
            // Ascending Priority decides both the order of the result and which rule wins when two
            // rules reach the same person.
            IOrderedEnumerable<CitationDefaultMission_tb> ListCitationDefaultMission = CitationDefaultMissionDAL.GetCitationDefaultMission().OrderBy(z => z.Priority);

            List<MissionCitation_tb> ListCitation = new List<MissionCitation_tb>();

            // _Parent is shared across loop passes. A rule of any other Type, or a relative step
            // count of 0, reuses the position found for the previous rule; on the first pass that
            // is an empty Norrelin_vw.
            Norrelin_vw _Parent = new Norrelin_vw();
            Norrelin_vw _CurrentNorrelin = new Norrelin_vw();
            int ResualtID = 0;

            // برای تمام استنادهای پیش فرض
            foreach (var _citation in ListCitationDefaultMission)
            {

                // For a relative rule, the number of steps up is the single character at index 1
                // of Refer, converted with Convert.ToInt32.
                int NorrelinIDLavel;
                //------------
                #region 1-رابطه نسبی

                if (_citation.Type == "نسبی")
                {
                    // آدرس نسبی
                    // مثال
                    //..1

                    // در نتیجه لازم است که از صفر شروع کنیم
                    NorrelinIDLavel = System.Convert.ToInt32(_citation.Refer.Substring(1, 1));

                    #region حرکت کردن به بالا
                    // The walk starts at the parent of the current person's position; a root
                    // position starts from id 0, which matches no position.
                    _CurrentNorrelin = NorrelinBIL.GetNorrelinByPersonIDNorrelinID(currentpersonID, currentNorrelinID);
                    ResualtID = _CurrentNorrelin.ParentID ?? 0;
                    

                    // Each pass loads the position for ResualtID and then moves ResualtID to that
                    // position's parent. With 1 step, _Parent is the current position's parent;
                    // with 2 steps, the grandparent. Past the root, ParentID is null, so ResualtID
                    // stays put and the root is loaded again.
                    for (int i = 1; i <= NorrelinIDLavel; i++)
                    {
                        // کامل کردن اطلاعات مسئول از طریق سمت مسئول
                        _Parent = NorrelinBIL.GetByNorrelinID(ResualtID);
                        if (_Parent.ParentID != null)
                            ResualtID = _Parent.ParentID.Value;
                    }
                    #endregion
                }
                #endregion

                #region 2-رابطه مطلق


                else if (_citation.Type == "مطلق")
                {
                    // آدرس مطلق
                    // مثال
                    // مدیر عامل یعنی سمت با شماره 2

                    _Parent = NorrelinBIL.GetByNorrelinID(System.Convert.ToInt32(_citation.Refer));

                }
                #endregion

                // An unknown position id also gives an empty Norrelin_vw, whose PersonID is null,
                // so it is skipped here.
                if (_Parent.PersonID == currentpersonID || _Parent.PersonID == null)
                { }
                else
                {
                    MissionCitation_tb _MissionCitation = new MissionCitation_tb();
                    Person_tb person = new Person_tb();
                    person = PersonDAL.GetPerson(_Parent.PersonID.Value);

                    _MissionCitation.FirstName = person.FirstName;
                    _MissionCitation.LastName = person.LastName;
                    _MissionCitation.PersonID = _Parent.PersonID.Value;
                    _MissionCitation.NorrelinID = _Parent.NorrelinID;
                    _MissionCitation.PicPath = person.PicPath;
                    _MissionCitation.Priority = _citation.Priority;
                    _MissionCitation.NorrelinTitle = _Parent.Title;
                    // Each person is listed at most once. The first rule in priority order that
                    // reaches them is kept.
                    if (!ListCitation.Where(f=>f.PersonID.Equals(_Parent.PersonID)).Any())
                        ListCitation.Add(_MissionCitation);
                }

            }
            return ListCitation;
        }
    }
}
