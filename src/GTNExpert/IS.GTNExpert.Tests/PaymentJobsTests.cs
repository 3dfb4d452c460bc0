/*
 * xUnit tests of the payment and reference-data BLLs against a seeded in-memory database. Database
 * builds and seeds a fresh store on each call, and User builds a rights list for either a main or
 * a non-main inspectorate. Each test creates its BLLs over that context and checks saved records,
 * listed rows in order, summary totals and the exact error messages of refused calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.BLL.Payment;
using IS.GTNExpert.BLL.Payment.Fake;
using IS.GTNExpert.BLL.Payment.Interface;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.NSI;
using IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.Payment;
using IS.GTNExpert.DAL;
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;
using IS.GTNExpert.Platform.BLL.Param;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace IS.GTNExpert.Tests
{
    public class PaymentJobsTests
    {
        /// <summary>
        /// A main user gets inspectorate 1, any other inspectorate 2, so the two never share an
        /// inspectorate.
        /// </summary>
        private static List<UserRights> User(bool isMain)
        {
            return new List<UserRights> { new UserRights { Inspectorate = new Inspectorate { Id = isMain ? 1 : 2, IsMain = isMain } } };
        }

        private static UnitOfWork Database()
        {
            // A new GUID name gives each test its own store, so data written by one test never
            // shows in another.
            var options = new DbContextOptionsBuilder().UseInMemoryDatabase(Guid.NewGuid().ToString()).Options;
            // Seeding through a separate, disposed context means the returned context starts with
            // nothing tracked, so navigations such as Person and PaymentDocumentType load only
            // through the queries under test.
            using (var seed = new UnitOfWork(options))
            {
                var pp = new PaymentDocumentType { Id = 1, ShortName = "ПП" };
                // Documents 2 and 3 share G2 and number 13; person 501's view rows are 2 and 3,
                // each 200, with residues 0 and 10; AllPersonView rows 1 and 2 are version 2.4
                // like option 221, row 3 is 2.1.
                seed.AddRange(new Person { Id = 1, Number = 501 }, new Person { Id = 2, Number = 502 }, new RegionOption { Id = 221, Value = "2.4" },
                    new PaymentDocument { Id = 1, Number = "12", PaymentDate = new DateTime(2026, 2, 1), GISGMPPaymentId = "G1", PaymentDocumentType = pp, Person_Id = 2 },
                    new PaymentDocument { Id = 2, Number = "13", PaymentDate = new DateTime(2026, 2, 3), GISGMPPaymentId = "G2", PaymentDocumentType = pp, Person_Id = 1 },
                    new PaymentDocument { Id = 3, Number = "13", PaymentDate = new DateTime(2026, 2, 2), GISGMPPaymentId = "G2", PaymentDocumentType = pp, Person_Id = 1 },
                    new PersonPaymentView { Id = 1, PersonNumber = 502, Number = "12", DatePay = new DateTime(2026, 2, 1), MoneySum = 100, Residue = 40 },
                    new PersonPaymentView { Id = 2, PersonNumber = 501, Number = "13", DatePay = new DateTime(2026, 2, 3), MoneySum = 200, Residue = 0 },
                    new PersonPaymentView { Id = 3, PersonNumber = 501, Number = "13", DatePay = new DateTime(2026, 2, 2), MoneySum = 200, Residue = 10 },
                    new AllPersonView { Id = 1, PersonNumber = 501, GisGmpVersion = "2.4", MoneySum = 400, Residue = 10 },
                    new AllPersonView { Id = 2, PersonNumber = 502, GisGmpVersion = "2.4", MoneySum = 100, Residue = 40 },
                    new AllPersonView { Id = 3, PersonNumber = 502, GisGmpVersion = "2.1", MoneySum = 999, Residue = 9 },
                    new RemainseOnPersonView { Id = 1, PersonNumber = 501, Inspectorate_Id = 1, PaymentGroup = "Сбор" },
                    new RemainseOnPersonView { Id = 2, PersonNumber = 501, Inspectorate_Id = 1, PaymentGroup = "Аренда" },
                    new RemainseOnPersonView { Id = 3, PersonNumber = 501, Inspectorate_Id = 2, PaymentGroup = "Аренда" },
                    new RemainseOnPersonView { Id = 4, PersonNumber = 502, Inspectorate_Id = 1, PaymentGroup = "Аренда" });
                seed.SaveChanges();
            }
            return new UnitOfWork(options);
        }

        [Fact]
        public void Okato_SavedListedAndDeletedByMainInspectorate_WithRulesOfDefaultForSite()
        {
            var uow = Database();
            var bll = new OkatoBLL(User(true), uow);
            var add = new OkatoParamValidate();
            // Inspectorate 2 differs from the main user's inspectorate 1, and the next assert
            // expects it kept.
            var byDefault = new OKATO { Code = "45000", Inspectorate_Id = 2, IsDefaultForSite = true };
            Assert.True(bll.Save(byDefault, add).IsValid);
            Assert.Equal(2, byDefault.Inspectorate_Id.Value);
            Assert.True(bll.Save(new OKATO { Code = "40000", Inspectorate_Id = 2 }, add).IsValid);

            // Without an inspectorate the save is refused with exactly one message.
            Assert.Equal("Поле \"Инспекция\" должно быть заполнено!", Assert.Single(bll.Save(new OKATO { Code = "41000" }, add).Messages));
            // A second default-for-site record in inspectorate 2 is refused with a message naming
            // the existing code 45000.
            var second = bll.Save(new OKATO { Code = "46000", Inspectorate_Id = 2, IsDefaultForSite = true }, add);
            Assert.EndsWith("уже выбрано значение 45000", Assert.Single(second.Messages));
            Assert.False(new OkatoBLL(User(false), uow).Save(new OKATO { Code = "42000", Inspectorate_Id = 2 }, add).IsValid);

            // Editing the record that already is the default must pass, so its own id may not
            // count as a conflict.
            byDefault.Code = "45001";
            Assert.True(bll.Save(byDefault, new OkatoParamValidate { ExecuteType = ExecuteType.eEdit }).IsValid);
            // The expected order is by code, not by insert order, since the 45000 record was saved
            // first.
            Assert.Equal(new[] { "40000", "45001" }, bll.GetAll(new BaseQueryParam()).Cast<OKATO>().Select(x => x.Code));
            Assert.True(bll.Delete(byDefault.Id).IsValid);
            // After deleting the default only the 40000 record remains.
            Assert.Single(bll.GetAll(new BaseQueryParam()));
        }

        [Fact]
        public void QRCodeCategories_SavedListedAndDeletedByMainInspectorateOnly()
        {
            var uow = Database();
            var bll = new CategoryOperationBLL(User(true), uow);
            var other = new CategoryOperationBLL(User(false), uow);
            var fines = new QRCodeCategory { Name = "Штрафы" };
            Assert.True(bll.Save(fines, new BaseParamValidate()).IsValid);
            Assert.True(bll.Save(new QRCodeCategory { Name = "Пошлины" }, new BaseParamValidate()).IsValid);

            // The non-main user is refused before anything is written or deleted.
            Assert.False(other.Save(new QRCodeCategory(), new BaseParamValidate()).IsValid);
            Assert.False(other.Delete(fines.Id).IsValid);
            Assert.Equal(2, bll.GetAll(new BaseQueryParam()).Count);
            Assert.True(bll.Delete(fines.Id).IsValid);
            Assert.Equal("Пошлины", ((QRCodeCategory)Assert.Single(bll.GetAll(new BaseQueryParam()))).Name);
        }

        [Fact]
        public void AllPersonView_RowsOfRegionGisGmpVersion_WithTotals()
        {
            var bll = new AllPersonViewBLL(User(true), Database());
            var param = new AllPersonQueryParam();

            // Rows 1 and 2 have version 2.4; row 3 of version 2.1 is left out.
            Assert.Equal(new long[] { 1, 2 }, bll.GetAll(param).Cast<AllPersonView>().Select(x => x.Id));
            // Totals over rows 1 and 2: MoneySum 400 + 100 = 500, Residue 10 + 40 = 50.
            Assert.Equal(new[] { 500m, 50m }, param.summary.Select(x => x.Total));
            // A parameter of another type is refused with a plain Exception.
            var error = Assert.Throws<Exception>(() => bll.GetAll(new PaymentDocumentQueryParam()));
            Assert.Equal("Параметры не являются AllPersonQueryParam.", error.Message);
        }

        [Fact]
        public void PaymentDocuments_OfPersonById_OrderedByDatePay_WithTotals()
        {
            var bll = new PaymentDocumentBLL(User(true), Database());
            var param = new PaymentDocumentQueryParam { IsQueryByPerson = true, PersonId = 1 };

            // Person 1 has number 501, whose rows are 2 (3 Feb) and 3 (2 Feb); row 3 comes first
            // by payment date.
            Assert.Equal(new long[] { 3, 2 }, bll.GetAll(param).Cast<PersonPaymentView>().Select(x => x.Id));
            // MoneySum 200 + 200 = 400 and Residue 0 + 10 = 10.
            Assert.Equal(new[] { 400m, 10m }, param.summary.Select(x => x.Total));
            // IsQueryByPerson without PersonId is refused.
            var error = Assert.Throws<Exception>(() => bll.GetAll(new PaymentDocumentQueryParam { IsQueryByPerson = true }));
            Assert.Equal("Для запроса платежей нужен идентификатор владельца.", error.Message);
        }

        [Fact]
        public void CheckPaymentsByGisGmpPaymentId_PassesForItsOwnDocument_RefusesOthers()
        {
            var bll = new PaymentDocumentBLL(User(true), Database());

            // Document 1 is the only holder of G1, so checking it against itself passes without an
            // exception.
            bll.CheckPaymentsByGisGmpPaymentId(new PaymentDocument { Id = 1, GISGMPPaymentId = "G1" });
            // Another id with G1 is refused, and the message names the holder by its type short
            // name and number.
            var bound = Assert.Throws<Exception>(() => bll.CheckPaymentsByGisGmpPaymentId(new PaymentDocument { Id = 9, GISGMPPaymentId = "G1" }));
            Assert.StartsWith("Платеж ГИС ГМП уже связан с платежом эксперта ПП 12 от ", bound.Message);
            // G2 is held by documents 2 and 3, so even document 2 itself is refused.
            var several = Assert.Throws<Exception>(() => bll.CheckPaymentsByGisGmpPaymentId(new PaymentDocument { Id = 2, GISGMPPaymentId = "G2" }));
            Assert.Equal("По платежу ГИС ГМП найдено несколько платежей эксперта", several.Message);
        }

        [Fact]
        public void GetPaymentByGisGmpPaymentId_LoadsPersonOfDocument()
        {
            var bll = new PaymentDocumentBLL(User(true), Database());

            // G1 belongs to document 1, whose Person_Id 2 is the person with number 502.
            Assert.Equal(502, bll.GetPaymentByGisGmpPaymentId("G1").Person.Number);
            // An id no document holds gives null.
            Assert.Null(bll.GetPaymentByGisGmpPaymentId(" "));
        }

        [Fact]
        public void GetPaymentDocumentsForGroup_ListsDocumentsOfThatGroupOnly()
        {
            var bll = new PaymentDocumentBLL(User(true), Database());
            var paidActions = new List<PaidAction>
            {
                new PaidAction { PaidActionType = new PaidActionType { PaymentGroup_Id = 5 }, Payment = new List<Payment> { new Payment { PaymentDocument_Id = 1 }, new Payment { PaymentDocument_Id = 2 } } },
                new PaidAction { PaidActionType = new PaidActionType { PaymentGroup_Id = 6 }, Payment = new List<Payment> { new Payment { PaymentDocument_Id = 3 } } },
                new PaidAction { PaidActionType = new PaidActionType(), Payment = new List<Payment> { new Payment { PaymentDocument_Id = 3 } } }
            };

            // Group 5 covers documents 1 and 2; document 3, under group 6 and under a type with no
            // group, is left out.
            Assert.Equal("ПП №12 от 01.02.2026, ПП №13 от 03.02.2026", bll.GetPaymentDocumentsForGroup(paidActions, 5));
        }

        [Fact]
        public void GetEquelsPaymentByPersonNumber_SamePaymentsOfPerson_OtherThanGiven()
        {
            IPaymentDocumentBLL bll = new PaymentDocumentBLL(User(true), Database());

            // Rows 2 and 3 match person 501, number 13 and sum 200; excluding id 2 leaves row 3.
            Assert.Equal(3, Assert.Single(bll.GetEquelsPaymentByPersonNumber(501, "13", 200, 2)).Id);
        }

        [Fact]
        public void MoneyRemainders_OfPersonInUserInspectorate_OrderedByPaymentGroup()
        {
            var bll = new PaymentMoneyRemienseViewBLL(User(true), Database());

            var rows = bll.GetAll(new PaymentMoneyRemienseQueryParam { PersonId = 1 });
            // Person 501 in inspectorate 1 has rows 1 and 2; row 3 is in inspectorate 2 and row 4
            // belongs to 502. Аренда sorts before Сбор, so row 2 comes first.
            Assert.Equal(new long[] { 2, 1 }, rows.Cast<RemainseOnPersonView>().Select(x => x.Id));
        }

        [Fact]
        public void FakePaymentDocumentBLL_ChecksBindingAndLoadsPerson()
        {
            var bll = new FakePaymentDocumentBLL(User(true), Database());

            // G9 has no document, so it counts as free; G1 is already bound.
            Assert.True(bll.CheckBoundGisGmpPayment("G9"));
            Assert.False(bll.CheckBoundGisGmpPayment("G1"));
            Assert.Equal(502, bll.GetPaymentByGisGmpPaymentId("G1").Person.Number);
            bll.CheckPaymentsByGisGmpPaymentId(new PaymentDocument { Id = 1, GISGMPPaymentId = "G1" });
            Assert.Throws<Exception>(() => bll.CheckPaymentsByGisGmpPaymentId(new PaymentDocument { Id = 9, GISGMPPaymentId = "G1" }));
        }
    }
}
