/*
 * DAO for QRCodeCategory with only the inherited BaseDAO reads, writes and listing.
 */
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.DAL.Payment
{
    public class QRCodeCategoryDAO : BaseDAO<QRCodeCategory>
    {
        public QRCodeCategoryDAO(UnitOfWorkBase uow)
            : base(uow)
        {
        }
    }
}
