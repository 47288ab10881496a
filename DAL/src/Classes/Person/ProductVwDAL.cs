/*
 * Gives read-only access to the OEE_Product_vw view. GetAllProduct loads every row into a list.
 * GetProduct returns the row with the given IDProduct, null if there is none, and throws if there
 * are several.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Person
{
    public static class ProductVwDAL
    {
        public static List<OEE_Product_vw> GetAllProduct()
        {
            using (var context = new AutomationEntities())
            {
                return context.OEE_Product_vw.ToList();
            }
        }

        public static OEE_Product_vw GetProduct(int entityID)
        {
            using (var context = new AutomationEntities())
            {
                return context.OEE_Product_vw.Where(x => x.IDProduct.Equals(entityID)).SingleOrDefault();
            }
        }
    }
}
