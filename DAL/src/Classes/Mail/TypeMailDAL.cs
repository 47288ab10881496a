/*
 * Loads every mail type row into a list inside a short-lived context, so callers can enumerate it
 * after the context is disposed.
 */
namespace DAL.Classes.Mail
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Collections;

    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public static class TypeMailDAL
    {
        public static IEnumerable<Aut_Type_Mail_tb> GetAllTypes()
        {
            using (var EF = new AutomationEntities())
            {
                return EF.Aut_Type_Mail_tb.ToList<Aut_Type_Mail_tb>();
            }
        }
    }
}
