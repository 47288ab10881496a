/*
 * Row holding a stored diagram's name, principal id, diagram id, optional version and binary
 * definition.
 */
namespace DAL
{
    public class sysdiagram
    {
        public string name { get; set; }
        public int principal_id { get; set; }
        public int diagram_id { get; set; }
        public int? version { get; set; }
        public byte[] definition { get; set; }
    }
}
