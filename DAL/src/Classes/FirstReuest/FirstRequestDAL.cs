/*
 * Creates, edits, removes and queries Aut_FirstRequest_tb rows, each method with its own
 * AutomationEntities context. EditFirstRequest loads the stored row by key and copies fields onto
 * it, while RemoveFirstRequest attaches the caller's entity and deletes it. The two message
 * queries work in memory on whole tables: GetAllMessageSender filters requests by sender and read
 * flag, and GetAllMessageReciver filters citations by recipient and read flag, joins them to
 * requests, and returns one fresh entity copy per distinct request.
 */
namespace DAL.Classes.FirstReuest
{
    using System;
    using System.Collections.Generic;
    using System.Linq;



    public class FirstRequestDAL
    {
        public static Aut_FirstRequest_tb AddFirstRequest(Aut_FirstRequest_tb firstRequestEntity)
        {
            using (var db = new AutomationEntities())
            {
                // DbSet.Add returns the instance it was given, so the caller gets its own object
                // back, with any store-generated key filled in by SaveChanges.
                var firstEntity = db.Aut_FirstRequest_tb.Add(firstRequestEntity);
                db.SaveChanges();
                return firstEntity;
            }
        }

        public static void EditFirstRequest(Aut_FirstRequest_tb firstRequestEntity)
        {
            using (var db = new AutomationEntities())
            {
                // Single throws when no row has this FirstRequestID, so no partial edit happens
                // for a missing request.
                var entityToEdit = db.Aut_FirstRequest_tb.Single(s => s.FirstRequestID.Equals(firstRequestEntity.FirstRequestID));
                // NorrelinID and IsSendSMS are not copied, so an edit leaves those stored values as
                // they were.
                entityToEdit.Title = firstRequestEntity.Title;
                entityToEdit.PersonID = firstRequestEntity.PersonID;
                entityToEdit.RequestDate = firstRequestEntity.RequestDate;
                entityToEdit.RequestTime = firstRequestEntity.RequestTime;
                entityToEdit.Date1 = firstRequestEntity.Date1;
                entityToEdit.Date2 = firstRequestEntity.Date2;
                entityToEdit.Time1 = firstRequestEntity.Time1;
                entityToEdit.Time2 = firstRequestEntity.Time2;
                entityToEdit.Cbo1 = firstRequestEntity.Cbo1;
                entityToEdit.Cbo2 = firstRequestEntity.Cbo2;
                entityToEdit.Cbo3 = firstRequestEntity.Cbo3;
                entityToEdit.txt1 = firstRequestEntity.txt1;
                entityToEdit.txt2 = firstRequestEntity.txt2;
                entityToEdit.txt3 = firstRequestEntity.txt3;
                entityToEdit.txtM1 = firstRequestEntity.txtM1;
                entityToEdit.txtM2 = firstRequestEntity.txtM2;
                entityToEdit.txtM3 = firstRequestEntity.txtM3;
                entityToEdit.IsRead = firstRequestEntity.IsRead;
                entityToEdit.FirstRequestStatusID = firstRequestEntity.FirstRequestStatusID;



                db.SaveChanges();
            }

        }

        public static void RemoveFirstRequest(Aut_FirstRequest_tb firstRequestEntity)
        {
            using (var db = new AutomationEntities())
            {
                // Attach lets a detached entity, such as one from GetAllFirstRequest, be deleted
                // without fetching it first; if its FirstRequestID matches no stored row,
                // SaveChanges affects zero rows and Entity Framework throws a concurrency
                // exception.
                db.Aut_FirstRequest_tb.Attach(firstRequestEntity);
                db.Aut_FirstRequest_tb.Remove(firstRequestEntity);
                db.SaveChanges();
            }
        }

