/*
 * Reads and writes company rows and keeps the CompanyID link on their customer rows in step. Every
 * method opens its own AutomationEntities context and disposes it before returning, so the
 * entities it returns are detached. AddNew and Edit take customers the caller already has and mark
 * them Modified, so those rows are updated and never inserted. Remove clears the link on each
 * customer, and the same SaveChanges deletes the company row.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class CRMCompanyDAL
    {

        public static List<CRM_Company_tb> GetAll()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // AsEnumerable pulls the rows into memory so the projection can build new
                // CRM_Company_tb objects, which LINQ to Entities does not allow for mapped entity
                // types. ToList runs inside the using block, so CRM_TypeOwner_tb and
                // CRM_Customer_tb are read while the context is still open. TitleTypeOwner gets
                // the owner type's Title, or an empty string when there is none.
                return context.CRM_Company_tb.AsEnumerable().Select(a => new CRM_Company_tb
                {
                    Address = a.Address,
                    PersonID = a.PersonID,
                    DateRegister = a.DateRegister,
                    Name = a.Name,
                    Email = a.Email,
                    Phone1 = a.Phone1,
                    Phone2 = a.Phone2,
                    PostalCode = a.PostalCode,
                    RegisterTime = a.RegisterTime,
                    Shire = a.Shire,
                    TypeOwner = a.TypeOwner,
                    WebSite = a.WebSite,
                    NumberRegister = a.NumberRegister,
                    Fax = a.Fax,
                    EconomicCode = a.EconomicCode,
                    DateCreate = a.DateCreate,
                    Country = a.Country,
                    CompanyID = a.CompanyID,
                    City = a.City,
                    Area = a.Area,
                    TitleTypeOwner = a.CRM_TypeOwner_tb != null ? a.CRM_TypeOwner_tb.Title : "",
                    CRM_Customer_tb = a.CRM_Customer_tb
                }).ToList();
            }
        }

        /// <summary>
        /// Returns null when no company has this ID; SingleOrDefault throws if more than one does.
        /// </summary>
        public static CRM_Company_tb Get(int entityID)
        {
            using (AutomationEntities context = new AutomationEntities())
                return context.CRM_Company_tb.SingleOrDefault(x => x.CompanyID.Equals(entityID));
        }

        public static CRM_Company_tb AddNew(CRM_Company_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    // Add marks the company and every customer reachable from it as Added. The
                    // loop below switches each customer to Modified, so its existing row is
                    // updated with the new link instead of being inserted again.
                    // entity.CRM_Customer_tb must not be null, because the loop enumerates it.
                    CRM_Company_tb _entity = context.CRM_Company_tb.Add(entity);
                    foreach (CRM_Customer_tb item in entity.CRM_Customer_tb)
                    {
                        context.CRM_Customer_tb.Attach(item);
                        context.Entry(item).State = EntityState.Modified;
                    }
                    
                            context.SaveChanges();
                    return _entity;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }      
            
        }

        public static CRM_Company_tb Edit(CRM_Company_tb entity, List<CRM_Customer_tb> newList,List<CRM_Customer_tb> deleteList)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // The collection is emptied before the company is marked Modified, so the customer
                // graph is not attached along with it. Customers change only through the two
                // lists, and the returned entity carries an empty collection.
                entity.CRM_Customer_tb = new List<CRM_Customer_tb>();
                context.Entry(entity).State = EntityState.Modified;



                // Customers in deleteList lose their company link because CompanyID is set to
                // null, but their rows are kept.
                foreach (CRM_Customer_tb item in deleteList)
                {
                    context.CRM_Customer_tb.Attach(item);
                    item.CompanyID = null;
                    context.Entry(item).State = EntityState.Modified;
                }
                // This loop runs after the delete loop, so a customer instance that appears in
                // both lists ends up linked to this company.
                foreach (CRM_Customer_tb item in newList)
                {
                    context.CRM_Customer_tb.Attach(item);
                    item.CompanyID = entity.CompanyID;
                    context.Entry(item).State = EntityState.Modified;
                }
                
                context.SaveChanges();
                return entity;

            }
        }

        public static void Remove(CRM_Company_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Attach followed by Remove deletes the row by key without loading it first.
                context.CRM_Company_tb.Attach(entity);
                context.CRM_Company_tb.Remove(entity);

                // The customers are loaded through this context and unlinked before the single
                // SaveChanges, so the company delete and the CompanyID updates are committed
                // together.
                var customers = context.CRM_Customer_tb.Where(x => x.CompanyID == entity.CompanyID).ToList();
                    foreach (CRM_Customer_tb item in customers)
                    {
                        item.CompanyID = null;
                        context.Entry(item).State = EntityState.Modified;
                    }

                context.SaveChanges();
            }
        }


    }

}
