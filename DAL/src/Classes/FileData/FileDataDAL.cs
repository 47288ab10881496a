/*
 * Static data-access helpers for FileData_tb rows. Each method opens its own AutomationEntities
 * context, runs one query or write, and disposes the context before returning, so returned
 * entities are detached and no state carries between calls. Lookups go by Id, by RequestID plus a
 * substring match on RequestType, or by an exact RequestType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;



namespace DAL.Classes.FileData
{
    public static class FileDataDAL
    {
        public static void AddList(List<FileData_tb> files)
        {
            using (var db = new AutomationEntities())
            {
                db.FileData_tb.AddRange(files);
                db.SaveChanges();
            }
        }

        public static void Add(FileData_tb file)
        {
            using (var db = new AutomationEntities())
            {
                db.FileData_tb.Add(file);
                db.SaveChanges();
            }
        }
        public static FileData_tb Get(int id)
        {
            using (var db = new AutomationEntities())
            {

                // First throws InvalidOperationException when no row has this id, whereas
                // GetOnebyRequestID returns null on a miss.
                return db.FileData_tb.Where(x => x.Id == id).First();


            }
        }
        public static List<FileData_tb> GetbyRequestID(long requestID,string requestType)
        {
            using (var db = new AutomationEntities())
            {

                // Contains is a substring test, so requestType "A" also matches a stored "AB";
                // GetAllPic compares RequestType exactly instead.
                return db.FileData_tb.Where(x => x.RequestID == requestID && x.RequestType.Contains(requestType)).ToList();
            }
        }
        public static FileData_tb GetOnebyRequestID(long requestID, string requestType)
        {
            using (var db = new AutomationEntities())
            {

                // SingleOrDefault returns null when nothing matches and throws when two or more
                // rows match, which the substring test makes easier to hit.
                return db.FileData_tb.Where(x => x.RequestID == requestID && x.RequestType.Contains(requestType)).SingleOrDefault();
            }
        }

        public static List<FileData_tb> GetAll()
        {
            using (var db = new AutomationEntities())
            {
                return db.FileData_tb.ToList();
            }
        }
        public static List<FileData_tb> GetAllPic(string type)
        {
            using (var db = new AutomationEntities())
            {

                return db.FileData_tb.Where(x => x.RequestType == type).ToList();
            }
        }
        public static void Delete(int id)
        {
            using (var db = new AutomationEntities())
            {
                db.FileDataDelete(id);

                db.SaveChanges();
            }
        }
        public static long GetMaxID()
        {
            long result;
            using (var db = new AutomationEntities())
            {
                // Any guards Max, which throws on an empty sequence of a non-nullable key; an
                // empty table yields 0.
                if(db.FileData_tb.Any())
                   result =  db.FileData_tb.Max(x => x.Id);
                
                else
                    result = 0;
                   
            }
            return result;
        }
    }
}
