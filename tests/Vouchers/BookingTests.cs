/*
 * Books vouchers through the voucher objects, without the screen, and checks the posted rows,
 * voucher fields and account saldos for each voucher type. Tests build vouchers with the base
 * class's NewVoucher and Line and store them with Book. They settle open vouchers with Pay, where
 * a trailing true marks skonto, and compare the posted rows, written as side, account and amount,
 * with AssertRows. A test that changes the static current company restores it in a finally block.
 * Each comment below traces how a saldo or split follows from the amounts.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Buchhaltung.Vouchers.Commands;
using Alviro.Common;
using Alviro.Common.DbConnection;
using Alviro.Common.Enums;
using DataAccess;
using DataAccess.Backup;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.VoucherReadOnlyCondition;
using StructureMap;
using Xunit;

namespace Alviro.Tests.Vouchers
{
    /// <summary>
    /// The booking rules of the voucher types, on the seed's chart of accounts: VAT at 8.1% (codes
    /// 1, 10, 20 post to 2200, 11701, 11702), under the agreed method unless a test switches to the
    /// received one. Saldos are kept on the account's side (Haben on 2xxx and 3xxx).
    /// </summary>
    public class BookingTests : VoucherCompany
    {
        [Fact]
        public void EveryRegistrationOfTheIoCConfiguratorResolves()
        {
            // The Miete schema is supplied where a voucher item needs one, and booking decorators
            // get a fresh gross booking to wrap.
            var schema = VoucherTypeElementManager.GetVoucherTypeStructure("Miete");
            int count = 0;
            // Every registration whose plugin type lies under the program's own namespaces is
            // resolved by type and name and must produce an instance of that type.
            foreach (var instance in ObjectFactory.Container.Model.AllInstances.Where(i => i.PluginType.Namespace.StartsWith("Alviro") || i.PluginType.Namespace.StartsWith("DataAccess")))
            {
                object built;
                if (instance.PluginType == typeof(IVoucherItem))
                    built = ObjectFactory.With<Alviro.Common.Interfaces.IVoucherTypeSchema>(schema).GetInstance<IVoucherItem>(instance.Name);
                else if (instance.PluginType == typeof(IBooking))
                    built = ObjectFactory.With<IBooking>(new BruttoBooking()).GetInstance<IBooking>(instance.Name);
                else if (instance.PluginType == typeof(IOpenBooking))
                    built = ObjectFactory.With<IBooking>(new BruttoBooking()).GetInstance<IOpenBooking>(instance.Name);
                else
                    built = ObjectFactory.Container.GetInstance(instance.PluginType, instance.Name);
                Assert.IsAssignableFrom(instance.PluginType, built);
                count++;
            }
            // Pins the number of registrations, so adding or removing one makes this fail until
            // the count is updated.
            Assert.Equal(70, count);
            // Function keys map to named commands, and the payment-receipt VAT type's name
            // resolves to the received-method decorator.
            Assert.IsType<ChangeMWSTValueCommand>(ObjectFactory.GetNamedInstance<ICommand>("F6"));
            Assert.IsType<ShowHideAccountsCommnad>(ObjectFactory.GetNamedInstance<ICommand>("F7"));
            Assert.IsType<MoveBruttoContainerCommand>(ObjectFactory.GetNamedInstance<ICommand>("F9"));
            Assert.IsType<AufRechnungVereinnahmtDecorator>(ObjectFactory.With<IBooking>(new BruttoBooking())
                                                              .GetInstance<IBooking>(COMPANY_MWSTTYPE.ZAHLUNGSEINGANG.ToString()));
            // On the test company, the read-only condition for its company type does not pass.
            Assert.False(ObjectFactory.GetNamedInstance<IReadOnlyVoucherCondition>(global.CurrentCompany.CompanyType.ToString()).Pass());
        }

        [Fact]
        public void CashExpenseWithVatIsBookedGrossOrNet()
        {
            // 108.10 gross at 8.1% splits into 100.00 net on 6100 and 8.10 input VAT on 11702; the
            // cash stamp 1000 is credited with the whole amount.
            IVoucherItem gross = NewVoucher("Unterhalt");
            Line(gross, "6100", 108.10m);
            int grossID = Book(gross, "1000");
            AssertRows(grossID, "S 6100 100.00", "S 11702 8.10", "H 1000 108.10");
            _Voucher voucher = Voucher(grossID);
            // The first voucher booked in this test gets number 2 and the next one gets 3.
            Assert.Equal(2, voucher.VoucherNum);
            Assert.Equal(108.10m, voucher.TotalAmount);
            Assert.Equal(8.10m, voucher.TotalMWST);
            Assert.True(voucher.IsBrutto);
            Assert.Equal("1000", voucher.HabenAccount.AccountNum.ToString());

            IVoucherItem net = NewVoucher("Unterhalt");
            ((IChangableVoucher)net).ChangeBookingsType("Netto");
            Line(net, "6100", 100m);
            int netID = Book(net, "1000");
            AssertRows(netID, "S 6100 100.00", "S 11702 8.10", "H 1000 108.10");
            Assert.False(Voucher(netID).IsBrutto);
            Assert.Equal(3, Voucher(netID).VoucherNum);
            Assert.Equal(108.10m, Voucher(netID).TotalAmount);

            // Two credits of 108.10 on cash give -216.20, while cost and input VAT are each
            // doubled.
            Assert.Equal(-216.20m, Saldo("1000"));
            Assert.Equal(200m, Saldo("6100"));
            Assert.Equal(16.20m, Saldo("11702"));
        }

        [Fact]
        public void InvoiceIsPaidInFullInPartWithSkontoOrLostUnderTheAgreedMethod()
        {
            int invoice = Invoice(1081m);
            // Under the agreed method the 81 VAT is owed at once on 2200, and the receivable 1100
            // holds the gross amount.
            AssertRows(invoice, "S 1100 1081.00", "H 3000 1000.00", "H 2200 81.00");
            Assert.False(Voucher(invoice).IsClosed);
            Assert.Equal(1081m, Voucher(invoice).OpenAmount);

            int full = Pay("ZahlungsEingang", invoice, 1081m, "1020");
            AssertRows(full, "S 1020 1081.00", "H 1100 1081.00");
            Assert.True(Voucher(invoice).IsClosed);
            Assert.Equal(0m, Voucher(invoice).OpenAmount);

            int second = Invoice(540.50m);
            // A part payment of 300 on 540.50 leaves 240.50 open, and the second payment closes
            // the invoice.
            AssertRows(Pay("ZahlungsEingang", second, 300m, "1020"), "S 1020 300.00", "H 1100 300.00");
            Assert.False(Voucher(second).IsClosed);
            Assert.Equal(240.50m, Voucher(second).OpenAmount);
            Pay("ZahlungsEingang", second, 240.50m, "1020");
            Assert.True(Voucher(second).IsClosed);

            // 2% Skonto: the 21.62 not paid reduce the revenue (3900) and the VAT owed.
            int third = Invoice(1081m);
            int skonto = Pay("ZahlungsEingang", third, 1059.38m, "1020", true);
            // 21.62 is 2% of 1081 and splits into 21.62 / 1.081 = 20.00 net and 1.62 VAT. The
            // receivable is cleared by the skonto together with the paid 1059.38.
            AssertRows(skonto, "S 1020 1059.38", "H 1100 21.62", "S 3900 20.00", "S 2200 1.62", "H 1100 1059.38");
            Assert.True(Voucher(third).IsClosed);
            Assert.Equal(0m, Voucher(third).OpenAmount);

            // Full loss (Debitorenverlust 3905): the net amount is lost, the VAT is no longer owed.
            int fourth = Invoice(1081m);
            int loss = Pay("ZahlungsEingang", fourth, 1081m, "3905");
            AssertRows(loss, "S 3905 1000.00", "S 2200 81.00", "H 1100 1081.00");
            Assert.True(Voucher(fourth).IsClosed);
            Assert.Equal(0m, Voucher(fourth).OpenAmount);

            // Traced: the bank gets 1081 + 300 + 240.50 + 1059.38 = 2680.88, and revenue is 1000 +
            // 500 + 1000 + 1000 = 3500. On 2200 the fourth invoice's 81 and its loss cancel. 3905
            // shows its debit as a negative.
            Assert.Equal(0m, Saldo("1100"));
            Assert.Equal(2680.88m, Saldo("1020"));
            Assert.Equal(3500m, Saldo("3000"));
            Assert.Equal(81m + 40.50m + 81m - 1.62m, Saldo("2200"));
            Assert.Equal(-1000m, Saldo("3905"));
            // None of these bookings raised a message box.
            Assert.Empty(messages);
        }

        [Fact]
        public void UnderTheReceivedMethodTheVatIsOwedWhenPaid()
        {
            // This changes the static current company; the finally block below restores the agreed
            // method for the other tests.
            global.CurrentCompany.CompanyMWSTType = COMPANY_MWSTTYPE.vereinnahmt;
            try
            {
                int invoice = Invoice(1081m);
                // Under the received method the invoice VAT waits on 22001 instead of 2200.
                AssertRows(invoice, "S 1100 1081.00", "H 3000 1000.00", "H 22001 81.00");

                int part = Pay("ZahlungsEingang", invoice, 540.50m, "1020");
                // The paid 540.50 contains 540.50 / 1.081 × 0.081 = 40.50 VAT, which moves from
                // 22001 to 2200 as owed.
                AssertRows(part, "S 1020 540.50", "H 1100 540.50", "H 2200 40.50", "S 22001 40.50");
                Assert.Equal(540.50m, Voucher(invoice).OpenAmount);

                int rest = Pay("ZahlungsEingang", invoice, 529.69m, "1020", true);
                // The rest is 540.50 open minus 529.69 paid = 10.81 skonto, split as 10.00 net to
                // 3900 and 0.81 off 22001. The paid 529.69 is 490.00 net plus 39.69 VAT, which
                // moves to 2200.
                AssertRows(rest, "S 1020 529.69", "H 1100 10.81", "S 3900 10.00", "S 22001 0.81",
                           "H 1100 529.69", "H 2200 39.69", "S 22001 39.69");
                Assert.True(Voucher(invoice).IsClosed);

                int lost = Invoice(1081m);
                // A loss clears the waiting VAT from 22001, so none of it becomes owed.
                AssertRows(Pay("ZahlungsEingang", lost, 1081m, "3905"), "S 3905 1000.00", "S 22001 81.00", "H 1100 1081.00");

                // 22001: 81 - 40.50 - 0.81 - 39.69 + 81 - 81 = 0. 2200: 40.50 + 39.69 = 80.19.
                Assert.Equal(0m, Saldo("22001"));
                Assert.Equal(80.19m, Saldo("2200"));
                Assert.Equal(0m, Saldo("1100"));
            }
            finally
            {
                global.CurrentCompany.CompanyMWSTType = COMPANY_MWSTTYPE.soll;
            }
        }

        [Fact]
        public void SupplierInvoiceIsPaid()
        {
            IVoucherItem purchase = NewVoucher("WarenEinkauf");
            Line(purchase, "4000", 1081m);
            int invoice = Book(purchase, "2000");
            // The purchase books 1000 cost, 81 claimable input VAT on 11701, and the gross amount
            // owed to the supplier on 2000.
            AssertRows(invoice, "S 4000 1000.00", "S 11701 81.00", "H 2000 1081.00");
            Assert.Equal(1081m, Voucher(invoice).OpenAmount);

            AssertRows(Pay("WirZahlen", invoice, 1081m, "1020"), "H 1020 1081.00", "S 2000 1081.00");
            Assert.True(Voucher(invoice).IsClosed);

            // Skonto taken: the purchase costs less (4900) and less input VAT can be claimed.
            purchase = NewVoucher("WarenEinkauf");
            Line(purchase, "4000", 1081m);
            int second = Book(purchase, "2000");
            AssertRows(Pay("WirZahlen", second, 1059.38m, "1020", true),
                       "H 1020 1059.38", "S 2000 21.62", "H 4900 20.00", "H 11701 1.62", "S 2000 1059.38");
            Assert.True(Voucher(second).IsClosed);

            // 11701 is 81 + 81 - 1.62 = 160.38, and the bank has paid out 1081 + 1059.38 =
            // 2140.38.
            Assert.Equal(0m, Saldo("2000"));
            Assert.Equal(160.38m, Saldo("11701"));
            Assert.Equal(-2140.38m, Saldo("1020"));
        }

        [Fact]
        public void CreditCardSalesAndPurchasesAreSettled()
        {
            IVoucherItem sale = NewVoucher("UmsatzVerkauf");
            Line(sale, "3000", 1081m);
            int card = Book(sale, "1030");
            // A card sale stays open on 1030 until the card company settles it.
            AssertRows(card, "S 1030 1081.00", "H 3000 1000.00", "H 2200 81.00");
            Assert.False(Voucher(card).IsClosed);

            // The card company pays 1050; its 31 commission goes to 3908, its VAT part back off 2200.
            int settled = Pay("KreditkartenKunden", card, 1050m, "1020", true);
            // 31 = 28.68 + 2.32, where 2.32 is 8.1% of 28.68, rounded. The commission and the 1050
            // together clear the 1081 on 1030.
            AssertRows(settled, "S 1020 1050.00", "H 1030 31.00", "S 3908 28.68", "S 2200 2.32", "H 1030 1050.00");
            Assert.True(Voucher(card).IsClosed);
            Assert.Equal(0m, Saldo("1030"));

            IVoucherItem purchase = NewVoucher("Buro");
            Line(purchase, "6500", 108.10m);
            int companyCard = Book(purchase, "2020");
            // The company card account 2020 holds the purchase as a liability until the bank
            // payment settles it.
            AssertRows(companyCard, "S 6500 100.00", "S 11702 8.10", "H 2020 108.10");
            AssertRows(Pay("KreditkartenFirma", companyCard, 108.10m, "1020"), "H 1020 108.10", "S 2020 108.10");
            Assert.True(Voucher(companyCard).IsClosed);
            Assert.Equal(0m, Saldo("2020"));
            // The bank shows the 1050 received minus the 108.10 paid.
            Assert.Equal(1050m - 108.10m, Saldo("1020"));
        }

        [Fact]
        public void ImportAndExportCarryTheirVatCodes()
        {
            IVoucherItem export = NewVoucher("Export");
            Line(export, "3000", 5000m);
            int exportID = Book(export, "1020");
            // The export carries no VAT amount; only the VAT code is set on the revenue row.
            AssertRows(exportID, "S 1020 5000.00", "H 3000 5000.00");
            Assert.Equal(MwstCodesSrv.GetMWSTCodeID(5), Row(exportID, "3000").VatCodeID);

            // Import of goods: the import VAT paid to customs (code 60) and the freight, no VAT.
            IVoucherItem goods = NewVoucher("ImportWaren");
            Line(goods, "11705", 81m);
            // The freight goes on the second line, so the stamp pays 81 + 200 = 281.
            Line(goods, "4000", 200m, AccountLineNumberInVoucher.SecondLine);
            int goodsID = Book(goods, "1020");
            AssertRows(goodsID, "S 11705 81.00", "S 4000 200.00", "H 1020 281.00");
            Assert.Equal(MwstCodesSrv.GetMWSTCodeID(60), Row(goodsID, "11705").VatCodeID);

            // Import of services: the Bezugsteuer is owed (code 50) and claimed back (code 60).
            IVoucherItem services = NewVoucher("ImportDienste");
            Line(services, "4400", 1000m);
            Line(services, "2200", 81m, AccountLineNumberInVoucher.SecondLine);
            Line(services, "11701", 81m, AccountLineNumberInVoucher.ThirdLine);
            int servicesID = Book(services, "1020");
            // The owed and the claimed 81 cancel, so the bank is credited only 1000, which is also
            // the voucher total.
            AssertRows(servicesID, "S 4400 1000.00", "H 2200 81.00", "S 11701 81.00", "H 1020 1000.00");
            Assert.Equal(MwstCodesSrv.GetMWSTCodeID(50), Row(servicesID, "4400").VatCodeID);
            Assert.Equal(MwstCodesSrv.GetMWSTCodeID(50), Row(servicesID, "2200").VatCodeID);
            Assert.Equal(MwstCodesSrv.GetMWSTCodeID(60), Row(servicesID, "11701").VatCodeID);
            Assert.Equal(1000m, Voucher(servicesID).TotalAmount);
            Assert.Equal(81m, Saldo("2200"));
        }

        [Fact]
        public void PayrollPaysTheGrossSalaryLessTheDeductions()
        {
            IVoucherItem payroll = NewVoucher("Lohn");
            Line(payroll, "5000", 5000m);
            Line(payroll, "2270", 400m, AccountLineNumberInVoucher.SecondLine);
            // Both deductions go to the same account on the second and third lines, and the bank
            // pays 5000 - 400 - 300 = 4300.
            Line(payroll, "2270", 300m, AccountLineNumberInVoucher.ThirdLine);
            int id = Book(payroll, "1020", "Lohn Mai");
            AssertRows(id, "S 5000 5000.00", "H 2270 400.00", "H 2270 300.00", "H 1020 4300.00");
            Assert.Equal(4300m, Voucher(id).TotalAmount);
            // 2270 is kept on its Haben side, so the deductions show as positive.
            Assert.Equal(700m, Saldo("2270"));
            Assert.Equal(5000m, Saldo("5000"));
        }

        [Fact]
        public void TaxAccountsAreClearedToTheVatSettlementAccount()
        {
            IVoucherItem sale = NewVoucher("UmsatzVerkauf");
            Line(sale, "3000", 1081m);
            Book(sale, "1000");
            IVoucherItem expense = NewVoucher("Unterhalt");
            Line(expense, "6100", 108.10m);
            Book(expense, "1000");

            IVoucherItem clearing = NewVoucher("SteuerkontenAusbuchen");
            // The new clearing voucher is prefilled from the saldos: 81 owed on 2200 and 8.10
            // input VAT on 11702, for a total of 81 - 8.10 = 72.90.
            Assert.Equal(81m, LineOf(clearing, "2200").BookAmount);
            Assert.Equal(8.10m, LineOf(clearing, "11702").BookAmount);
            Assert.Equal(72.90m, clearing.TotalAmount);
            int id = Book(clearing, "22009", "MWST Abrechnung");
            // Both tax accounts are emptied and the net 72.90 stays on 22009.
            AssertRows(id, "S 2200 81.00", "H 11702 8.10", "H 22009 72.90");
            Assert.Equal(0m, Saldo("2200"));
            Assert.Equal(0m, Saldo("11702"));
            Assert.Equal(72.90m, Saldo("22009"));
        }

        [Fact]
        public void TemplateBooksNothingAndPrefillsANewVoucher()
        {
            IVoucherItem rent = NewVoucher("Miete");
            Line(rent, "6000", 2000m);
            rent.StampAccountNumber = "1020";
            rent.VoucherText = "Miete Büro";
            rent.VoucherDate = DateTime.Today;
            // The bookings list is prepared before SaveAsTemplate, so the template stores its
            // rows.
            Assert.True(((IChangableVoucher)rent).TryPrepareBookingsList());
            ((IChangableVoucher)rent).SaveAsTemplate();
            int templateID = rent.VoucherID;

            _Voucher template = Voucher(templateID);
            Assert.True(template.IsTemplate);
            // A template gets number 0 and stores its rows, but the saldo of 1020 stays untouched.
            Assert.Equal(0, template.VoucherNum);
            AssertRows(templateID, "S 6000 2000.00", "H 1020 2000.00");
            Assert.Equal(0m, Saldo("1020"));
            Assert.Equal(templateID, TemplatesLoader.GetVoucherTemplates().Single().VoucherID);

            IVoucherItem fromTemplate = template.CreateNewVoucherItem();
            Assert.Equal("1020", fromTemplate.StampAccountNumber);
            Assert.Equal("Miete Büro", fromTemplate.VoucherText);
            Assert.Equal(2000m, LineOf(fromTemplate, "6000").BookAmount);
            int booked = Book(fromTemplate, fromTemplate.StampAccountNumber, fromTemplate.VoucherText);
            AssertRows(booked, "S 6000 2000.00", "H 1020 2000.00");
            // The voucher made from the template gets number 2, so the template used up no voucher
            // number; only this booking moves the saldo.
            Assert.Equal(2, Voucher(booked).VoucherNum);
            Assert.Equal(-2000m, Saldo("1020"));

            // After the deletion, no template remains.
            CommonVouchersManagement.DeleteTemplateVoucher(templateID);
            Assert.Empty(TemplatesLoader.GetVoucherTemplates());
        }

        [Fact]
        public void StornoReversesAVoucherAndIsRefusedWhereItMustNotBe()
        {
            IVoucherItem expense = NewVoucher("Unterhalt");
            Line(expense, "6100", 108.10m);
            int id = Book(expense, "1000", "Reparatur");
            // A voucher of the current year with no payments may be reversed.
            Assert.Equal(StornoVoucherCondition.Good, StornoManagement.CheckVoucherToStorno(id));

            IVoucherItem booked = VoucherItemProvider.FindVoucherItemByVoucherNumber(Voucher(id).VoucherNum.ToString());
            ((IDeletableVoucherItem)booked).Delete();
            Assert.True(Voucher(id).IsStorniert);
            _Voucher storno = VouchersStorage.GetNextVoucherByNumber(Voucher(id).VoucherNum);
            Assert.True(storno.IsStorno);
            Assert.Equal("Storno Beleg 2: Reparatur", storno.Text);
            AssertRows(storno.VoucherID, "H 6100 100.00", "H 11702 8.10", "S 1000 108.10");
            Assert.Equal("1000", VoucherItemProvider.FindVoucherItemByVoucherNumber(storno.VoucherNum.ToString()).StampAccountNumber);
            Assert.Equal(0m, Saldo("1000"));
            Assert.Equal(0m, Saldo("6100"));
            Assert.Equal(0m, Saldo("11702"));

            // Once reversed, both the original and the storno report Deleted.
            Assert.Equal(StornoVoucherCondition.Deleted, StornoManagement.CheckVoucherToStorno(id));
            Assert.Equal(StornoVoucherCondition.Deleted, StornoManagement.CheckVoucherToStorno(storno.VoucherID));

            int invoice = Invoice(1081m);
            int payment = Pay("ZahlungsEingang", invoice, 500m, "1020");
            // A partly paid invoice is refused.
            Assert.Equal(StornoVoucherCondition.OpenVoucherWithPayment, StornoManagement.CheckVoucherToStorno(invoice));
            // Reversing the payment opens the invoice again, and then it can be reversed.
            _Voucher paymentVoucher = Voucher(payment);
            StornoManagement.StornoVoucher(ref paymentVoucher);
            Assert.True(paymentVoucher.IsStorniert);
            Assert.Equal(1081m, Voucher(invoice).OpenAmount);
            Assert.Equal(StornoVoucherCondition.Good, StornoManagement.CheckVoucherToStorno(invoice));

            int lastYearVoucher;
            using (var dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                int year = DateTime.Today.Year - 1;
                var lastYear = new _year { YearFrom = new DateTime(year, 1, 1), YearTo = new DateTime(year, 12, 31), IsClosed = true };
                dc._years.InsertOnSubmit(lastYear);
                // The year is saved first, so its generated YearID exists when the voucher refers
                // to it.
                dc.SubmitChanges();
                var old = new _voucher { YearID = lastYear.YearID, VoucherNum = 5, CreatedDate = new DateTime(year, 6, 1), Text = "Alt" };
                dc._vouchers.InsertOnSubmit(old);
                dc.SubmitChanges();
                lastYearVoucher = old.VoucherID;
            }
            // A voucher from a closed earlier year is refused.
            Assert.Equal(StornoVoucherCondition.AnotherYear, StornoManagement.CheckVoucherToStorno(lastYearVoucher));
        }

        [Fact]
        public void BackupZipsTheCompanyFileEveryTenVouchers()
        {
            string zip = folder.File("sicherung.zip");
            // A manual backup zips one entry, the company file.
            Assert.True(BackupManager.BackupData(null, zip));
            using (ZipArchive archive = ZipFile.OpenRead(zip))
                Assert.Equal("firma.sdf", archive.Entries.Single().Name);

            for (int i = 1; i <= BackupManager.VouchersPerBackup; i++)
            {
                IVoucherItem expense = NewVoucher("Buro");
                Line(expense, "6500", 10m);
                Book(expense, "1000");
                // Called after each booking, this writes a zip to the company's backup folder only
                // on the VouchersPerBackup-th voucher and on none before it.
                BackupManager.BackupDataByVoucherAmount();
                Assert.Equal(i == BackupManager.VouchersPerBackup ? 1 : 0,
                             Directory.GetFiles(AlviroFileSystemSchema.CurrentCompanyBackupDirectory, "*.zip").Length);
            }
            // Ten expenses of 10.00 each come from cash, so the loop ran ten times.
            Assert.Equal(-100m, Saldo("1000"));
        }
    }
}
