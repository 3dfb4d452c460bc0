/*
 * Seeds an in-memory database with two persons and three payment documents with their view rows,
 * then saves OKATO records, lists the payments of person 1 with a total, and asks the BLL to check
 * a GIS GMP id already in use.
 */
using System;
using System.Collections.Generic;
using IS.GTNExpert.BLL.Payment;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.Payment;
using IS.GTNExpert.DAL;
using IS.GTNExpert.Platform.BLL.Param;
using IS.GTNExpert.Platform.Core.Data;
using Microsoft.EntityFrameworkCore;

// A caller of the payment BLL; the in-memory provider stands in for the production database server.
var uow = new UnitOfWork(new DbContextOptionsBuilder().UseInMemoryDatabase("GTNExpert").Options);
// One rights entry; BaseBLL reads the first entry as the current user's inspectorate.
var user = new List<UserRights> { new UserRights { Inspectorate = new Inspectorate { Id = 1, IsMain = true } } };
var pp = new PaymentDocumentType { Id = 1, ShortName = "ПП" };
uow.AddRange(new Person { Id = 1, Number = 501 }, new Person { Id = 2, Number = 502 });
for (int i = 1; i <= 3; i++)
{
    // Documents 1 and 2 belong to person 1 (number 501) and document 3 to person 2; GIS ids are G1
    // to G3 and view sums 100, 200 and 300.
    uow.Add(new PaymentDocument { Id = i, Number = "1" + i, PaymentDate = new DateTime(2026, 2, i), GISGMPPaymentId = "G" + i, PaymentDocumentType = pp, Person_Id = i < 3 ? 1 : 2 });
    uow.Add(new PersonPaymentView { Id = i, PersonNumber = i < 3 ? 501 : 502, Number = "1" + i, DatePay = new DateTime(2026, 2, i), MoneySum = 100 * i });
}
uow.SaveChanges();

var okatoBLL = new OkatoBLL(user, uow);
Console.WriteLine("OKATO 45000 saved: " + okatoBLL.Save(new OKATO { Code = "45000", Inspectorate_Id = 1 }, new OkatoParamValidate()).IsValid);
Console.WriteLine("OKATO 46000 refused: " + string.Join(" ", okatoBLL.Save(new OKATO { Code = "46000" }, new OkatoParamValidate()).Messages));

var paymentBLL = new PaymentDocumentBLL(user, uow);
var param = new PaymentDocumentQueryParam { IsQueryByPerson = true, PersonId = 1 };
foreach (PersonPaymentView row in paymentBLL.GetAll(param))
    Console.WriteLine("Payment " + row.Number + " of " + row.DatePay.ToString("dd.MM.yyyy") + ": " + row.MoneySum);
Console.WriteLine("MoneySum total: " + param.summary[0].Total);

try
{
    // Document 4 reuses G1, which document 1 already holds.
    paymentBLL.CheckPaymentsByGisGmpPaymentId(new PaymentDocument { Id = 4, GISGMPPaymentId = "G1" });
}
catch (Exception e)
{
    Console.WriteLine("GIS GMP payment G1: " + e.Message);
}
