/*
 * Read-only row shapes for per-person payment, remainder and summary lists; each is a DbSet in
 * UnitOfWork and is filtered by its own view DAO.
 */
using System;

namespace IS.GTNExpert.Core.Data
{
    public class PersonPaymentView
    {
        public long Id { get; set; }
        public long PersonNumber { get; set; }
        public string Number { get; set; }
        public DateTime DatePay { get; set; }
        /// <summary>
        /// BaseDAO.GetAll can total MoneySum and Residue by field name when a summary entry names
        /// them, and stores each result as a decimal.
        /// </summary>
        public decimal MoneySum { get; set; }
        public decimal Residue { get; set; }
    }

    public class RemainseOnPersonView
    {
        public long Id { get; set; }
        public long PersonNumber { get; set; }
        public long Inspectorate_Id { get; set; }
        public string PaymentGroup { get; set; }
        public decimal Residue { get; set; }
    }

    public class AllPersonView
    {
        public long Id { get; set; }
        public long PersonNumber { get; set; }
        public string GisGmpVersion { get; set; }
        public decimal MoneySum { get; set; }
        public decimal Residue { get; set; }
    }
}
