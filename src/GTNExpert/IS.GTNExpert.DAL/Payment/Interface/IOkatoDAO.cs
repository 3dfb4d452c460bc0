/*
 * OKATO DAO contract adding a lookup of the default-for-site record of an inspectorate.
 */
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.DAL.Payment.Interface
{
    public interface IOkatoDAO : IAbstractDAO<OKATO>, IAbstractGetAllDAO
    {
        OKATO FindDefaultForSite(long? exceptId, long? inspectorateId);
    }
}
