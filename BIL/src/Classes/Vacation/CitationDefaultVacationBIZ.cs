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
    /// <summary>
    /// Builds the default approval chain for a leave request from the configured entries and the
    /// organisation chart.
    /// </summary>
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
            var parent = new Norrelin_vw();
            var norrelin = new Norrelin_vw();
            int sematsenderID = 0;
            foreach (
                var item in lstCitationDefaultVacationBIZ.OrderBy(z => z.Priority))
            {
                #region ثبت لیست کارتابل استعلام مرخصی

                //نسبی
                if (item.Type == "نسبی")
                {
                    // Only the second character of Refer is read as the level count. For example,
                    // "-3" climbs three levels.
                    var count = Convert.ToInt32(item.Refer.Substring(1, 1));
                    norrelin = NorrelinBIL.GetNorrelinByPersonIDNorrelinID(currentpersonID, currentNorrelinID);
                    // When the person's post has no parent, the climb starts from id 0, which
                    // matches no post.
                    sematsenderID = norrelin.ParentID ?? 0;
                    for (int loop = 1; loop <= count; loop++)
                    {
                        parent = NorrelinBIL.GetByNorrelinID(sematsenderID);
                        if (parent.ParentID != null)
                        {
                            sematsenderID = (int) parent.ParentID;
                        }
                    }
                }
                    //مطلق
                else if (item.Type == "مطلق")
                {
                    parent = NorrelinBIL.GetByNorrelinID(Convert.ToInt32(item.Refer));
                }

                // The requester never approves their own leave. An unrecognised Type reuses the
                // previous entry's post.
                if (parent.PersonID != null && parent.PersonID != currentpersonID)
                {
                    var lstCitationTakeGoodDAL = new VacationCitation_tb();
                    var lstDataRecord = PersonDAL.GetPerson((int) parent.PersonID);
                    lstCitationTakeGoodDAL.FirstName = lstDataRecord.FirstName;
                    lstCitationTakeGoodDAL.LastName = lstDataRecord.LastName;
                    lstCitationTakeGoodDAL.PersonID = (int) parent.PersonID;
                    lstCitationTakeGoodDAL.NorrelinID = parent.NorrelinID;
                    lstCitationTakeGoodDAL.PicPath = lstDataRecord.PicPath;
                    // Unlike the handover chain, the configured priority is kept, so gaps and ties
                    // from the configuration carry through.
                    lstCitationTakeGoodDAL.Priority = item.Priority;
                    lstCitationTakeGoodDAL.NorrelinTitle = parent.Title;
                    // A person reached by several entries appears once, at their first and lowest
                    // priority.
                    if (!lstVacationCitationBIZ.Where(f=>f.PersonID.Equals(parent.PersonID)).Any())
                        lstVacationCitationBIZ.Add(lstCitationTakeGoodDAL);
                }

                #endregion
            }
            return lstVacationCitationBIZ;
        }

        #endregion
    }
}
