/*
 * Holds one row of a delivery transformations listing as plain properties. Each row has the
 * request id and status id, and a sender and a receiver that each have a person id and a Norrelin
 * id. It also has the request date and time as text, plus a read flag. Its fields match the
 * sender-side delivery transformations row one for one, so mapping between the two is a
 * field-by-field copy.
 */
namespace DAL
{
    /// <summary>
    /// Row for a handover request seen from the receiving side. Each party carries both a person id
    /// and a separate Norrelin id, so a person can appear under different Norrelin values.
    /// </summary>
    public class GetAllMessageReciverDeliveryTransformations_Result
    {
        private int DeliveryTransformationsID_val;
        private int SenderID_val;
        private int SenderNorrelinID_val;
        private int ReciverID_val;
        private int ReciverNorrelinID_val;
        /// <summary>
        /// Date and time are separate strings, so ordering rows by request moment needs both, with
        /// date compared first.
        /// </summary>
        private string RequestDate_val;
        private string RequestTime_val;
        /// <summary>
        /// The status is a bare int, and the meaning of each value is not defined in this class.
        /// </summary>
        private int DeliveryTransformationsStatusID_val;
        /// <summary>
        /// This is a plain bool, unlike the nullable ISRead on the mission and vacation rows. An
        /// unset flag therefore reads as false and cannot express an unknown state.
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
