/*
 * Names one numeric field to total over a list; BaseDAO.GetAll writes the sum into Total.
 */
using IS.GTNExpert.Platform.DAL.Common.Helper;

namespace IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery
{
    public class SummaryQueryParam
    {
        public string Field { get; private set; }
        public decimal Total { get; set; }

        public SummaryQueryParam(string field, SummaryType type)
        {
            Field = field;
        }
    }
}
