/*
 * Reads and updates the inquiry rows attached to first requests. Every lookup loads all rows from
 * FirstRequestCitationDAL and filters them in memory. GetCitationEachFirstRequest supplies the
 * per-request list that DetermineStatusFirstRequest and ISAllowForRegisterChangePreviuse work on,
 * and GetByPriority and NextRecord pick single rows out of such a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using DAL.Classes.FirstReuest;

namespace BIL.Classes.FirstRequest
{
   public class FirstRequestCitationBIL
   {
       #region متدهای عمومی

       #region متد ویرایش کردن

       public static void EditFirstRequestCitation(Aut_CitationFirstRequest_tb firstRequestCitationEntity)
       {
           if (IsValid(firstRequestCitationEntity))
           {
               FirstRequestCitationDAL.EditFirstRequestCitation(firstRequestCitationEntity);
           }
       }
     

       #endregion

       #region متد فهرست تمامی استعلام هر درخواست
       /// <summary>
       /// Returns an empty list, not null, when the request has no rows.
       /// </summary>
       public static List<Aut_CitationFirstRequest_tb> GetCitationEachFirstRequest(int? firstRequest)
       {
           List<Aut_CitationFirstRequest_tb> allFirstRequestCitationList = new List<Aut_CitationFirstRequest_tb>();
           List<Aut_CitationFirstRequest_tb> listFirstRequestCitation = new List<Aut_CitationFirstRequest_tb>();
           allFirstRequestCitationList = FirstRequestCitationDAL.GetAllFirstRequestCitation();
           listFirstRequestCitation = allFirstRequestCitationList.Where(i => i.FirstRequestID.Equals(firstRequest)).ToList();
           return listFirstRequestCitation;
        

       }


       #endregion

       #region متد بررسی وجود شخص قبل از وی با وضعیت مثبت،منفی در یک درخواست
       /// <summary>
       /// Returns true only when no row of the request with a Priority greater than the given one
       /// has an answer, meaning ISAgreement is not null. For example, with priorities 1 to 3 and
       /// only priority 1 answered, asking for 1 gives true; an answer at 3 makes asking for 1 or 2
       /// give false.
       /// </summary>
       public static bool ISAllowForRegisterChangePreviuse(int firstRequestID,int priority)
       {
           List<Aut_CitationFirstRequest_tb> citationCitationEntityList = new List<Aut_CitationFirstRequest_tb>();
           List<Aut_CitationFirstRequest_tb> AcceptedPreviouseItemList = new List<Aut_CitationFirstRequest_tb>();
           citationCitationEntityList = GetCitationEachFirstRequest(firstRequestID);
           foreach (Aut_CitationFirstRequest_tb item in citationCitationEntityList)
           {
               if (item.Priority>priority&&item.ISAgreement!=null)
               {
                   AcceptedPreviouseItemList.Add(item);
               }
           }
           if (AcceptedPreviouseItemList.Count()==0)
           {
               return true;
               
           }
           return false;
       }
       #endregion
       #endregion


       #region متد تغییر وضعیت به خوانده شده

       /// <summary>
       /// Finds the row in the given list whose Priority equals currentCitation.Priority, sets
       /// ISRead on that list row, and saves it through EditFirstRequestCitation.
       /// </summary>
       public static void ViewedFirstRequest(List<Aut_CitationFirstRequest_tb> allFirstRequestCitationList,Aut_CitationFirstRequest_tb currentCitation)
       {
           Aut_CitationFirstRequest_tb CitationEntity = new Aut_CitationFirstRequest_tb();
           CitationEntity = GetByPriority(allFirstRequestCitationList, currentCitation.Priority);
           CitationEntity.ISRead=true;
           FirstRequestCitationBIL.EditFirstRequestCitation(CitationEntity);
       }

       #endregion


       #region متد اعتبار سنجی

       private static bool IsValid(Aut_CitationFirstRequest_tb firstRequestCitationEntity)
       {
           return true;
       }

       #endregion

       /// <summary>
       /// Single throws if the person has no row in the request, or more than one.
       /// </summary>
       public static Aut_CitationFirstRequest_tb GetByID(Int32 personID,Int32 firstRequestID)
       {
           List<Aut_CitationFirstRequest_tb> firstRequestCitationList = new List<Aut_CitationFirstRequest_tb>();
           Aut_CitationFirstRequest_tb firstRequestCitationEntity = new Aut_CitationFirstRequest_tb();
           firstRequestCitationList = FirstRequestCitationDAL.GetAllFirstRequestCitation();
           firstRequestCitationEntity =
            firstRequestCitationList.Single(z => z.PersonID.Equals(personID) && z.FirstRequestID.Equals(firstRequestID));
           return firstRequestCitationEntity;

       }

       #region متد دریافت رکورد بر حسب شماره اولویت
       public static Aut_CitationFirstRequest_tb GetByPriority(List<Aut_CitationFirstRequest_tb> listEachFirstRequest,int PriorityID)
       {
           Aut_CitationFirstRequest_tb retValue = new Aut_CitationFirstRequest_tb();
           // Throws if no row, or more than one row, in the list has this Priority.
           retValue = listEachFirstRequest.Single(z => z.Priority.Equals(PriorityID));
           return retValue;
       }
       #endregion

       #region متد دریافت رکورد بعد از رکورد جاری
       public static Aut_CitationFirstRequest_tb NextRecord(List<Aut_CitationFirstRequest_tb> listEachFirstRequest, int PriorityID)
       {
           Aut_CitationFirstRequest_tb nextCitation =new Aut_CitationFirstRequest_tb();
           // Skip counts list positions, not Priority values: this takes the element at zero-based
           // index PriorityID. With rows in Priority order 1, 2, 3, passing 1 yields the row with
           // Priority 2.
           var query = listEachFirstRequest.Skip(PriorityID).Take(1);
           if (query.Any())
           {
              nextCitation=query.First();
              // The row found is loaded again from the DAL by person and request, so the returned
              // entity comes from a fresh read rather than from the list.
              return GetByID(nextCitation.PersonID, nextCitation.FirstRequestID);
           }
         
           // Past the end of the list, a new empty entity is returned rather than null.
           return new Aut_CitationFirstRequest_tb();
       }
       #endregion
       
   }
}
