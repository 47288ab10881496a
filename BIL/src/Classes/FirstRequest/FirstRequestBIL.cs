/*
 * Adds, edits, deletes and reads first requests through FirstRequestDAL, and works out a request's
 * status from its inquiry rows. IsValid returns true for every entity, so adding and editing
 * always reach the DAL. DetermineStatusFirstRequest only sets fields on the entity it is given and
 * does not save it.
 */
using System.Collections.Generic;
using System.Linq;
using DAL;
using DAL.Classes.FirstReuest;

namespace BIL.Classes.FirstRequest
{
   public class FirstRequestBIL
   {
       #region متدهای عمومی
   
           #region متد اضافه کردن 

           /// <summary>
           /// Returns the entity the DAL returns after adding; the null branch is not reached while
           /// IsValid returns true.
           /// </summary>
           public static Aut_FirstRequest_tb AddFirstRequest(Aut_FirstRequest_tb firstRequestEntity)
           {
               if (IsValid(firstRequestEntity))
               {
                   return (FirstRequestDAL.AddFirstRequest(firstRequestEntity));
               }
               return null;
           }
           #endregion


           #region متد ویرایش کردن

           public static void EditFirstRequest(Aut_FirstRequest_tb firstRequestEntity)
           {
               if (IsValid(firstRequestEntity))
               {
                   FirstRequestDAL.EditFirstRequest(firstRequestEntity);
               }
           }


           #endregion


           #region متد حذف کردن

           public static void DeleteFirstRequest(Aut_FirstRequest_tb firstRequestEntity)
           {
               FirstRequestDAL.RemoveFirstRequest(firstRequestEntity);
           }


           #endregion

           #region متد درخواست بر حسب آی دی

           /// <summary>
           /// Loads every request and picks the one with the given id; Single throws if none
           /// matches or if the id occurs more than once.
           /// </summary>
           public static Aut_FirstRequest_tb GetByID(int? firstRequest)
           {
               List<Aut_FirstRequest_tb> firstRequestList = new List<Aut_FirstRequest_tb>();
               Aut_FirstRequest_tb firstRequestEntity = new Aut_FirstRequest_tb();
               firstRequestList = FirstRequestDAL.GetAllFirstRequest();
               firstRequestEntity = firstRequestList.Single(i => i.FirstRequestID.Equals(firstRequest));
               return firstRequestEntity;

           }

           #endregion

           #region متد تعیین وضعیت درخواست

           /// <summary>
           /// Any inquiry answered false makes the status RejectID. Otherwise the highest-Priority
           /// inquiry decides: a true answer gives AcceptID, and no answer yet gives ReViewID. For
           /// example, answers true, true, null for priorities 1 to 3 give ReViewID, while true,
           /// true, true give AcceptID. IsRead is cleared only for reject and accept.
           /// </summary>
           public static Aut_FirstRequest_tb DetermineStatusFirstRequest(Aut_FirstRequest_tb firstReuestEntity,int AcceptID,int ReViewID,int RejectID)
           {
               List<Aut_CitationFirstRequest_tb> citationCitationEntityList = new List<Aut_CitationFirstRequest_tb>();
               Aut_CitationFirstRequest_tb citationEntity = new Aut_CitationFirstRequest_tb();
               // If the request has no inquiry rows, the Max call that follows throws
               // InvalidOperationException.
               citationCitationEntityList = FirstRequestCitationBIL.GetCitationEachFirstRequest(firstReuestEntity.FirstRequestID);
               //بررسی اینکه آیا شخصی مخالف وجود دارد چنانچه وجود داشت تخصیص سطر برگشت
               IEnumerable<Aut_CitationFirstRequest_tb> rejectEntity = citationCitationEntityList.Where(z => z.ISAgreement.Equals(false));

               //پیدا کردن بزرگترین شماره اولویت
               int max = citationCitationEntityList.Max(z => z.Priority);
               //پیدا کردن آخرین نفر
               //در واقع استعلام پس از استعلام اخیر چه نتیجه ایی داده
               foreach (Aut_CitationFirstRequest_tb item in citationCitationEntityList)
               {
                   // When several rows share the top priority, the first one in list order is
                   // taken.
                   if (item.Priority == max)
                   {
                       citationEntity = item;
                       break;
                   }
               }
               
               if (rejectEntity.Any())
               {
                   firstReuestEntity.FirstRequestStatusID=RejectID;
                   firstReuestEntity.IsRead = false;
                   return firstReuestEntity;
                   
               }
               else
               {
                   if (citationEntity.ISAgreement!=null)
                   {
                       if (citationEntity.ISAgreement.Value==true)
                       {
                           firstReuestEntity.FirstRequestStatusID = AcceptID;
                           firstReuestEntity.IsRead = false;
                           return firstReuestEntity;
                       }
                      
                   }
                   //چنانچه هیچ یک از هیچوقت نباشد
                   firstReuestEntity.FirstRequestStatusID = ReViewID;
                   return firstReuestEntity;
                   
               }
              
           }
           #endregion

           #region متد اعتبار سنجی
       
           /// <summary>
           /// Accepts every entity; it is the one gate that AddFirstRequest and EditFirstRequest
           /// consult.
           /// </summary>
           private static bool IsValid(Aut_FirstRequest_tb firstRequestEntity)
           {
               return true;
           }
       

           #endregion
       #endregion
   }
}
