/*
 * Builds the ordered chain of people a delivery transformation passes through, from the stored
 * default rules. Rules are sorted by Priority and applied in three passes: type -1 rules starting
 * from the sender, then the receiver itself, then type 0 and type 1 rules starting from the
 * receiver. Each rule resolves to a Norrelin position through NorrelinBIL, and a position that
 * holds a person becomes one citation entry carrying that person's name and picture from
 * PersonDAL.
 */
using DAL.Classes.DeliveryTransformations;
using DAL.Classes.Person;
using BIL.Classes.Person;
using DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BIL.Classes.DeliveryTransformations
{
   public static class CitationDefaulDeliveryTransformationsBIL
    {
        /// <summary>
        /// The receiver is always added, so the result has at least one entry whenever the lookups
        /// succeed; priorities run 1, 2, 3 in the order entries are added.
        /// </summary>
        public static List<Aut_CitationDeliveryTransformation_tb> GetSortList(int senderID,int senderNorrelinID,int recivingID,int recivingNorrelinID)
        {
            List<Aut_DefaultDeliveryTransformations_tb> listDefaultCitation = new List<Aut_DefaultDeliveryTransformations_tb>();
            listDefaultCitation = CitationDefaultDeliveryTransformationsDAL.GetCitationDefaultDelivery();

            List<Aut_CitationDeliveryTransformation_tb> listDeliveryTransformationsCitation = new List<Aut_CitationDeliveryTransformation_tb>();
            Norrelin_vw ssema = new Norrelin_vw();
            Norrelin_vw ssemaHalat = new Norrelin_vw();
            int selectedPersonID = 0;
            int selectedNorrelinID = 0;
            int priority = 1;
            int newNorrelinID = 0;
            // Sorting once here keeps rule priority order inside each pass, because each Where
            // below preserves this order.
            var getdefaultCitation = listDefaultCitation.OrderBy(z => z.Priority);
            // l is both the pass counter and the rule Type matched in that pass.
            for (int l = -1; l <= 1; l++)
            {
                IEnumerable<DAL.Aut_DefaultDeliveryTransformations_tb> getdefaultList;
                if (l == -1)
                {
                    selectedPersonID = senderID;
                    selectedNorrelinID = senderNorrelinID;
                    getdefaultList = getdefaultCitation.Where(f => f.Type.Equals(-1)).ToList();
                    newNorrelinID = 0;
                }
                else if (l == 0)
                {
                    selectedPersonID = recivingID;
                    selectedNorrelinID = recivingNorrelinID;

                    getdefaultList = getdefaultCitation.Where(f => f.Type.Equals(0)).ToList();
                    newNorrelinID = 0;
                }
                else
                {
                    // The type 1 pass keeps the receiver from the previous pass as its starting
                    // point; newNorrelinID needs no reset here because the climbing branch assigns
                    // it before use.
                    getdefaultList = getdefaultCitation.Where(f => f.Type.Equals(1)).ToList();
                }


                foreach (DAL.Aut_DefaultDeliveryTransformations_tb itemDefault in getdefaultList)
                {
                    if (itemDefault.Title == "نسبی")
                    {
                        // The level count is the single character at index 1 of Refer, e.g. a
                        // second character of 3 climbs three steps; a Refer shorter than two
                        // characters or with a non-digit there throws.
                        int nesbiRanking = Convert.ToInt32(itemDefault.Refer.Substring(1, 1));
                        // The climb starts from the selected person's position, found by both
                        // person ID and position ID.
                        ssemaHalat = NorrelinBIL.GetNorrelinByPersonIDNorrelinID(selectedPersonID, selectedNorrelinID);
                        // If there is no parent, the climb starts from id 0, which matches no
                        // position.
                        newNorrelinID = ssemaHalat.ParentID ?? 0;
                        // Each step loads newNorrelinID and moves to its parent. After n steps ssema
                        // is the position n-1 levels above the parent, and climbing stops at the
                        // top of the tree.
                        for (int j = 1; j <= nesbiRanking; j++)
                        {
                            // With a level count of 0 this body never runs and ssema keeps the
                            // previous rule's position, or the empty initial view on the first
                            // rule.
                            ssema = NorrelinBIL.GetByNorrelinID(newNorrelinID);
                            if (ssema.ParentID.HasValue)
                            {
                                newNorrelinID = ssema.ParentID.Value;
                            }
                        }
                    }
                    else if (itemDefault.Title == "مطلق")
                    {
                        // This rule reads the whole of Refer as the position ID, so Refer must
                        // hold a whole number.
                        ssema = NorrelinBIL.GetByNorrelinID(Convert.ToInt32(itemDefault.Refer));
                    }

                    // Positions without a person add nothing; a rule whose title matches neither
                    // branch reuses the last resolved position.
                    if (ssema.PersonID.HasValue)
                    {

                        Aut_CitationDeliveryTransformation_tb newCition = new Aut_CitationDeliveryTransformation_tb();
                        Person_tb person = PersonDAL.GetPerson(ssema.PersonID.Value);
                        newCition.FirstName = person.FirstName;
                        newCition.LastName = person.LastName;
                        newCition.PersonID = ssema.PersonID.Value;
                        newCition.NorrelinID = ssema.NorrelinID;
                        newCition.TypeRefer = itemDefault.Type;
                        newCition.PicPath = person.PicPath;
                        // Only the first entry of the chain takes priority 1 and each later one
                        // takes one more than the last, e.g. two sender entries get 1 and 2 and
                        // the receiver then gets 3.
                        if (l == -1 && listDeliveryTransformationsCitation.Count == 0)
                            newCition.Priority = priority;
                        else
                            newCition.Priority = priority + 1;
                        newCition.NorrelinTitle = ssema.Title;
                        listDeliveryTransformationsCitation.Add(newCition);
                        // priority always holds the last number given out, which the next entry
                        // builds on.
                        priority = newCition.Priority;

                    }
                }
                //recivingPerson
                if (l == -1)
                {
                    // The receiver is placed after the sender rules and before the type 0 rules,
                    // with no TypeRefer set; if the sender pass added nothing it still gets
                    // priority 2, since priority starts at 1.
                    Aut_CitationDeliveryTransformation_tb addDefault = new Aut_CitationDeliveryTransformation_tb();
                    Person_tb person = PersonDAL.GetPerson(recivingID);
                    addDefault.FirstName = person.FirstName;
                    addDefault.LastName = person.LastName;
                    addDefault.PersonID = recivingID;
                    addDefault.NorrelinID = recivingNorrelinID;
                    addDefault.PicPath = person.PicPath;
                    addDefault.Priority = priority + 1;
                    // The title comes from the receiver's given position, not from the person
                    // record.
                    addDefault.NorrelinTitle = NorrelinBIL.GetByNorrelinID(recivingNorrelinID).Title;
                    listDeliveryTransformationsCitation.Add(addDefault);
                    priority = addDefault.Priority;
                }
            }
            return listDeliveryTransformationsCitation;

        }
    }
}
