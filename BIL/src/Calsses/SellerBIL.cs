/*
 * Adds and edits asset sellers by handing the entity straight to SellerDAL and returning what it
 * gives back.
 */
using DAL.Classes.Asset;
using DAL;
namespace BIL.Calsses
{
    public static class SellerBIL
    {
        public static Asset_Seller_tb Add(Asset_Seller_tb entity)
        {
            return SellerDAL.AddNew(entity);
        }
        public static Asset_Seller_tb Edit(Asset_Seller_tb entity)
        {
            return SellerDAL.Edit(entity);
        }


    }
}
