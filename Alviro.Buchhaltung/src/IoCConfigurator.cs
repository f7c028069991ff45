/*
 * Registers the accounting module's implementations in StructureMap's static ObjectFactory
 * container. Other code can then resolve voucher items, totals calculators, bookings, read-only
 * rules, storing strategies, open-bookings loaders, commands and open-booking decorators, mostly
 * by a string name. For a few interfaces, Use sets a default that is returned when no name is
 * asked for; every other entry is a named instance added with Add. Many names are built from
 * COMPANY_MWSTTYPE or COMPANY_TYPE members through ToString or string concatenation, so resolving
 * code has to compose exactly the same strings. The container is the only shared state, and
 * ConfigureIoC has to run before anything is resolved from it.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Commands;
using Alviro.Buchhaltung.Vouchers.TotalsCalculator;
using Alviro.Buchhaltung.Vouchers.VoucherItems;
using Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy;
using Alviro.Buchhaltung.Vouchers.OpenBookingsLoader;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Common;
using Alviro.Common.Controls.Adresses;
using Alviro.Common.Enums;
using Alviro.Common.Interfaces;
using DataAccess.Adressen;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;
using DataAccess.Buchhaltung.Buchen.VoucherReadOnlyCondition;
using DataAccess.Persistence;
using StructureMap;

namespace Alviro.Buchhaltung
{
    /// <summary>
    /// Holds no fields; its one method writes all configuration into the process-wide
    /// ObjectFactory, so every part of the program that resolves through ObjectFactory sees these
    /// registrations.
    /// </summary>
    public class IoCConfigurator
    {
        /// <summary>
        /// integrityRules is used in one place only: the single AdressesStorage object built during
        /// configuration. Because that ready-made object is handed to Use, every IAdressesStorage
        /// resolution returns that same instance rather than a new one.
        /// </summary>
        public void ConfigureIoC(IIntegrityRules integrityRules)
        {
            // All registrations go through the registry expression x inside this one Initialize
            // call, so there is one place to add a new voucher type's pieces.
            ObjectFactory.Initialize(x =>
                                         {
                                             //Ioc-VoucherItems
                                             x.For<IVoucherItem>().Use<
                                                 NewVoucherItem>();
                                             // Without a name, IVoucherItem resolves to
                                             // NewVoucherItem from Use above; each Add with Named
                                             // maps one voucher-type key, such as "UmsatzVerkauf",
                                             // to its own item class.
                                             x.For<IVoucherItem>().Add<
                                                 NewUmsatzVerkaufVoucherItem>().Named("UmsatzVerkauf");
                                             x.For<IVoucherItem>().Add<
                                                 NewLohnVoucherItem>().Named("Lohn");
                                             x.For<IVoucherItem>().Add<
                                                 NewImportDiensteVoucherItem>().Named("ImportDienste");
                                             x.For<IVoucherItem>().Add<
                                                 NewZinsertragVoucherItem>().Named("Zinsertrag");
                                             // NewOhneSteuerVoucherItem is registered under five
                                             // separate names, from "Export" down to
                                             // "ImportWaren"; each name is its own registration,
                                             // so removing one key does not affect the others.
                                             x.For<IVoucherItem>().Add<
                                                 NewOhneSteuerVoucherItem>().Named("Export");
                                             x.For<IVoucherItem>().Add<
                                                 NewOhneSteuerVoucherItem>().Named("ZinsenGebuhren");
                                             x.For<IVoucherItem>().Add<
                                                 NewOhneSteuerVoucherItem>().Named("PrivatEntnahme");
                                             x.For<IVoucherItem>().Add<
                                                 NewOhneSteuerVoucherItem>().Named("Arbeitgeberanteile");
                                             x.For<IVoucherItem>().Add<
                                                 NewOhneSteuerVoucherItem>().Named("ImportWaren");
                                             // "Sozialversicherung" and "Abschreibungen" share
                                             // NewVoucherItemWithSaldo.
                                             x.For<IVoucherItem>().Add<
                                                 NewVoucherItemWithSaldo>().Named("Sozialversicherung");
                                             x.For<IVoucherItem>().Add<
                                                 NewVoucherItemWithSaldo>().Named("Abschreibungen");
                                             x.For<IVoucherItem>().Add<
                                                 NewSteuerkontenAusbuchen>().Named("SteuerkontenAusbuchen");
                                             // "GutschriftLieferant" and "Eigenverbrauch" share
                                             // NewSaldosatzSensitiveVoucherItem.
                                             x.For<IVoucherItem>().Add<
                                                 NewSaldosatzSensitiveVoucherItem>().Named("GutschriftLieferant");
                                             x.For<IVoucherItem>().Add<
                                                 NewSaldosatzSensitiveVoucherItem>().Named("Eigenverbrauch");

                                             //IoC-TotalsRules
                                             x.For<ITotalsCalculator>().Use<
                                                 SumAllLinesTotalsCalculator>();
                                             // Names are scoped per interface, so the same key
                                             // ("UmsatzVerkauf", "Zinsertrag", "ImportDienste",
                                             // "Lohn", "SteuerkontenAusbuchen") can select a
                                             // voucher item and a totals calculator at once. A key
                                             // that has no named calculator here, such as
                                             // "Export", has none registered under that name; the
                                             // unnamed default is SumAllLinesTotalsCalculator.
                                             x.For<ITotalsCalculator>().Add<
                                                 FirstLineMinusSecondTotalsCalculator>().Named("UmsatzVerkauf");
                                             x.For<ITotalsCalculator>().Add<
                                                 FirstLineMinusSecondTotalsCalculator>().Named("Zinsertrag");
                                             x.For<ITotalsCalculator>().Add<
                                                 FirstLineMinusSecondTotalsCalculator>().Named("SteuerkontenAusbuchen");
                                             // "ZahlungsEingang" and "WirZahlen" share
                                             // OpenVoucherTotalsCalculator, and the same two keys
                                             // are used again for the open-bookings loaders and,
                                             // with a prefix, for storing strategies and
                                             // open-booking decorators.
                                             x.For<ITotalsCalculator>().Add<
                                                 OpenVoucherTotalsCalculator>().Named("ZahlungsEingang");
                                             x.For<ITotalsCalculator>().Add<
                                                 FirstLinePlusSecondMinusThirdTotalsCalculator>().Named("ImportDienste");
                                             x.For<ITotalsCalculator>().Add<
                                                 OpenVoucherTotalsCalculator>().Named("WirZahlen");
                                             x.For<ITotalsCalculator>().Add<
                                                 FirstLineMinusSecondMinusThirdTotalsCalculator>().Named("Lohn");

                                             //Ioc-Bookings
                                             x.For<IBooking>().Add<BruttoBooking>().Named("Brutto");
                                             // IBooking has no Use default, only named entries,
                                             // and the "Ohne Steuer" key contains a space, unlike
                                             // the other keys in this file, so callers must pass
                                             // that exact string.
                                             x.For<IBooking>().Add<NettoBooking>().Named("Netto");
                                             x.For<IBooking>().Add<OhneSteuerBooking>().Named("Ohne Steuer");
                                             x.For<IBooking>().Add<SaldosatzNettoBooking>().Named("SaldosatzNetto");

                                             // Enum ToString yields the member name, so these keys
                                             // are "ist", "soll" and "vereinnahmt"; "ist" and
                                             // "soll" both resolve to AufRechnungDefaultDecorator,
                                             // and only "vereinnahmt" gets
                                             // AufRechnungVereinnahmtDecorator. Renaming an enum
                                             // member silently changes the key.
                                             x.For<IBooking>().Add<AufRechnungDefaultDecorator>().
                                                 Named(COMPANY_MWSTTYPE.ist.ToString());
                                             x.For<IBooking>().Add<AufRechnungDefaultDecorator>().
                                                 Named(COMPANY_MWSTTYPE.soll.ToString());
                                             x.For<IBooking>().Add<AufRechnungVereinnahmtDecorator>().
                                                 Named(COMPANY_MWSTTYPE.vereinnahmt.ToString());

                                             //Ioc-ReadOnlyRules
                                             x.For<IReadOnlyVoucherCondition>().Add<ReadOnlyVoucherNormalCompany>().
                                                 Named(COMPANY_TYPE.Normal.ToString());
                                             // Read-only rules are keyed by company type, giving
                                             // "Normal", "Saldosatz" and "OhneSteuer", each with
                                             // its own condition class and no default.
                                             x.For<IReadOnlyVoucherCondition>().Add<ReadOnlyVoucherSaldosatzCompany>().
                                                 Named(COMPANY_TYPE.Saldosatz.ToString());
                                             x.For<IReadOnlyVoucherCondition>().Add<ReadOnlyVoucherOhneSteuerCompany>().
                                                 Named(COMPANY_TYPE.OhneSteuer.ToString());

                                             //Ioc-VoucherStoringStrategies
                                             x.For<IVoucherStoringStrategy>().Add<BookFullZahlungsEingangVoucherStoringStrategy>()
                                                 .Named("fullZahlungsEingang");
                                             // Concatenating an enum with strings calls ToString,
                                             // so this key is
                                             // "fulllossvereinnahmtZahlungsEingang". The "soll"
                                             // key maps to the Vereinbart class, and the "ist" key
                                             // maps to the same Vereinnahmt class as
                                             // "vereinnahmt".
                                             x.For<IVoucherStoringStrategy>().Add<FullLossVereinnahmtZahlungsEingang>()
                                                 .Named("fullloss" + COMPANY_MWSTTYPE.vereinnahmt+"ZahlungsEingang");
                                             x.For<IVoucherStoringStrategy>().Add<FullLossVereinbartZahlungsEingang>()
                                                 .Named("fullloss" + COMPANY_MWSTTYPE.soll + "ZahlungsEingang");
                                             x.For<IVoucherStoringStrategy>().Add<FullLossVereinnahmtZahlungsEingang>()
                                                 .Named("fullloss" + COMPANY_MWSTTYPE.ist + "ZahlungsEingang");
                                             // Payment strategies are keyed as "full" or "partial"
                                             // followed by the payment kind. For example, a
                                             // partial payment of kind "WirZahlen" resolves under
                                             // "partialWirZahlen".
                                             x.For<IVoucherStoringStrategy>().Add<BookPartialZahlungsEingangVoucherStoringStrategy>()
                                                 .Named("partialZahlungsEingang");
                                             x.For<IVoucherStoringStrategy>().Add<BookFullWirZahlenVoucherStoringStrategy>()
                                                 .Named("fullWirZahlen");
                                             // The WirZahlen full-loss keys follow the
                                             // ZahlungsEingang pattern: "soll" maps to
                                             // FullLossVereinbartWirZahlen, while "vereinnahmt"
                                             // and "ist" both map to FullLossVereinnahmtWirZahlen.
                                             x.For<IVoucherStoringStrategy>().Add<FullLossVereinbartWirZahlen>()
                                                 .Named("fullloss" + COMPANY_MWSTTYPE.soll + "WirZahlen");
                                             x.For<IVoucherStoringStrategy>().Add<FullLossVereinnahmtWirZahlen>()
                                                 .Named("fullloss" + COMPANY_MWSTTYPE.vereinnahmt + "WirZahlen");
                                             x.For<IVoucherStoringStrategy>().Add<FullLossVereinnahmtWirZahlen>()
                                                 .Named("fullloss" + COMPANY_MWSTTYPE.ist + "WirZahlen");
                                             x.For<IVoucherStoringStrategy>().Add<BookPartialWirZahlenVoucherStoringStrategy>()
                                                 .Named("partialWirZahlen");
                                             // The two credit-card kinds, "KreditkartenKunden" and
                                             // "KreditkartenFirma", each have a full and a partial
                                             // strategy but no full-loss entry.
                                             x.For<IVoucherStoringStrategy>().Add<BookFullKreditkartenKundenVoucherStoringStrategy>()
                                                 .Named("fullKreditkartenKunden");
                                             x.For<IVoucherStoringStrategy>().Add<BookPartialKreditkartenKundenVoucherStoringStrategy>()
                                                 .Named("partialKreditkartenKunden");
                                             x.For<IVoucherStoringStrategy>().Add<BookFullKreditkartenFirmaVoucherStoringStrategy>()
                                                 .Named("fullKreditkartenFirma");
                                             x.For<IVoucherStoringStrategy>().Add<BookPartialKreditkartenFirmaVoucherStoringStrategy>()
                                                 .Named("partialKreditkartenFirma");
                                             // BookVoucherStrategy is the unnamed default for
                                             // IVoucherStoringStrategy; the named entries below
                                             // are keyed by voucher or payment type.
                                             x.For<IVoucherStoringStrategy>().Use<BookVoucherStrategy>();
                                             // "KreditKarten" here is spelled with a capital K in
                                             // the middle, while the payment-kind keys use
                                             // "Kreditkarten"; the two sets are separate names.
                                             x.For<IVoucherStoringStrategy>().Add<BookToAufRechnungVoucherStrategy>().
                                                 Named("AufRechnung");
                                             x.For<IVoucherStoringStrategy>().Add<BookToKreditKartenVoucherStrategy>().
                                                 Named("KreditKarten");
                                             x.For<IVoucherStoringStrategy>().Add<BookImportDiensteVoucherStrategy>().
                                                 Named("ImportDienste");
                                             x.For<IVoucherStoringStrategy>().Add<BookImportWarenVoucherStrategy>().
                                                 Named("ImportWaren");
                                             x.For<IVoucherStoringStrategy>().Add<BookExportVoucherStrategy>().
                                                 Named("Export");
                                             x.For<IVoucherStoringStrategy>().Add<BookSteuerKontenAusbuchenStoringStrategy>().
                                                 Named("SteuerkontenAusbuchen");

                                             //Ioc-OpenBookingsLoaders
                                             x.For<IOpenBookingsLoader>().Add<ZahlungsEingangBookingsLoader>().
                                                 Named("ZahlungsEingang");
                                             // Loaders use the bare payment-kind keys, the same
                                             // suffixes that the "full", "partial" and "fullloss"
                                             // storing-strategy keys end with.
                                             x.For<IOpenBookingsLoader>().Add<WirZahlenBookingsLoader>().
                                                 Named("WirZahlen");
                                             x.For<IOpenBookingsLoader>().Add<KreditkartenKundenBookingsLoader>().
                                                 Named("KreditkartenKunden");
                                             x.For<IOpenBookingsLoader>().Add<KreditkartenFirmaBookingsLoader>().
                                                 Named("KreditkartenFirma");

                                             //Ioc-Commands
                                             x.For<ICommand>().Add<ChangeMWSTValueCommand>().Named("F6");
                                             // Commands are keyed by the names "F6", "F7" and
                                             // "F9"; there is no "F8" entry and no default.
                                             x.For<ICommand>().Add<ShowHideAccountsCommnad>().Named("F7");
                                             x.For<ICommand>().Add<MoveBruttoContainerCommand>().Named("F9");

                                             //Ioc-Helpers
                                             x.For<IAccountShortNameProvider>().Use(() =>
                                                                                    new
                                                                                    AccountsHelper());
                                             // StampShortNameProvider is registered under its own
                                             // concrete type, and its IAccountShortNameProvider
                                             // constructor argument is named here. The
                                             // IAccountShortNameProvider registration just above
                                             // builds a new AccountsHelper in a lambda each time
                                             // it is resolved.
                                             x.For<StampShortNameProvider>().Add<
                                                 StampShortNameProvider>().Ctor<IAccountShortNameProvider>();

                                             //Ioc-Controls
                                             x.For<IAdressesStorage>().Use(new
                                                                               AdressesStorage(integrityRules));

			      //Ioc-Zahlungsordner
			      x.For<IOpenBooking>().Add<ZahlungsEingangVereinbartBookingDecorator>().
				Named(COMPANY_MWSTTYPE.ist + "ZahlungsEingang");
			      // Open-booking decorators are keyed as tax mode plus payment kind, without the
			      // "full" or "fullloss" prefix, for example "sollZahlungsEingang". "ist" and
			      // "soll" share the Vereinbart decorator.
			      x.For<IOpenBooking>().Add<ZahlungsEingangVereinbartBookingDecorator>().
			              Named(COMPANY_MWSTTYPE.soll + "ZahlungsEingang");
			      // For "WirZahlen", "soll" and "ist" share WirZahlenVereinbartBookingDecorator,
			      // while "vereinnahmt" gets its own class two registrations further down.
			      x.For<IOpenBooking>().Add<WirZahlenVereinbartBookingDecorator>().
				      Named(COMPANY_MWSTTYPE.soll + "WirZahlen");
			      x.For<IOpenBooking>().Add<WirZahlenVereinbartBookingDecorator>().
				Named(COMPANY_MWSTTYPE.ist + "WirZahlen");
			      // The "vereinnahmt" keys are the only ones in this group that use the
			      // Vereinnahmt decorators, one for each payment kind.
			      x.For<IOpenBooking>().Add<WirZahlenVereinnahmtBookingDecorator>().
				Named(COMPANY_MWSTTYPE.vereinnahmt + "WirZahlen");
			      // Together with the earlier entries, this gives each of the three tax modes a
			      // decorator for both "ZahlungsEingang" and "WirZahlen", six keys in all.
			      x.For<IOpenBooking>().Add<ZahlungsEingangVereinnahmtBookingDecorator>().
				      Named(COMPANY_MWSTTYPE.vereinnahmt + "ZahlungsEingang");

		      });
	    }
    }
}
