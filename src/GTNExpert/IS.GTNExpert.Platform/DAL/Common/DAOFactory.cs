/*
 * Creates DAOs by reflection, passing the factory's unit of work to the DAO constructor; TDAO
 * needs a public constructor taking it.
 */
using System;

namespace IS.GTNExpert.Platform.DAL.Common
{
    public class DAOFactory
    {
        private UnitOfWorkBase uow;

        public DAOFactory(UnitOfWorkBase uow)
        {
            this.uow = uow;
        }

        public TInterface GetDAO<TDAO, TInterface>() where TDAO : TInterface
        {
            return (TDAO)Activator.CreateInstance(typeof(TDAO), uow);
        }
    }
}
