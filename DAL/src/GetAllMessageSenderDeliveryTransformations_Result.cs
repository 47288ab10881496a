/*
 * Holds one row of a delivery transformations listing for the sending side. It has the request id,
 * sender and receiver each with a person id and a Norrelin id, the request date and time as text,
 * a status id and a read flag. Its fields are the same as the receiver-side row, so the two can be
 * copied field by field.
 */
namespace DAL
{
    public class GetAllMessageSenderDeliveryTransformations_Result
    {
        private int DeliveryTransformationsID_val;
        private int SenderID_val;
        private int SenderNorrelinID_val;
        private int ReciverID_val;
        private int ReciverNorrelinID_val;
        private string RequestDate_val;
        private string RequestTime_val;
        /// <summary>
        /// The status is a bare int whose values are not defined here.
        /// </summary>
        private int DeliveryTransformationsStatusID_val;
        /// <summary>
        /// A non-nullable bool, so a row that never had this set reads as false.
        /// </summary>
        private bool IsRead_val;

        public int DeliveryTransformationsID
        {
            get { return this.DeliveryTransformationsID_val; }
            set { this.DeliveryTransformationsID_val = value; }
        }

        public int SenderID
        {
            get { return this.SenderID_val; }
            set { this.SenderID_val = value; }
        }

        public int SenderNorrelinID
        {
            get { return this.SenderNorrelinID_val; }
            set { this.SenderNorrelinID_val = value; }
        }

        public int ReciverID
        {
            get { return this.ReciverID_val; }
            set { this.ReciverID_val = value; }
        }

        public int ReciverNorrelinID
        {
            get { return this.ReciverNorrelinID_val; }
            set { this.ReciverNorrelinID_val = value; }
        }

        public string RequestDate
        {
            get { return this.RequestDate_val; }
            set { this.RequestDate_val = value; }
        }

        public string RequestTime
        {
            get { return this.RequestTime_val; }
            set { this.RequestTime_val = value; }
        }

        public int DeliveryTransformationsStatusID
        {
            get { return this.DeliveryTransformationsStatusID_val; }
            set { this.DeliveryTransformationsStatusID_val = value; }
        }

        public bool IsRead
        {
            get { return this.IsRead_val; }
            set { this.IsRead_val = value; }
        }
    }
}
