/*
 * Forwards OEE_Product_tb records to ProductDAL.AddProduct or ProductDAL.EditProduct, without
 * checks, and returns the entity given back.
 */
using DAL;
using DAL.Classes.OEE;
using DAL.Classes.Person;

namespace BIL.Calsses
{
    public static class ProductBIL
    {
        public static OEE_Product_tb Add(OEE_Product_tb entity)
        {
            return ProductDAL.AddProduct(entity);
        }
        public static OEE_Product_tb Edit(OEE_Product_tb entity)
        {
            return ProductDAL.EditProduct(entity);
        }
    }
}
