/*
 * Reads and writes product records in OEE_Product_tb. Each method opens and disposes its own
 * context, so returned entities are detached. EditProduct and RemoveProduct expect an object whose
 * IDProduct names an existing row.
 */
using System.Collections.Generic;
using System.Linq;
using System;
namespace DAL.Classes.Person
{
    public static class ProductDAL
    {
        public static List<OEE_Product_tb> GetAllProduct()
        {
            using (var context = new AutomationEntities())
            {
                return context.OEE_Product_tb.ToList();
            }
        }

        public static OEE_Product_tb GetProduct(int entityID)
        {
            using (var context = new AutomationEntities())
            {
                // Null when no product has the ID; several matches throw.
                return context.OEE_Product_tb.Where(x => x.IDProduct.Equals(entityID)).SingleOrDefault();
            }
        }

        //----Add New Product
        public static OEE_Product_tb AddProduct(OEE_Product_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    // Add returns the object passed in, which SaveChanges inserts; errors
                    // propagate to the caller.
                    var result = context.OEE_Product_tb.Add(entity);
                    context.SaveChanges();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //---Edit Product
        public static OEE_Product_tb EditProduct(OEE_Product_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Single throws if the product is missing. All eight data fields take the caller's
                // values, including the total, healthy and defective part counts, which are copied
                // as given and not checked against each other.
                OEE_Product_tb result = context.OEE_Product_tb.Single(s => s.IDProduct.Equals(entity.IDProduct));

                result.CommentProduct = entity.CommentProduct;
                result.NumberTotallParts = entity.NumberTotallParts;
                result.NumberHealthyParts = entity.NumberHealthyParts;
                result.NumberDefectiveParts = entity.NumberDefectiveParts;
                result.DateProduct = entity.DateProduct;
                result.CodeAction = entity.CodeAction;
                result.CodePart = entity.CodePart;
                result.CodeMachin = entity.CodeMachin;

                // Reassigns the key the row was found by, so the product keeps its ID.
                result.IDProduct = entity.IDProduct;
                context.SaveChanges();
                return result;
            }
        }

        //---Remove Product
        public static void RemoveProduct(OEE_Product_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Attach, then Remove, lets SaveChanges delete by key without loading the row.
                context.OEE_Product_tb.Attach(entity);
                context.OEE_Product_tb.Remove(entity);
                context.SaveChanges();
            }
        }
    }
}
