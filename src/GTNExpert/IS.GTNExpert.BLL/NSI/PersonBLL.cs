/*
 * Exposes only the inherited BaseBLL reads for Person, GetById and GetAll, each served by a
 * BaseDAO<Person> built over the shared unit of work.
 */
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Platform.BLL;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.BLL.NSI
{
    /// <summary>
    /// Работа с бизнес логикой Person
    /// </summary>
    public class PersonBLL : BaseBLL<Person>
    {
        public PersonBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
        }
    }
}
