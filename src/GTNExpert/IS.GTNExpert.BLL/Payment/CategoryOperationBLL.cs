/*
 * CRUD business logic for QRCodeCategory records. List queries and create, update and delete
 * operations all use a QRCodeCategoryDAO from the DAO factory. The constructor gives the base
 * class an OnlyMainInspectorateValidateRightItem rights check.
 */
using System.Collections.Generic;
using IS.GTNExpert.Platform.BLL;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.Platform.BLL.Validate;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Platform.Core.Data.Enum;

namespace IS.GTNExpert.BLL.Payment
{
    public class CategoryOperationBLL : AbstractCRUDBLL<QRCodeCategory>
    {
        public CategoryOperationBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow, new OnlyMainInspectorateValidateRightItem())
        { }

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return this.GetDAOFactory().GetDAO<QRCodeCategoryDAO, IAbstractGetAllDAO>();
        }

        public override IAbstractDAO<QRCodeCategory> GetCRUDDAO()
        {
            return this.GetDAOFactory().GetDAO<QRCodeCategoryDAO, IAbstractDAO<QRCodeCategory>>();
        }
    }
}
