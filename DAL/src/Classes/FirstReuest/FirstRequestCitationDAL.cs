/*
 * Updates and lists Aut_CitationFirstRequest_tb rows, each call using its own AutomationEntities
 * context. EditFirstRequestCitation loads the stored row by its key, copies the caller's values
 * over it and saves, so the argument never has to be attached. GetAllFirstRequestCitation loads
 * the whole table, which FirstRequestDAL.GetAllMessageReciver then filters in memory.
 */
namespace DAL.Classes.FirstReuest
{
    using System;
    using System.Collections.Generic;
    using System.Linq;



    public class FirstRequestCitationDAL
    {
        public static void EditFirstRequestCitation(Aut_CitationFirstRequest_tb firstRequestCitationEntity)
        {
            using (var db = new AutomationEntities())
            {
                // Single throws when no row has this CitationFirstRequestID, so editing a missing
                // citation fails before any field is written.
                var entityToEdit = db.Aut_CitationFirstRequest_tb.Single(s =>
                                                                   s.CitationFirstRequestID.Equals(
                                                                       firstRequestCitationEntity.
                                                                           CitationFirstRequestID));
                // Every field below is overwritten with whatever the argument holds, nulls
                // included, so callers must pass a fully populated entity; only the key is left as
                // it was.
                entityToEdit.FirstRequestID = firstRequestCitationEntity.FirstRequestID;
                entityToEdit.PersonID = firstRequestCitationEntity.PersonID;
                entityToEdit.ISAgreement = firstRequestCitationEntity.ISAgreement;
                entityToEdit.ISRead = firstRequestCitationEntity.ISRead;
                entityToEdit.RegisterDate = firstRequestCitationEntity.RegisterDate;
                entityToEdit.RegisterTime = firstRequestCitationEntity.RegisterTime;
                entityToEdit.ViewDate = firstRequestCitationEntity.ViewDate;
                entityToEdit.ViewTime = firstRequestCitationEntity.ViewTime;
                entityToEdit.Priority = firstRequestCitationEntity.Priority;
                entityToEdit.Date1 = firstRequestCitationEntity.Date1;
                entityToEdit.Date2 = firstRequestCitationEntity.Date2;
                entityToEdit.Time1 = firstRequestCitationEntity.Time1;
                entityToEdit.Time2 = firstRequestCitationEntity.Time2;
                entityToEdit.Cbo1 = firstRequestCitationEntity.Cbo1;
                entityToEdit.Cbo2 = firstRequestCitationEntity.Cbo2;
                entityToEdit.Cbo3 = firstRequestCitationEntity.Cbo3;
                entityToEdit.txt1 = firstRequestCitationEntity.txt1;
                entityToEdit.txt2 = firstRequestCitationEntity.txt2;
                entityToEdit.txt3 = firstRequestCitationEntity.txt3;
                entityToEdit.txtM1 = firstRequestCitationEntity.txtM1;
                entityToEdit.txtM2 = firstRequestCitationEntity.txtM2;
                entityToEdit.txtM3 = firstRequestCitationEntity.txtM3;
                entityToEdit.IsSendSMS = firstRequestCitationEntity.IsSendSMS;

                db.SaveChanges();


            }

        }

        public static List<Aut_CitationFirstRequest_tb> GetAllFirstRequestCitation()
        {
            var citations = new List<Aut_CitationFirstRequest_tb>();
            using (var db = new AutomationEntities())
            {
                // The whole table is materialised before the context closes; any filtering by
                // person or read flag is left to the caller.
                citations = db.Aut_CitationFirstRequest_tb.ToList();
            }
            return citations;
        }
    }
}
