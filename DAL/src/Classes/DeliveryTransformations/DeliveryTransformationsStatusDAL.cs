/*
 * Loads all delivery-transformation status rows into a list in one query, using a context that is
 * disposed before the method returns.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.DeliveryTransformations
{
    public class DeliveryTransformationsStatusDAL
    {

        public static List<Aut_DeliveryTransformationsStatus_tb> GetAllDeliveryTransformationsStatus()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                return entities.Aut_DeliveryTransformationsStatus_tb.ToList();


            }
        }
    }
}
