/*
 * Builds a Dynamic LINQ ordering string from a field and direction, e.g. Id with Asc gives "Id
 * asc".
 */
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;

namespace IS.GTNExpert.Platform.DAL.Common
{
    public class SortingValue
    {
        private string field;
        private OrderType order;

        public SortingValue(string field, OrderType order)
        {
            this.field = field;
            this.order = order;
        }

        public string GetForLinq()
        {
            return field + (order == OrderType.Asc ? " asc" : " desc");
        }
    }
}
