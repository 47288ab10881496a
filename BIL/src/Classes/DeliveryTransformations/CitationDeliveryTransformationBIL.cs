/*
 * Adds, edits and deletes the citation entries of delivery transformations through
 * CitationDeliveryTransformationDAL and reads them back. Every lookup loads all stored citations
 * and filters them in memory by transformation, ID or priority. NextRecord, GetByPriority and
 * ViewedDeliveryTransformation work on a list the caller has already loaded and use its order and
 * priorities as the order of the chain.
 */
using DAL;
using DAL.Classes.DeliveryTransformations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BIL.Classes.DeliveryTransformations
{
    public class CitationDeliveryTransformationBIL
    {
        /// <summary>
        /// IsValid returns true for every entity, so this always reaches the data layer and the
        /// null branch is not reached.
        /// </summary>
        public static Aut_CitationDeliveryTransformation_tb AddDeliveryTransformationCitation(Aut_CitationDeliveryTransformation_tb deliveryTransformationCitationEntity)
        {
            if (IsValid(deliveryTransformationCitationEntity))
            {
                return CitationDeliveryTransformationDAL.AddCitationDeliveryTransformation(deliveryTransformationCitationEntity);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ViewedDeliveryTransformation also saves the read flag through this method.
        /// </summary>
        public static void EditDeliveryTransformationCitation(Aut_CitationDeliveryTransformation_tb deliveryTransformationCitationEntity)
        {
            if (IsValid(deliveryTransformationCitationEntity))
            {
                CitationDeliveryTransformationDAL.EditDeliveryTransformationCitation(deliveryTransformationCitationEntity);
            }
        }


        /// <summary>
        /// Deletion skips the validity check and passes the entity straight on.
        /// </summary>
        public static void DeleteDeliveryTransformationCitation(Aut_CitationDeliveryTransformation_tb deliveryTransformationCitationEntity)
        {
            CitationDeliveryTransformationDAL.RemoveDeliveryTransformationCitation(deliveryTransformationCitationEntity);
        }



        /// <summary>
        /// Accepts any input, including null.
        /// </summary>
        private static bool IsValid(Aut_CitationDeliveryTransformation_tb deliveryTransformationCitationEntity)
        {
            return true;
        }

        /// <summary>
        /// All citations are loaded and then filtered here, and the result keeps the order the data
        /// layer returned.
        /// </summary>
        public static List<Aut_CitationDeliveryTransformation_tb> GetCitationEachDeliveryTransformation(int? deliveryTransformations)
        {
            List<Aut_CitationDeliveryTransformation_tb> getAll;
            getAll = CitationDeliveryTransformationDAL.GetAllDeliveryTransformationCitation();
            return getAll.Where(i => i.DeliveryTransformationsID.Equals(deliveryTransformations)).ToList();

        }

        /// <summary>
        /// Returns a fresh copy from storage of the entry after item in the list, e.g. item at
        /// index 2 of 4 gives the entry at index 3. If item is last, an empty new entity comes
        /// back, not null; if item is not in the list, IndexOf gives -1 and the first entry is
        /// returned.
        /// </summary>
        public static Aut_CitationDeliveryTransformation_tb NextRecord(List<Aut_CitationDeliveryTransformation_tb> listEachDeliveryTransformation, Aut_CitationDeliveryTransformation_tb item)
        {
            Aut_CitationDeliveryTransformation_tb newItem = new Aut_CitationDeliveryTransformation_tb();
            int nextPriority = listEachDeliveryTransformation.IndexOf(item) + 1;
            if (nextPriority < listEachDeliveryTransformation.Count)
            {
                item = listEachDeliveryTransformation[nextPriority];
                newItem = GetByID(item.CitationDeliveryTransformationID);
            }
            return newItem;

        }

        /// <summary>
        /// Single throws when no citation, or more than one, has this ID.
        /// </summary>
        public static Aut_CitationDeliveryTransformation_tb GetByID(int citationDeliveryTransformationID)
        {
            return CitationDeliveryTransformationDAL.GetAllDeliveryTransformationCitation().Single(z => z.CitationDeliveryTransformationID.Equals(citationDeliveryTransformationID));
        }

        /// <summary>
        /// The stored entry is chosen by the current citation's priority within the given list, not
        /// by its ID, then marked read and saved through the edit path.
        /// </summary>
        public static void ViewedDeliveryTransformation(List<Aut_CitationDeliveryTransformation_tb> allDeliveryTransformationCitationList, Aut_CitationDeliveryTransformation_tb currentCitation)
        {
            Aut_CitationDeliveryTransformation_tb NewItem = new Aut_CitationDeliveryTransformation_tb();
            NewItem = GetByPriority(allDeliveryTransformationCitationList, currentCitation.Priority);
            NewItem.IsRead = true;
            EditDeliveryTransformationCitation(NewItem);
        }

        /// <summary>
        /// Single demands exactly one entry with this priority; none or duplicates throw.
        /// </summary>
        public static Aut_CitationDeliveryTransformation_tb GetByPriority(List<Aut_CitationDeliveryTransformation_tb> listEachDeliveryTransformation, int PriorityID)
        {
            Aut_CitationDeliveryTransformation_tb NewItem = new Aut_CitationDeliveryTransformation_tb();
            NewItem = listEachDeliveryTransformation.Single(z => z.Priority.Equals(PriorityID));
            return NewItem;

        }

        /// <summary>
        /// True when no later entry in the chain (higher priority) has an answer in ISAgree yet,
        /// e.g. for priority 2, any answer at priority 3 gives false, while answers at 1 or 2 are
        /// ignored.
        /// </summary>
        public static bool ISAllowForRegisterChangePreviuse(int deliveryTransformation, int priority)
        {
            List<Aut_CitationDeliveryTransformation_tb> allTransformationDeliveryTransformation = new List<Aut_CitationDeliveryTransformation_tb>();
            List<Aut_CitationDeliveryTransformation_tb> listAllPreviuse = new List<Aut_CitationDeliveryTransformation_tb>();
            allTransformationDeliveryTransformation = GetCitationEachDeliveryTransformation(deliveryTransformation);
            foreach (Aut_CitationDeliveryTransformation_tb item in allTransformationDeliveryTransformation)
            {
                if (item.Priority > priority && item.ISAgree != null)
                {
                    listAllPreviuse.Add(item);
                }
            }
            if (listAllPreviuse.Count() == 0)
                return true;
            else
                return false;

        }

    }
}
