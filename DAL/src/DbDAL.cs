/*
 * Generic repository over any DbContext that has a parameterless constructor. One context is
 * created lazily on first use and shared by every call on the instance. Entities read, attached,
 * or staged through Add, Update or Delete all live in that context until Save writes them
 * together. GetTransaction opens a transaction on the same context, so work saved afterwards runs
 * inside it until the caller commits. Dispose releases the context, and Query and GetIncluding
 * return unexecuted queries that need the instance still alive.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace DAL
{
    public class DbDAL<TContext> : IDisposable where TContext : DbContext, new()
    {
        #region Context
        private TContext _DataContext;

        /// <summary>
        /// Creates the context on first access and returns the same one afterwards. Derived classes
        /// may override this to supply their own context.
        /// </summary>
        protected virtual TContext DataContext
        {
            get
            {
                if (_DataContext == null)
                {
                    _DataContext = new TContext();
                }
                return _DataContext;
            }
        }

        #endregion Context

        public virtual DbContextTransaction GetTransaction()
        {
            return DataContext.Database.BeginTransaction();
        }
        #region GetAll
        public virtual List<T> GetAll<T>() where T : class
        {
            return DataContext.Set<T>().ToList();
        }
        #endregion GetAll

        #region GetAllBy
        /// <summary>
        /// A null predicate throws ArgumentNullException instead of returning every row.
        /// </summary>
        public virtual List<T> GetAll<T>(Expression<Func<T, bool>> predicate) where T : class
        {
            if (predicate != null)
            {
                return DataContext.Set<T>().Where(predicate).ToList();
            }
            else
            {
                throw new ArgumentNullException("Predicate value must be passed to GetAllBy<T>.");
            }
        }
        #endregion GetAllBy

        #region FindBy
        public virtual List<T> GetAll<T, TKey>(Expression<Func<T, bool>> predicate,
        Expression<Func<T, TKey>> orderBy, SortOrder order) where T : class
        {

            if (predicate != null)
            {
                if (orderBy != null)
                {
                    // Unspecified is treated as ascending, and only Descending reverses the order.
                    if (order == SortOrder.Unspecified || order == SortOrder.Ascending)
                        return DataContext.Set<T>().Where(predicate).OrderBy(orderBy).ToList();
                    else
                        return DataContext.Set<T>().Where(predicate).OrderByDescending(orderBy).ToList();
                }
                else
                    throw new ArgumentNullException("OrderBy value must be passed to FindBy<T,TKey>.");
            }
            else
                throw new ArgumentNullException("Predicate value must be passed to FindBy<T,TKey>.");
        }
        #endregion FindBy

        #region FindByFirstOrDefault
        public virtual T GetSingleBy<T>(Expression<Func<T, bool>> predicate) where T : class
        {
            if (predicate != null)
            {
                // Returns null when nothing matches. Two or more matches throw
                // InvalidOperationException.
                return DataContext.Set<T>().SingleOrDefault(predicate);
            }
            throw new ArgumentNullException("Predicate value must be passed to GetSingle<T>.");
        }
        #endregion FindByFirstOrDefault

        #region GetIncluding
        public IQueryable<T> GetIncluding<T>(params Expression<Func<T, object>>[] includeProperties)
            where T : class
        {
            IQueryable<T> addQuery = DataContext.Set<T>();
            // Each include is chained onto the query, and with no arguments the plain set is
            // returned.
            foreach (var includeProperty in includeProperties)
            {
                addQuery = addQuery.Include(includeProperty);
            }
            return addQuery;
        }
        #endregion GetIncluding

        #region LoadContext,Query
        public IQueryable<T> Query<T>() where T : class
        {
            return DataContext.Set<T>();
        }
        #endregion LoadContext,Query



        #region CRUD

        public virtual void Attach<T>(T entity) where T : class
        {
            DataContext.Set<T>().Attach(entity);
        }

        public virtual T Add<T>(T entity) where T : class
        {
            // Attaching first and then setting Added makes Save insert the entity. Attach returns
            // the same instance that was passed in.
            var returnEntity = DataContext.Set<T>().Attach(entity);
            DataContext.Entry(entity).State = EntityState.Added;
            return returnEntity;
        }

        public virtual void UpdateEntityState<T>(T entity) where T : class
        {
            // Entry on an untracked entity attaches it, so this also works for detached objects.
            // All mapped columns are then updated on Save.
            DataContext.Entry(entity).State = EntityState.Modified;
        }

        public virtual T Update<T>(T entity) where T : class
        {
            var returnEntity = DataContext.Set<T>().Attach(entity);
            DataContext.Entry(entity).State = EntityState.Modified;
            return returnEntity;
        }

        public virtual T Delete<T>(T entity) where T : class
        {
            // Only the key needs to be set, and the row is deleted on the next Save.
            var returnEntity = DataContext.Set<T>().Attach(entity);
            DataContext.Entry(entity).State = EntityState.Deleted;
            return returnEntity;
        }

        public virtual int Save<T>(T entity) where T : class
        {
            // Writes every pending change on the shared context, not just the passed entity, and
            // returns the number of state entries written.
            return DataContext.SaveChanges();
        }

        #endregion CRUD

        #region Dispose
        public void Dispose()
        {
            if (DataContext != null)
            {
                DataContext.Dispose();
            }

        }
        #endregion Dispose
    }
}
