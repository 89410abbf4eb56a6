using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EMR.Database;
using Inventec.Core;
using Microsoft.EntityFrameworkCore;

namespace EMR.DAO.Base
{
    /// <summary>
    /// The reads of one kind (staging object TSo, table entity T). What differs per kind is given by
    /// DAOWorker: the SO's expression list for T and the name of the code column (null if none).
    /// Every read is a query to the database; a failing query throws to the caller.
    /// </summary>
    public class EmrDAO<TSo, T> where TSo : StagingObjectBase where T : class
    {
        private readonly Func<TSo, List<Expression<Func<T, bool>>>> filters;
        protected readonly string codeColumn;

        public EmrDAO(Func<TSo, List<Expression<Func<T, bool>>>> filters, string codeColumn = null)
        {
            this.filters = filters;
            this.codeColumn = codeColumn;
        }

        public List<T> Get(TSo so, CommonParam param) => Read(so, filters(so), param);
        public T GetById(long id, TSo so) => First(filters(so), e => EF.Property<long>(e, "ID") == id);
        public T GetByCode(string code, TSo so) => First(filters(so), e => EF.Property<string>(e, codeColumn) == code);
        /// <summary>EMR_CONFIG by KEY (the kind's code column).</summary>
        public T GetByKey(string key, TSo so) => GetByCode(key, so);
        /// <summary>EMR_SIGNER by LOGINNAME (the kind's code column).</summary>
        public T GetByLoginname(string loginname, TSo so) => GetByCode(loginname, so);

        /// <summary>The number of rows satisfying every filter, counted in the database.</summary>
        public long Count(TSo so)
        {
            using (EmrContext db = new EmrContext())
            {
                return Filter(db, filters(so)).LongCount();
            }
        }

        /// <summary>
        /// The rows satisfying every filter, sorted by the SO's order fields. With param.Start and
        /// param.Limit both set, param.Count gets the total and only that page is returned (then
        /// ordered by ID last, so pages are stable).
        /// </summary>
        protected static List<E> Read<E>(StagingObjectBase so, IEnumerable<Expression<Func<E, bool>>> filters, CommonParam param) where E : class
        {
            using (EmrContext db = new EmrContext())
            {
                IQueryable<E> query = Filter(db, filters);
                List<KeyValuePair<string, string>> orders = so.Orders().Where(o => !string.IsNullOrEmpty(o.Key)).ToList();
                bool paging = param != null && param.Start.HasValue && param.Limit.HasValue;
                if (paging)
                {
                    param.Count = query.Count();
                    orders.Add(new KeyValuePair<string, string>("ID", null));
                }
                for (int i = 0; i < orders.Count; i++)
                {
                    ParameterExpression o = Expression.Parameter(typeof(E), "o");
                    MemberExpression key = Expression.Property(o, orders[i].Key);
                    string method = (i == 0 ? "OrderBy" : "ThenBy") + ("DESC".Equals(orders[i].Value, StringComparison.OrdinalIgnoreCase) ? "Descending" : "");
                    query = query.Provider.CreateQuery<E>(Expression.Call(typeof(Queryable), method, new[] { typeof(E), key.Type },
                        query.Expression, Expression.Quote(Expression.Lambda(key, o))));
                }
                if (paging) query = query.Skip(param.Start.Value).Take(param.Limit.Value);
                return query.ToList();
            }
        }

        /// <summary>The first row matching `match` and every filter, else null.</summary>
        protected static E First<E>(IEnumerable<Expression<Func<E, bool>>> filters, Expression<Func<E, bool>> match) where E : class
        {
            using (EmrContext db = new EmrContext())
            {
                return Filter(db, filters).Where(match).FirstOrDefault();
            }
        }

        private static IQueryable<E> Filter<E>(EmrContext db, IEnumerable<Expression<Func<E, bool>>> filters) where E : class
        {
            IQueryable<E> query = db.Set<E>().AsNoTracking();
            foreach (Expression<Func<E, bool>> filter in filters) query = query.Where(filter);
            return query;
        }
    }

    /// <summary>A kind that also has a V_EMR_* view TV, filtered by the SO's view list.</summary>
    public class EmrDAO<TSo, T, TV> : EmrDAO<TSo, T> where TSo : StagingObjectBase where T : class where TV : class
    {
        private readonly Func<TSo, List<Expression<Func<TV, bool>>>> viewFilters;

        public EmrDAO(Func<TSo, List<Expression<Func<T, bool>>>> filters, Func<TSo, List<Expression<Func<TV, bool>>>> viewFilters, string codeColumn = null)
            : base(filters, codeColumn)
        {
            this.viewFilters = viewFilters;
        }

        public List<TV> GetView(TSo so, CommonParam param) => Read(so, viewFilters(so), param);
        public TV GetViewById(long id, TSo so) => First(viewFilters(so), e => EF.Property<long>(e, "ID") == id);
        public TV GetViewByCode(string code, TSo so) => First(viewFilters(so), e => EF.Property<string>(e, codeColumn) == code);
    }
}
