/*
 * Adds, edits and deletes delivery transformations through DeliveryTransformationsDAL, passing
 * along their citation chains and the main assets involved, and works out a transformation's
 * status from its citations. DetermineStatusDeliveryTransformations reads the citations stored for
 * the transformation and sets one of three status IDs supplied by the caller, along with a
 * matching read flag. It only changes the passed entity; saving it is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Classes.DeliveryTransformations;
using DAL;


namespace BIL.Classes.DeliveryTransformations
{
    public class DeliveryTransformationsBIL
    {
        /// <summary>
        /// IsValid returns true for every entity, so the add always reaches the data layer and null
        /// is not returned here.
        /// </summary>
        public static Aut_DeliveryTransformations_tb AddDeliveryTransformations(Aut_DeliveryTransformations_tb deliveryTransformationsEntity, List<Aut_CitationDeliveryTransformation_tb> listCition, IEnumerable<Asset_MainAsset_tb> allFinancial)
        {
            if (IsValid(deliveryTransformationsEntity))
            {
                return DeliveryTransformationsDAL.AddDeliveryTransformations(deliveryTransformationsEntity, listCition, allFinancial);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The asset list goes to the data layer together with the edited transformation.
        /// </summary>
        public static void EditDeliveryTransformations(Aut_DeliveryTransformations_tb deliveryTransformationsEntity, IEnumerable<Asset_MainAsset_tb> financialEachDeliveryList)
        {
            if (IsValid(deliveryTransformationsEntity))
            {
                DeliveryTransformationsDAL.EditDeliveryTransformations(deliveryTransformationsEntity, financialEachDeliveryList);
            }
        }
        /// <summary>
        /// Deletes the transformation along with the given citation list, without the validity
        /// check.
        /// </summary>
        public static void DeleteDeliveryTransformations(Aut_DeliveryTransformations_tb deliveryTransformationsEntity, List<Aut_CitationDeliveryTransformation_tb> listCition)
        {
            DeliveryTransformationsDAL.RemoveDeliveryTransformationsn(deliveryTransformationsEntity, listCition);
        }


        private static bool IsValid(Aut_DeliveryTransformations_tb deliveryTransformationsEntity)
        {
            return true;
        }

        /// <summary>
        /// Order of decision: any citation with ISAgree false gives RejectID; otherwise the
        /// highest-priority citation having agreed gives AcceptID; any other case gives ReViewID.
        /// E.g. priorities 1 to 3 answered true, true, null give ReViewID with IsRead true, while
        /// true, true, true give AcceptID with IsRead false.
        /// </summary>
        public static Aut_DeliveryTransformations_tb DetermineStatusDeliveryTransformations(Aut_DeliveryTransformations_tb deliveryTransformationsEntity, int AcceptID, int ReViewID, int RejectID)
        {
            List<Aut_CitationDeliveryTransformation_tb> listCitationDeliveryTransformation = new List<Aut_CitationDeliveryTransformation_tb>();
            Aut_CitationDeliveryTransformation_tb lastCition = new Aut_CitationDeliveryTransformation_tb();
            listCitationDeliveryTransformation = CitationDeliveryTransformationBIL.GetCitationEachDeliveryTransformation(deliveryTransformationsEntity.DeliveryTransformationsID);
            // A citation with no answer has a null ISAgree, and null does not equal false, so it
            // does not count as a rejection.
            var wasRejected = listCitationDeliveryTransformation.Where(z => z.ISAgree.Equals(false));
            // Max throws when the transformation has no stored citations, so at least one must
            // exist.
            int lastNumberCition = listCitationDeliveryTransformation.Max(z => z.Priority);
            foreach (Aut_CitationDeliveryTransformation_tb newItem in listCitationDeliveryTransformation)
            {
                // If several citations share the top priority, the first one in the list is taken.
                if (newItem.Priority == lastNumberCition) { lastCition = newItem; break; }
            }
            if (wasRejected.Any())
            {
                deliveryTransformationsEntity.DeliveryTransformationsStatusID = RejectID;
                deliveryTransformationsEntity.IsRead = false;
                return deliveryTransformationsEntity;
            }
            else
            {
                // A last citation with a null ISAgree falls through to ReViewID, the same as one
                // that is not true.
                if (lastCition.ISAgree != null)
                    if (lastCition.ISAgree.Value)
                    {
                        deliveryTransformationsEntity.DeliveryTransformationsStatusID = AcceptID;
                        deliveryTransformationsEntity.IsRead = false;
                        return deliveryTransformationsEntity;
                    }
                deliveryTransformationsEntity.DeliveryTransformationsStatusID = ReViewID;
                deliveryTransformationsEntity.IsRead = true;
                return deliveryTransformationsEntity;

            }
        }
       
        /// <summary>
        /// All citations are loaded and then filtered in memory by transformation ID.
        /// </summary>
        public static List<Aut_CitationDeliveryTransformation_tb> GetCitationEachDeliveryTransformation(int? deliveryTransformation)
        {
            List<Aut_CitationDeliveryTransformation_tb> findCition = new List<Aut_CitationDeliveryTransformation_tb>();
            findCition = CitationDeliveryTransformationDAL.GetAllDeliveryTransformationCitation().Where(i => i.DeliveryTransformationsID.Equals(deliveryTransformation)).ToList();
            return findCition;
        }

        /// <summary>
        /// Loads every transformation and picks the one with this ID; Single throws when none or
        /// more than one matches.
        /// </summary>
        public static Aut_DeliveryTransformations_tb GetByID(int? deliveryTransformations)
        {
            List<Aut_DeliveryTransformations_tb> getAll = new List<Aut_DeliveryTransformations_tb>();
            Aut_DeliveryTransformations_tb entity = new Aut_DeliveryTransformations_tb();
            getAll = DeliveryTransformationsDAL.GetAllDeliveryTransformations();
            entity = getAll.Single(i => i.DeliveryTransformationsID.Equals(deliveryTransformations));
            return entity;
        }
         
    }
}
