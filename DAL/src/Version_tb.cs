/*
 * Entity that stores one file's bytes with its GUID, name and integer version number.
 */
using System;

namespace DAL
{
    public class Version_tb
    {
        public int Id { get; set; }
        public Guid FileID { get; set; }
        public string Name { get; set; }
        public byte[] FileData { get; set; }
        public int Version { get; set; }
    }
}
