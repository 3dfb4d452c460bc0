/*
 * Entity classes for persons, payment documents and paid actions that UnitOfWork maps; a paid
 * action links its type, and through it a payment group, to payments that point at payment
 * documents.
 */
using System;
using System.Collections.Generic;

namespace IS.GTNExpert.Core.Data
{
    public class Person
    {
        public long Id { get; set; }
        public long Number { get; set; }
    }

    public class PaymentDocument
    {
        public long Id { get; set; }
        public string Number { get; set; }
        public DateTime? PaymentDate { get; set; }
        public string GISGMPPaymentId { get; set; }
        public PaymentDocumentType PaymentDocumentType { get; set; }
        /// <summary>
        /// Foreign key of Person; UnitOfWork configures the Person navigation on this column, and a
        /// null value leaves the document without a person.
        /// </summary>
        public long? Person_Id { get; set; }
        public Person Person { get; set; }
    }

    public class PaymentDocumentType
    {
        public long Id { get; set; }
        public string ShortName { get; set; }
    }

    public class PaidAction
    {
        public PaidActionType PaidActionType { get; set; }
        public ICollection<Payment> Payment { get; set; }
    }

    public class PaidActionType
    {
        public long Id { get; set; }
        public long? PaymentGroup_Id { get; set; }
    }

    public class Payment
    {
        public long Id { get; set; }
        public long? PaymentDocument_Id { get; set; }
    }

    public class QRCodeCategory
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