        public static List<Aut_FirstRequest_tb> GetAllFirstRequest()
        {
            var requests = new List<Aut_FirstRequest_tb>();
            using (var db = new AutomationEntities())
            {
                requests = db.Aut_FirstRequest_tb.ToList();
            }
            return requests;
        }
        public static List<Aut_FirstRequest_tb> GetAllMessageSender(int personID, bool IsRead)
        {
            using (var db = new AutomationEntities())
            {
                // Filtering runs in memory over every request loaded by GetAllFirstRequest,
                // matching PersonID as the sender and IsRead exactly.
                var first = GetAllFirstRequest().Where(z => z.PersonID.Equals(personID) && z.IsRead.Equals(IsRead));

                // Both branches return a new list, empty when nothing matches, never null.
                return first.Any() ? first.ToList() : new List<Aut_FirstRequest_tb>();
            }
        }
        public static List<Aut_FirstRequest_tb> GetAllMessageReciver(int personID,bool IsRead)
        {
            using (var db = new AutomationEntities())
            {
                var result=new List<Aut_FirstRequest_tb>();
                // A citation whose ISRead is null counts as unread: with IsRead false it is
                // included, with IsRead true it is not.
                var citations = FirstRequestCitationDAL.GetAllFirstRequestCitation().Where(z => z.PersonID.Equals(personID) && (z.ISRead ?? false).Equals(IsRead));
                // The join yields one pair per matching citation; grouping on every request column
                // collapses the pairs for one request, so if a person holds two citations of
                // request 5, request 5 still appears once.
                var firstRequestView = (from f in citations
                                        join m in GetAllFirstRequest() on f.FirstRequestID equals m.FirstRequestID
                                        group new { f, m }
                                        by new { m.FirstRequestID, m.PersonID, m.NorrelinID, m.Title, m.RequestDate, m.RequestTime, m.FirstRequestStatusID, m.IsRead, m.Cbo1, m.Cbo2, m.Cbo3, m.txt1, m.txt2, m.txt3, m.txtM1, m.txtM2, m.txtM3, m.Date1, m.Date2, m.Time1, m.Time2, m.IsSendSMS }
                                        into groups
                                        select new 
                                        {
                                            // NorrelinID and IsSendSMS are carried through here,
                                            // unlike in EditFirstRequest.
                                            groups.Key.FirstRequestID,
                                            groups.Key.PersonID,
                                            groups.Key.NorrelinID,
                                            groups.Key.Title,
                                            groups.Key.RequestDate,
                                            groups.Key.RequestTime,
                                            groups.Key.FirstRequestStatusID,
                                            groups.Key.IsRead,
                                            groups.Key.Cbo1,
                                            groups.Key.Cbo2,
                                            groups.Key.Cbo3,
                                            groups.Key.txt1,
                                            groups.Key.txt2,
                                            groups.Key.txt3,
                                            groups.Key.txtM1,
                                            groups.Key.txtM2,
                                            groups.Key.txtM3,
                                            groups.Key.Date1,
                                            groups.Key.Date2,
                                            groups.Key.Time1,
                                            groups.Key.Time2,
                                            groups.Key.IsSendSMS
                                           
                                        });
                // Each group is copied into a new Aut_FirstRequest_tb that no context tracks, so
                // changes to these copies are stored only by passing them to EditFirstRequest.
                if(firstRequestView.Any())
                {
                    foreach (var f in firstRequestView)
                    {
                        Aut_FirstRequest_tb view=new Aut_FirstRequest_tb();
                        view.FirstRequestID = f.FirstRequestID;
                        view.PersonID = f.PersonID;
                        view.NorrelinID = f.NorrelinID;
                        view.Title = f.Title;
                        view.RequestDate = f.RequestDate;
                        view.RequestTime = f.RequestTime;
                        view.FirstRequestStatusID = f.FirstRequestStatusID;
                        view.IsRead = f.IsRead;
                        view.Cbo1 = f.Cbo1;
                        view.Cbo2 = f.Cbo2;
                        view.Cbo3 = f.Cbo3;
                        view.txt1 = f.txt1;
                        view.txt2 = f.txt2;
                        view.txt3 = f.txt3;
                        view.txtM1 = f.txtM1;
                        view.txtM2 = f.txtM2;
                        view.txtM3 = f.txtM3;
                        view.Date1 = f.Date1;
                        view.Date2 = f.Date2;
                        view.Time1 = f.Time1;
                        view.Time2 = f.Time2;
                        view.IsSendSMS = f.IsSendSMS;
                        result.Add(view);

                    }
                    return result;
                }
                
                // Reached only when no citation joined to a request, giving an empty list rather
                // than null.
                return new List<Aut_FirstRequest_tb>();
            }
        }
    }
}
