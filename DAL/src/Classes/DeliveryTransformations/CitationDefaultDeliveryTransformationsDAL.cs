/*
 * Reads and replaces the whole set of default delivery transformation rows. Add numbers the
 * incoming rows by Type, stages them as inserts, then marks every row that
 * GetCitationDefaultDelivery returns as deleted, so one SaveChanges call swaps the old set for the
 * new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.DeliveryTransformations
{
    public class CitationDefaultDeliveryTransformationsDAL
    {
        /// <summary>
        /// FOR  GET OPERATIONS : GET ALL DEFAULT DELIVERY TRANSFORMATIONS
        /// </summary>
        /// <returns>LIST OF DEFAULT DELIVERY TRANSFORMATIONS</returns>
        public static List<Aut_DefaultDeliveryTransformations_tb> GetCitationDefaultDelivery()
        {
            using (var db = new AutomationEntities())
            {
                return db.Aut_DefaultDeliveryTransformations_tb.ToList();
            }
        }

        public static void Add(List<Aut_DefaultDeliveryTransformations_tb> deliveryList)
        {
            using (var db = new AutomationEntities())
            {
                // OrderBy is stable, so rows sharing a Type keep their input order. Reassigning
                // the parameter only changes the local list, but the numbering below still changes
                // the caller's entity objects.
                deliveryList = deliveryList.OrderBy(x => x.Type).ToList();

                // Both counters rise together, so each row's Priority equals its ID. For example,
                // Types C, A, B come out as A=1, B=2, C=3.
                int priority = 1;
                int dtId = 1;
                foreach (var defaultEntity in deliveryList)
                {
                    defaultEntity.Priority = priority;
                    defaultEntity.DeliveryTransformationsID = dtId;
                    dtId++;
                    priority++;
                }
                db.Aut_DefaultDeliveryTransformations_tb.AddRange(deliveryList);

                // The old rows are read in a separate context before anything is saved, so the new
                // rows are not among those marked for deletion here.
                var oldItems = GetCitationDefaultDelivery();
                foreach (var oldItem in oldItems)
                {
                    db.Entry(oldItem).State = System.Data.Entity.EntityState.Deleted;
                }

                db.SaveChanges();
            }
        }
    }
}
