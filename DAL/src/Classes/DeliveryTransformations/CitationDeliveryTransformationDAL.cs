/*
 * Adds, edits, deletes and queries citation delivery transformation rows. Each method opens its
 * own context and disposes it before returning, so no entity stays tracked between calls. Edit
 * therefore loads the stored row by key and copies the fields across, Remove attaches the given
 * object before deleting it, and the query methods build their lists while the context is still
 * open.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.DeliveryTransformations
{
    public class CitationDeliveryTransformationDAL
    {
        public static Aut_CitationDeliveryTransformation_tb AddCitationDeliveryTransformation(Aut_CitationDeliveryTransformation_tb deliveryTransformationCitationEntity)
        {
            using (var db = new AutomationEntities())
            {
                // Add returns the instance that was passed in, so the caller gets back its own
                // object once the insert is saved.
                var res = db.Aut_CitationDeliveryTransformation_tb.Add(deliveryTransformationCitationEntity);
                db.SaveChanges();
                return res;
            }
        }


        /// <summary>
        /// FOR  EDIT OPERATIONS : EDIT DELIVER TRANSFORMATION CITATION
        /// </summary>
        public static void EditDeliveryTransformationCitation(Aut_CitationDeliveryTransformation_tb deliveryTransformationCitationEntity)
        {
            using (var db = new AutomationEntities())
            {
                // Single throws if no row, or more than one row, has the given ID. In that case
                // nothing is changed.
                var citation = db.Aut_CitationDeliveryTransformation_tb.
                     Single(s => s.CitationDeliveryTransformationID.Equals(deliveryTransformationCitationEntity.CitationDeliveryTransformationID));

                // Every field listed here is overwritten with the incoming value, including nulls.
                // Any field not listed keeps its stored value.
                citation.DeliveryTransformationsID = deliveryTransformationCitationEntity.DeliveryTransformationsID;
                citation.PersonID = deliveryTransformationCitationEntity.PersonID;
                citation.NorrelinID = deliveryTransformationCitationEntity.NorrelinID;
                citation.ISAgree = deliveryTransformationCitationEntity.ISAgree;
                citation.Description = deliveryTransformationCitationEntity.Description;
                citation.IsRead = deliveryTransformationCitationEntity.IsRead;
                citation.RegisterDate = deliveryTransformationCitationEntity.RegisterDate;
                citation.RegisterTime = deliveryTransformationCitationEntity.RegisterTime;
                citation.ViewDate = deliveryTransformationCitationEntity.ViewDate;
                citation.ViewTime = deliveryTransformationCitationEntity.ViewTime;
                citation.Priority = deliveryTransformationCitationEntity.Priority;
                citation.TypeRefer = deliveryTransformationCitationEntity.TypeRefer;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// FOR DELETE OPERATIONS : DELETE DELIVER TRANSFORMATION CITATION
        /// </summary>
        public static void RemoveDeliveryTransformationCitation(Aut_CitationDeliveryTransformation_tb deliveryTransformationCitationEntity)
        {
            using (var db = new AutomationEntities())
            {
                // The entity comes from outside this context, so Attach must track it before
                // Remove can mark it deleted. The delete works by key, so the key must be set. If
                // no row with that key exists, SaveChanges fails instead of doing nothing.
                db.Aut_CitationDeliveryTransformation_tb.Attach(deliveryTransformationCitationEntity);
                db.Aut_CitationDeliveryTransformation_tb.Remove(deliveryTransformationCitationEntity);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// FOR  GET OPERATIONS : GET ALL DELIVER TRANSFORMATION CITATION
        /// </summary>
        /// <returns>LIST OF DeliverTransFormationCiattion</returns>
        public static List<Aut_CitationDeliveryTransformation_tb> GetAllDeliveryTransformationCitation()
        {
            using (var db = new AutomationEntities())
            {
                // ToList runs the query before the context is disposed. A deferred query would
                // fail on first use.
                return db.Aut_CitationDeliveryTransformation_tb.ToList();
            }
        }

        /// <summary>
        /// The predicate is an expression tree that the provider translates to SQL. It may only use
        /// members that can be translated, or the query fails when it runs.
        /// </summary>
        public static IEnumerable<Aut_CitationDeliveryTransformation_tb> Where(System.Linq.Expressions.Expression<Func<Aut_CitationDeliveryTransformation_tb, bool>> predicate)
        {
            try
            {
                using (var db = new AutomationEntities())
                {
                    // The results are built into a list here because they could not be read once
                    // the using block disposes the context.
                    return db.Aut_CitationDeliveryTransformation_tb.Where(predicate).ToList();
                }
            }
            catch (Exception)
            {
                // Any failure, including a bad predicate or a connection error, reaches the
                // caller.
                throw;
            }
        }
    }
}
