/*
 * DAO contracts: keyed reads and writes for one entity type, and an untyped filtered list.
 */
using System.Collections;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.GTNExpert.Platform.DAL.Common
{
    public interface IAbstractDAO<T>
    {
        T GetById(long id);
        void Insert(T item);
        void Update(T item);
        void Delete(long id);
    }

    public interface IAbstractGetAllDAO
    {
        IList GetAll(BaseQueryParam param);
    }
}
