/*
 * Validates and stores a traffic correction with its citations, and forwards edits to
 * CorrectTrafficDAL. Add checks the start and end date and time, gives the record a new CTID when
 * the caller passes -1, copies that CTID to every citation and to each citation's response record,
 * then hands everything to the data layer in one call.
 */
using System;
using System.Collections.Generic;
using DAL;

namespace BIL.Classes.CorrectTraffic
{
    public static class CorrectTrafficBIL
    {
        public static DAL.Aut_CorrectTraffic_tb Add(DAL.Aut_CorrectTraffic_tb correctTraffic, List<DAL.Aut_CorrectTraffic_Citation_tb> citations)
        {
            IsValid(correctTraffic);
            // -1 marks a new record, so the ID becomes the largest stored ID plus one, e.g. a
            // stored maximum of 41 gives 42; any other value is kept as passed.
            correctTraffic.CTID = correctTraffic.CTID == -1 ? DAL.Classes.CorrectTraffic.CorrectTrafficDAL.GetMaxID() + 1 : correctTraffic.CTID;
            foreach (DAL.Aut_CorrectTraffic_Citation_tb correct in citations)
            {
                correct.CTID = correctTraffic.CTID;
                if (correct.Aut_CorrectTraffic_ResponseTraffic_tb != null)
                {
                    correct.Aut_CorrectTraffic_ResponseTraffic_tb.CTID = correctTraffic.CTID;
                    // The response record takes the person and priority of the citation it belongs
                    // to, so both rows carry the same values.
                    correct.Aut_CorrectTraffic_ResponseTraffic_tb.PersonID = correct.PersonID;
                    correct.Aut_CorrectTraffic_ResponseTraffic_tb.Priority = correct.Priority;
                }

            }
            DAL.Classes.CorrectTraffic.CorrectTrafficDAL.Add(correctTraffic, citations);
            return correctTraffic;
        }

        /// <summary>
        /// Neither Edit overload runs IsValid; one passes only the citations, the other also the
        /// parent record.
        /// </summary>
        public static void Edit(List<DAL.Aut_CorrectTraffic_Citation_tb> citations)
        {
            DAL.Classes.CorrectTraffic.CorrectTrafficDAL.Edit(citations);
        }


        public static void Edit(List<DAL.Aut_CorrectTraffic_Citation_tb> citations, DAL.Aut_CorrectTraffic_tb correctTraffic)
        {
            DAL.Classes.CorrectTraffic.CorrectTrafficDAL.Edit(citations,correctTraffic);
        }

        private static void IsValid(DAL.Aut_CorrectTraffic_tb item)
        {
            // Dates and times are compared as text, so this ordering holds only when they are
            // written in one fixed-width format.
            if (String.Compare(item.DateStart,item.DateEnd)>0)
            {
                throw new ArgumentNullException("زمان", "تاریخ شروع نباید از تاریخ پایان کوچکتر باشد.");
            }
            // On the same date the end time must be strictly later; equal start and end times are
            // rejected as well.
            if (String.Compare(item.DateStart,item.DateEnd).Equals(0) &&(String.Compare(item.TimeStart,item.TimeEnd).Equals(0) || String.Compare(item.TimeStart,item.TimeEnd).Equals(1)))
            {
                throw new ArgumentNullException("زمان", "تاریخ و زمان را به درستی وارد کنید.");
            }
        }
    }
}
