namespace DAL
{
    using System;
    
    /// <summary>
    /// A stored file with its bytes held in the row, linked to its owner only by RequestType and
    /// RequestID, with no navigation.
    /// </summary>
    public class FileData_tb
    {
        public long Id { get; set; }
        /// <summary>
        /// FileID is a Guid kept apart from the numeric Id.
        /// </summary>
        public System.Guid FileID { get; set; }
        public string Name { get; set; }
        public string Postfix { get; set; }
        public double Size { get; set; }
        public byte[] FileData { get; set; }
        public string RequestType { get; set; }
        public long RequestID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    }
}
