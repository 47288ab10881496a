/*
 * Builds the list of people whose inquiry a new first request needs, from the default rules taken
 * in Priority order. Each rule names a position either relative to the requester's own position,
 * by climbing parents, or absolutely, by id. The person holding that position becomes one citation
 * row that carries the rule's Priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BIL.Classes.Person;
using DAL;
using DAL.Classes.FirstReuest;

namespace BIL.Classes.FirstRequest
{
   public static class CitationDefaultFirstRequestBIL
   {
       #region متدهای عمومی
       
       #region متد مرتب کردن نتایج

       public static List<Aut_CitationFirstRequest_tb> GetSortList(int currentpersonID,int currentNorrelinID)
       {
           List<Aut_DefaultFirstRequest_tb> defaultList = new List<Aut_DefaultFirstRequest_tb>();
           defaultList = DefaultFirstRequestDAL.GetCitationDefaultFirstRequest();
           List<Aut_CitationFirstRequest_tb> citationEntityList = new List<Aut_CitationFirstRequest_tb>();

           Norrelin_vw norrelinEntity = new Norrelin_vw();
           Norrelin_vw CurrentNorrelin = new Norrelin_vw();
           int parent = 0;
           IOrderedEnumerable<Aut_DefaultFirstRequest_tb> order = defaultList.OrderBy(z => z.Priority);
           foreach (Aut_DefaultFirstRequest_tb item in order)
           {
               if (item.Title=="نسبی")
               {
                    // The second character of Refer is read as one digit giving the number of
                    // levels to climb, so at most 9; a non-digit there makes Convert.ToInt32
                    // throw.
                    int downCount=Convert.ToInt32(item.Refer.Substring(1,1));
                    CurrentNorrelin = NorrelinBIL.GetNorrelinByPersonIDNorrelinID(currentpersonID, currentNorrelinID);
                    // A position with no parent starts from id 0, which matches no position.
                    parent = CurrentNorrelin.ParentID ?? 0;
                    // Each pass loads the current parent and then steps up, so downCount 1 ends on
                    // the requester's parent and 2 on the grandparent. At the top of the tree
                    // parent stops changing and the root is loaded again.
                    for (int i = 1; i <= downCount; i++)
                    {
                        norrelinEntity = NorrelinBIL.GetByNorrelinID(parent);
                        if (norrelinEntity.ParentID != null)
                        {
                            parent = (int)norrelinEntity.ParentID;
                        }

                        
                    }
               }
               else if (item.Title == "مطلق")
               {
                    norrelinEntity=NorrelinBIL.GetByNorrelinID(Convert.ToInt32(item.Refer));
               }
               // Vacant positions and the requester themself are dropped, so the list can have
               // gaps in Priority. A title that is neither kind reuses norrelinEntity from the
               // previous iteration.
               if (norrelinEntity.PersonID!=null && norrelinEntity.PersonID!=currentpersonID)
               {
                   Aut_CitationFirstRequest_tb newEntity = new Aut_CitationFirstRequest_tb();
                   newEntity.PersonID = (int)norrelinEntity.PersonID;
                   newEntity.NorrelinID = norrelinEntity.NorrelinID;
                   newEntity.Priority=item.Priority;
                   citationEntityList.Add(newEntity);
               }

             
             
            
           }
           // Rows come out in ascending Priority because the rules were walked in that order.
           return citationEntityList;

       }

       #endregion
           
       #endregion

   }
}
