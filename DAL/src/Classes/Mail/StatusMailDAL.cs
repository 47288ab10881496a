/*
 * Read-only lookups of mail status rows and reference status rows, filtered by a predicate the
 * caller supplies. The predicate is an expression tree, so Entity Framework turns it into the
 * database query.
 */
namespace DAL.Classes.Mail
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Collections;
    using System.Data;

    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public static class StatusMailDAL
    {


        public static IEnumerable<Aut_Status_Mail_tb> GetAllStatusMail(Expression<Func<Aut_Status_Mail_tb, bool>> expression)
        {
            
            using (var EF = new AutomationEntities())
            {
                // ToList runs the query before the context is disposed, so the returned sequence
                // can be enumerated afterwards.
                return EF.Aut_Status_Mail_tb.Where(expression).ToList<Aut_Status_Mail_tb>();
            }
        }

        public static IEnumerable<Aut_Status_Refrence_tb> GetAllStatusRefrence(Expression<Func<Aut_Status_Refrence_tb, bool>> expression)
        {
            using (var EF = new AutomationEntities())
            {
                return EF.Aut_Status_Refrence_tb.Where(expression).ToList<Aut_Status_Refrence_tb>();
            }
        }
    }
}
