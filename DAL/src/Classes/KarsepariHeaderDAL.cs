/*
 * Manages karsepari headers, each method with its own disposed context. Reads fetch the max ID,
 * one header by key, or a per-person list merged from two database function results. Writes insert
 * a header graph, delete by key, and update chosen columns through several EditKarsepariHeader
 * overloads. Each update loads the row by ID, assigns the given values and saves once, so columns
 * it does not name keep their stored values.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace DAL.Classes
{
    public static class KarsepariHeaderDAL
    {
        public static long GetMaxId()
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                long result;
                // Returns 0 for an empty table, since Max on an empty non-nullable sequence
                // throws.
                if (automationEntity.KarsepariHeader_tb.Any())
                    result = automationEntity.KarsepariHeader_tb.Max(m => m.KarsepariHeaderID);
                else
                    result = 0;
                return result;
            }
        }

        public static KarsepariHeader_tb GetKarsepari(long Id)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // Single throws if no header has this ID.
                return automationEntity.KarsepariHeader_tb.Single(s => s.KarsepariHeaderID.Equals(Id));
            }
        }

        public static void EditKarsepariHeader(KarsepariHeader_tb header, KarseparBody_tb body)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // SingleOrDefault returns null for a missing ID, so a failed lookup of either row
                // ends in a NullReferenceException at the assignments below, before any save.
                var resultHeader = automationEntity.KarsepariHeader_tb.SingleOrDefault(s => s.KarsepariHeaderID == header.KarsepariHeaderID);
                var resultBody = automationEntity.KarseparBody_tb.SingleOrDefault(s => s.KarseparBodyID == body.KarseparBodyID);

                resultHeader.DateRegister = header.DateRegister;
                resultHeader.TimeRegister = header.TimeRegister;
                resultHeader.KarpardazID = header.KarpardazID;
                resultHeader.KarseparID = header.KarseparID;
                resultHeader.Title = header.Title;

                resultBody.DateDo = body.DateDo;
                resultBody.DateRegister = body.DateRegister;
                resultBody.Description = body.Description;
                resultBody.PriorityID = body.PriorityID;
                resultBody.TimeRegister = body.TimeRegister;
                // One SaveChanges commits the header and body changes together, so neither is
                // stored without the other.
                automationEntity.SaveChanges();
            }
        }

        public static List<KarsepariHeader_tb> GetAll(int personID)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                List<KarsepariHeader_tb> result = new List<KarsepariHeader_tb>();
                // Rows from GetNoReadKarsepari are copied into new, untracked headers with How set
                // to false and placed first; rows from GetReadKarsepari follow with How set to
                // true. Fields not listed keep their defaults. A person with 2 and 3 such rows
                // gets 5 headers, the first 2 flagged false.
                result.AddRange(automationEntity.GetNoReadKarsepari(personID).Select(h => new KarsepariHeader_tb 
                {
                    How = false,
                    DateRegister = h.DateRegister,
                    EndKarpardaz = h.EndKarpardaz,
                    EndKarsepar = h.EndKarsepar,
                    KarpardazID = h.KarpardazID,
                    KarseparID = h.KarseparID,
                    KarsepariHeaderID = h.KarsepariHeaderID,
                    QualityID = h.QualityID,
                    ResultKarpardaz = h.ResultKarpardaz,
                    ResultKarsepar = h.ResultKarsepar,
                    StatusID = h.StatusID,
                    TimeRegister = h.TimeRegister,
                    Title = h.Title
                }));
                result.AddRange(automationEntity.GetReadKarsepari(personID).Select(h => new KarsepariHeader_tb 
                {
                    How = true,
                    DateRegister = h.DateRegister,
                    EndKarpardaz = h.EndKarpardaz,
                    EndKarsepar = h.EndKarsepar,
                    KarpardazID = h.KarpardazID,
                    KarseparID = h.KarseparID,
                    KarsepariHeaderID = h.KarsepariHeaderID,
                    QualityID = h.QualityID,
                    ResultKarpardaz = h.ResultKarpardaz,
                    ResultKarsepar = h.ResultKarsepar,
                    StatusID = h.StatusID,
                    TimeRegister = h.TimeRegister,
                    Title = h.Title
                }));
                return result;
            }
        }

        public static void AddNewKarsepariHeader(KarsepariHeader_tb newKarsepariHeader)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // Add marks the whole reachable graph as Added, including its bodies, their sms
                // and its contacts.
                automationEntity.KarsepariHeader_tb.Add(newKarsepariHeader);

                // First throws if the header has no body, and the inner First throws if the sms
                // has no contact. Attaching the first contact moves it to Unchanged, so the save
                // links the existing row instead of inserting it again.
                if (newKarsepariHeader.KarseparBody_tb.First().Sms_Sms_tb != null)
                    automationEntity.Sms_Contact_tb.Attach(newKarsepariHeader.KarseparBody_tb.First().Sms_Sms_tb.Sms_Contact_tb.First());
                
                automationEntity.SaveChanges();
            }
        }

        public static void EditKarsepariHeader(long id, int statusID)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // Only StatusID changes; Single throws for an unknown ID.
                var result = automationEntity.KarsepariHeader_tb.Where(w => w.KarsepariHeaderID.Equals(id)).Single();

                result.StatusID = statusID;

                automationEntity.SaveChanges();
            }
        }

        public static void EditKarsepariHeader(long id, string result, bool endKarsepar, int? qualityID, int statusID)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // Sets the karsepar side's result, end flag and quality along with the status; a
                // null qualityID is stored as null.
                var resultHeader = automationEntity.KarsepariHeader_tb.Where(w => w.KarsepariHeaderID.Equals(id)).Single();

                resultHeader.StatusID = statusID;
                resultHeader.EndKarsepar = endKarsepar;
                resultHeader.QualityID = qualityID; 
                resultHeader.ResultKarsepar = result;
                automationEntity.SaveChanges();
            }
        }

        public static void EditKarsepariHeader(long id, string result, bool endKarpardaz, int statusID)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // Same pattern for the karpardaz side: it sets status, end flag and result, and
                // leaves quality untouched.
                var resultHeader = automationEntity.KarsepariHeader_tb.Where(w => w.KarsepariHeaderID.Equals(id)).Single();

                resultHeader.StatusID = statusID;
                resultHeader.EndKarpardaz = endKarpardaz;
                resultHeader.ResultKarpardaz = result;
                automationEntity.SaveChanges();
            }
        }

        public static void EditKarsepariHeader(long id, bool endKarpardaz, bool endKarsepar, byte? qualityID)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // Updates only the two end flags and quality, leaving status and both results
                // unchanged.
                var resultHeader = automationEntity.KarsepariHeader_tb.Where(w => w.KarsepariHeaderID.Equals(id)).Single();

                resultHeader.QualityID = qualityID;

                resultHeader.EndKarpardaz = endKarpardaz;

                resultHeader.EndKarsepar = endKarsepar;
                automationEntity.SaveChanges();
            }
        }

        public static void RemoveKarsepariHeader(long id)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // Attaching a stub that holds only the key lets the row be deleted without loading
                // it. If no row has this ID, SaveChanges throws a DbUpdateConcurrencyException
                // because no row was affected.
                KarsepariHeader_tb attachdeObject = new KarsepariHeader_tb { KarsepariHeaderID = id };
                automationEntity.KarsepariHeader_tb.Attach(attachdeObject);
                automationEntity.KarsepariHeader_tb.Remove(attachdeObject);
                automationEntity.SaveChanges();
            }
        }
    }
}
