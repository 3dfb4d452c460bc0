/*
 * DAO for Person that also serves IPersonDAOPlatform by mapping a person id to its Number.
 */
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.DAL.Interface;

namespace IS.GTNExpert.DAL.NSI
{
    public class PersonDAO : BaseDAO<Person>, IPersonDAOPlatform
    {
        public PersonDAO(UnitOfWorkBase uow)
            : base(uow)
        {
        }

        /// <summary>
        /// Throws NullReferenceException when no person has this id, since GetById then returns
        /// null.
        /// </summary>
        public long GetNumber(long personId)
        {
            return GetById(personId).Number;
        }
    }
}
