/*
 * Reads a Person by id straight through a PersonDAO built over the given unit of work, with no
 * rights check on the way.
 */
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.BLL.NSI.FakePerson
{
    /// <summary>
    /// Облегчённая работа с Person напрямую через DAO
    /// </summary>
    public class FakePersonBLL
    {
        private PersonDAO personDAO;

        public FakePersonBLL(List<UserRights> userRights, UnitOfWorkBase uow)
        {
            personDAO = new PersonDAO(uow);
        }

        /// <summary>
        /// Returns what PersonDAO.GetById returns, a key Find, so an unknown id gives null.
        /// </summary>
        public Person GetById(long id)
        {
            return personDAO.GetById(id);
        }
    }
}
