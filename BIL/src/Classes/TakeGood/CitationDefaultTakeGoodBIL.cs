#region

using System;
using System.Collections.Generic;
using System.Linq;
using BIL.Classes.Person;
using DAL.Classes.Person;
using DAL.Classes.TakeGoods;
using DAL;

#endregion

namespace BIL.Classes.TakeGood
{
    /// <summary>
    /// Builds the approval chain for a goods handover from the configured default entries and the
    /// organisation chart.
    /// </summary>
    public static class CitationDefaultTakeGoodBIL
    {
        #region Methods

        /// <summary>
        /// درج لیست استعلام اولیه ارجاع
        /// </summary>
        /// <param name="senderID">شماره شخص فرستنده</param>
        /// <param name="senderNorrelinID">شماره سمت شخص فرستنده</param>
        /// <param name="recivingID">شماره شخص گیرنده</param>
        /// <returns></returns>
        public static List<Aut_CitationTakeGood_tb> GetSortList(int senderID, int senderNorrelinID, int recivingID)
        {
            var lstCitationDefaultTakeGoodBIL = new List<Aut_DefaultTakeGood_tb>();
            lstCitationDefaultTakeGoodBIL = CitationDefaultTakeGoodDAL.GetCitationDefaultTakeGood();
            var lstCitationTakeGoodBIL = new List<Aut_CitationTakeGood_tb>();
            Norrelin_vw norrelinBIZ = new Norrelin_vw(), startNorrelinBIZ = new Norrelin_vw();
            int selectedPersonID = 0;
            int selectedNorrelinID = 0;
            int priority = 1;
            var parentNorrelinID = 0;
            // Three passes in a fixed order: sender entries (-1), then receiver entries (0), then
            // other officials (1). Priorities grow across the passes, so this order sets the
            // approval order.
            for (int typeRefer = -1; typeRefer <= 1; typeRefer++)
            {
                #region تعیین صدور و مرجع

                //نوع صادر کننده یا رجع کننده
                IEnumerable<Aut_DefaultTakeGood_tb> typeDefaults;
                switch (typeRefer)
                {
                    case -1:
                        //نوع:فرستنده
                        selectedPersonID = senderID;
                        // The sender pass starts from the sender's post; the receiver pass starts
                        // from the receiver's post in the chart.
                        selectedNorrelinID = senderNorrelinID;
                        typeDefaults =
                            lstCitationDefaultTakeGoodBIL.OrderBy(z => z.Priority)
                                                         .Where(f => f.Type.Equals(-1))
                                                         .ToList();
                        // Resets the walk start for the sender and receiver passes. The "other
                        // officials" pass keeps whatever post the previous pass left behind.
                        parentNorrelinID = 0;
                        break;
                    case 0:
                        selectedPersonID = recivingID;
                        selectedNorrelinID = NorrelinBIL.GetListByPersonID(recivingID).Select(n => n.NorrelinID).FirstOrDefault();
                        //نوع:گیرنده
                        typeDefaults =
                            lstCitationDefaultTakeGoodBIL.OrderBy(z => z.Priority)
                                                         .Where(f => f.Type.Equals(0))
                                                         .ToList();
                        parentNorrelinID = 0;
                        break;
                    default:
                        //نوع:سایر مقام ها
                        typeDefaults =
                            lstCitationDefaultTakeGoodBIL.OrderBy(z => z.Priority)
                                                         .Where(f => f.Type.Equals(1))
                                                         .ToList();
                        break;
                }

                #endregion

                #region ثبت لیست کارتابل ارجاع

                // Entries are already sorted by Priority within each pass. The configured priority
                // values are not copied; a running counter is used instead.
                foreach (var record in typeDefaults)
                {
                    //نسبی
                    if (record.Title == "نسبی")
                    {
                        // The level count is read from the second character of Refer alone. For
                        // example, a Refer of "-2" climbs two levels, and only counts 0 to 9 can
                        // be expressed.
                        var count = Convert.ToInt32(record.Refer.Substring(1, 1));
                        startNorrelinBIZ = NorrelinBIL.GetNorrelinByPersonIDNorrelinID(selectedPersonID, selectedNorrelinID);
                        // When the starting post has no parent, the climb starts from id 0,
                        // which matches no post.
                        parentNorrelinID = startNorrelinBIZ.ParentID ?? 0;
                        for (int loop = 1; loop <= count; loop++)
                        {
                            norrelinBIZ = NorrelinBIL.GetByNorrelinID(parentNorrelinID);
                            // At the top of the chart the id stops changing. Any remaining loops
                            // then re-read the same post instead of failing.
                            if (norrelinBIZ.ParentID != null)
                            {
                                parentNorrelinID = (int)norrelinBIZ.ParentID;
                            }
                        }
                    }
                        //مطلق
                    else if (record.Title == "مطلق")
                    {
                        norrelinBIZ = NorrelinBIL.GetByNorrelinID(Convert.ToInt32(record.Refer));
                    }

                    // If a Title is neither "نسبی" nor "مطلق", norrelinBIZ still holds the post from
                    // the previous entry, and that post may be added again.
                    if (norrelinBIZ.PersonID != null)
                    {
                        var newCitation = new Aut_CitationTakeGood_tb();
                        var person = PersonDAL.GetPerson((int)norrelinBIZ.PersonID);
                        newCitation.PersonID = (int)norrelinBIZ.PersonID;
                        newCitation.NorrelinID = norrelinBIZ.NorrelinID;
                        newCitation.TypeRefer = record.Type;
                        // The first sender entry takes the current counter value, priority 1. Every
                        // later entry takes counter + 1, which keeps priorities unique.
                        if (typeRefer == -1 && lstCitationTakeGoodBIL.Count == 0) newCitation.Priority = priority;
                        else newCitation.Priority = priority + 1;
                        lstCitationTakeGoodBIL.Add(newCitation);
                        priority = newCitation.Priority;
                    }
                }

                #endregion

                // After the sender entries, the receiver is inserted as one step with no NorrelinID
                // and no TypeRefer. It takes the next priority, e.g. 2 after a single sender
                // entry.
                if (typeRefer == -1)
                {
                    var receiverCitation = new Aut_CitationTakeGood_tb();
                    var receiver = PersonDAL.GetPerson(recivingID);
                    receiverCitation.PersonID = recivingID;
                    receiverCitation.Priority = priority + 1;
                    lstCitationTakeGoodBIL.Add(receiverCitation);
                    priority = receiverCitation.Priority;
                }
            }
            return lstCitationTakeGoodBIL;
        }

        #endregion
    }
}
