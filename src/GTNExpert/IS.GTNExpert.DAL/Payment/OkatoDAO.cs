/*
 * OKATO DAO that finds the record marked default for site within an inspectorate.
 */
using System.Linq;
using IS.GTNExpert.DAL.Payment.Interface;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.DAL.Payment
{
    public class OkatoDAO : BaseDAO<OKATO>, IOkatoDAO
    {
        public OkatoDAO(UnitOfWorkBase uow)
            : base(uow)
        {
        }

        public OKATO FindDefaultForSite(long? exceptId, long? inspectorateId)
        {
            // A null exceptId excludes nothing, because a long Id compared with null is never
            // equal; a null inspectorateId matches records with no inspectorate.
            return uow.Set<OKATO>().FirstOrDefault(x => x.IsDefaultForSite && x.Inspectorate_Id == inspectorateId && x.Id != exceptId);
        }
    }
}
