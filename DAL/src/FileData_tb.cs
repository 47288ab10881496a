/*
 * Carries one stored file: its bytes, Name, Postfix and Size, a RequestType text paired with a
 * RequestID number, and a registration date and time as text. It has two identifiers, a long Id
 * and a Guid FileID, and nothing here ties them together. All members are plain get/set properties
 * with no checks.
 */
namespace DAL
{
    using System;

    public class FileData_tb
    {
        private long Id_val;
        /// <summary>
        /// Guid is a value type, so an object whose FileID was never set holds Guid.Empty rather
        /// than null.
        /// </summary>
        private Guid FileID_val;
        private string Name_val;
        private string Postfix_val;
        /// <summary>
        /// Size is a separate double that is not derived from FileData, and nothing checks that it
        /// matches the array length.
        /// </summary>
        private double Size_val;
        private byte[] FileData_val;
        private string RequestType_val;
        private long RequestID_val;
        private string DateRegister_val;
        private string TimeRegister_val;

       public long Id
        {
            get { return this.Id_val; }
            set { this.Id_val = value; }
        }

      public  Guid FileID
        {
            get { return this.FileID_val; }
            set { this.FileID_val = value; }
        }

       public string Name
        {
            get { return this.Name_val; }
            set { this.Name_val = value; }
        }

     public   string Postfix
        {
            get { return this.Postfix_val; }
            set { this.Postfix_val = value; }
        }

       public double Size
        {
            get { return this.Size_val; }
            set { this.Size_val = value; }
        }

     /// <summary>
     /// The getter hands out the stored array itself, not a copy, so writing into the returned
     /// array changes this object's content.
     /// </summary>
     public   byte[] FileData
        {
            get { return this.FileData_val; }
            set { this.FileData_val = value; }
        }

     public   string RequestType
        {
            get { return this.RequestType_val; }
            set { this.RequestType_val = value; }
        }

     public   long RequestID
        {
            get { return this.RequestID_val; }
            set { this.RequestID_val = value; }
        }

     public   string DateRegister
        {
            get { return this.DateRegister_val; }
            set { this.DateRegister_val = value; }
        }

      public  string TimeRegister
        {
            get { return this.TimeRegister_val; }
            set { this.TimeRegister_val = value; }
        }
    }
}
