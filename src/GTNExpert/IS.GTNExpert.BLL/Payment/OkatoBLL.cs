/*
 * Business logic for OKATO records. One OkatoDAO, created in the constructor, serves both list
 * queries and CRUD operations, and the list is sorted by Code ascending by default. IsValidate
 * adds two rules to the base checks: an inspectorate is required, and each inspectorate may have
 * only one OKATO marked as default for the site.
 */
using System.Collections.Generic;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.DAL.Payment.Interface;
using IS.GTNExpert.Platform.BLL;
using IS.GTNExpert.Platform.BLL.Validate;
using IS.GTNExpert.Platform.DAL.Interface;
using IS.GTNExpert.Platform.DAL.Interface.Param;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;
using IS.GTNExpert.Platform.Core.Data.Enum;
using IS.GTNExpert.Platform.BLL.Common;
using IS.GTNExpert.Platform.BLL.Param;

namespace IS.GTNExpert.BLL.Payment
{
    /// <summary>
    /// Работа с бизнес логикой OKATO
    /// </summary>
    public class OkatoBLL : AbstractCRUDBLL<OKATO>
    {
        /// <summary>
        /// Both GetAllDAO and GetCRUDDAO return this instance. Subclasses can replace it through
        /// the protected setter.
        /// </summary>
        public IOkatoDAO okatoDAO { get; protected set; }

        public OkatoBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow, new OnlyMainInspectorateValidateRightItem())
        {
            okatoDAO = new OkatoDAO(uow);
            IsReplaceInspectorate = false;
        }

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return okatoDAO;
        }

        public override IAbstractDAO<OKATO> GetCRUDDAO()
        {
            return okatoDAO;
        }

        protected override SortingValue DefaultSortGetAll()
        {
            return new SortingValue("Code", OrderType.Asc);
        }

        /// <summary>
        /// Keeps the errors from the base validation and adds its own, so one call can report
        /// several problems at once.
        /// </summary>
        public override ValidateResult IsValidate(OKATO item, BaseParamValidate okatoParamValidate)
        {
            var paramValidateResult = base.IsValidate(item, okatoParamValidate);

            if (item.Inspectorate_Id == null)
            {
                paramValidateResult.AddError("Поле \"Инспекция\" должно быть заполнено!", MessageType.Error);
            }

            if (okatoDAO != null)
            {
                if (item != null && item.IsDefaultForSite)
                {
                    // On edit the item's own Id is passed to the search, and for any other execute
                    // type null is passed. The search is limited to the item's inspectorate. If a
                    // record is found, its Code is named in the error.
                    var existingDefaultOKATO = okatoDAO.FindDefaultForSite(okatoParamValidate.ExecuteType == ExecuteType.eEdit ? item.Id : default(long?), item.Inspectorate_Id);

                    if (existingDefaultOKATO != null)
                        paramValidateResult.AddError("Для данной инспекции в качестве ОКАТО по умолчанию для штрафов на сайте уже выбрано значение " + existingDefaultOKATO.Code, MessageType.Error);
                }
            }
            else
            {
                // This error is reached only when okatoDAO is null, for example after a subclass
                // sets it to null.
                paramValidateResult.AddError("Ссылка на клиент не может быть null!", MessageType.Error);
            }

            return paramValidateResult;
        }
    }
}
