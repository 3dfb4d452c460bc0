/*
 * Generic DAO over one entity set of the unit of work: key lookup, writes that save at once, and a
 * filtered, totalled, sorted list.
 */
using System;
using System.Collections;
using System.Linq;
using System.Linq.Dynamic.Core;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.GTNExpert.Platform.DAL.Common
{
    public class BaseDAO<T> : IAbstractDAO<T>, IAbstractGetAllDAO where T : class
    {
        protected UnitOfWorkBase uow;

        public BaseDAO(UnitOfWorkBase uow)
        {
            this.uow = uow;
        }

        public virtual T GetById(long id)
        {
            return uow.Set<T>().Find(id);
        }

        public void Insert(T item)
        {
            uow.Set<T>().Add(item);
            uow.SaveChanges();
        }

        public void Update(T item)
        {
            uow.Set<T>().Update(item);
            uow.SaveChanges();
        }

        public void Delete(long id)
        {
            uow.Set<T>().Remove(GetById(id));
            uow.SaveChanges();
        }

        /// <summary>
        /// Keeps all rows; derived DAOs override it to narrow GetAll by their parameter type.
        /// </summary>
        protected virtual IQueryable<T> Filter(IQueryable<T> query, BaseQueryParam param)
        {
            return query;
        }

        public IList GetAll(BaseQueryParam param)
        {
            var query = Filter(uow.Set<T>(), param);

            // Each summary sums its named field over the filtered rows before sorting, e.g.
            // MoneySum over rows of 200 and 200 gives 400.
            foreach (var summary in param.summary)
                summary.Total = Convert.ToDecimal(query.Sum(summary.Field));

            return query.OrderBy(param.sortDefault).ToList();
        }
    }
}
