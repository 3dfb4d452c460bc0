/*
 * Read contract of a BLL: an entity by id, or a list built from query parameters.
 */
using System.Collections;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.GTNExpert.Platform.BLL.Interface
{
    public interface IBaseBLL<T>
    {
        T GetById(long id);
        IList GetAll(BaseQueryParam param);
    }
}
