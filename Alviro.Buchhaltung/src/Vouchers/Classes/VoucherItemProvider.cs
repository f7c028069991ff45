/*
 * Builds voucher items for the voucher screens. Extension methods step to the next or previous
 * stored voucher by number; a found database voucher is wrapped in a booked item class chosen by
 * its VoucherTypeID. When no voucher exists there, they fall back to a fresh, unbooked item of the
 * current type. New items are resolved through the StructureMap ObjectFactory, keyed by the
 * schema's Ref string. A new item can also be seeded from a stored template voucher, whose
 * bookings replace the item's default ones.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.VoucherItems;
using Alviro.Common;
using Alviro.Common.Interfaces;
using Alviro.Common.ExtensionMethods;
using StructureMap;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
	internal static class VoucherItemProvider
	{
		public static IVoucherItem GetNextVoucherItem(this IVoucherItem currentVoucher)
		{
			// A null current voucher yields a NullVoucherItem without any storage lookup.
			if (currentVoucher == null)
				return new NullVoucherItem();

			IVoucherItem result;
			// When storage has no voucher after this number, moving past the last voucher opens a
			// new empty voucher of the same schema.
			var nextVoucher = DataAccess.Buchhaltung.Buchen.VouchersStorage.GetNextVoucherByNumber(currentVoucher.VoucherNumber);
			if (nextVoucher != null)
			{
				result = CreateBookedVoucherItem(nextVoucher);
			}
			else
			{
				result = CreateNewVoucherItem(currentVoucher.voucherTypeSchema);
			}
			return result;
		}

		public static IVoucherItem GetPrevVoucherItem(this IVoucherItem currentVoucher)
		{
			if (currentVoucher == null)
				return new NullVoucherItem();

			IVoucherItem result;
			// Here nextVoucher holds the preceding voucher; stepping back before the first one
			// also gives a new voucher of the same schema.
			var nextVoucher = DataAccess.Buchhaltung.Buchen.VouchersStorage.GetPrevVoucherByNumber(currentVoucher.VoucherNumber);
			if(nextVoucher != null)
			{
				result = CreateBookedVoucherItem(nextVoucher);
			}
			else
			{
				result = CreateNewVoucherItem(currentVoucher.voucherTypeSchema);
			}
			return result;
		}

		static IVoucherItem CreateBookedVoucherItem(DataAccess._Voucher dbVoucher)
		{
			IVoucherItem result = null;
			// Type IDs 2, 8, 29 and 30 load as open-booking vouchers, 10 loads as import services
			// with VAT percent zeroed, and every other ID uses the plain booked item.
			switch (dbVoucher.VoucherTypeID)
			{
				case 2:
				case 8:
				case 29:
				case 30:
					result = new BookedOpenVoucherItem(dbVoucher);
					break;
				case 10:
					result = new BookedImportDiensteItem(dbVoucher);
					break;
				default:
					result = new BookedVoucherItem(dbVoucher);
					break;
			}
			return result??new NullVoucherItem();
		}
	
		public static IVoucherItem CreateNewVoucherItem(IVoucherTypeSchema voucherTypeSchema)
		{
			switch (voucherTypeSchema.Ref)
			{
				case "UmsatzVerkauf":
				case "Lohn":
				case "ImportDienste":
				case "ImportWaren":
				case "Zinsertrag":
				case "Sozialversicherung":
				case "Abschreibungen":
				case "SteuerkontenAusbuchen":
				case "Export":
				case "PrivatEntnahme":
				case "Arbeitgeberanteile":
				case "ZinsenGebuhren":
				case "GutschriftLieferant":
				case "Eigenverbrauch":
					// These types are resolved as named IVoucherItem instances under their Ref,
					// with the schema supplied as a constructor argument through With.
					return ObjectFactory.With(voucherTypeSchema).GetInstance<IVoucherItem>(voucherTypeSchema.Ref);
				case "ZahlungsEingang":
				case "WirZahlen":
				case "KreditkartenKunden":
				case "KreditkartenFirma":
					// Payment and credit-card types get an open-voucher item wired to a named
					// open-bookings loader and two storing strategies looked up as "full"+Ref and
					// "partial"+Ref, e.g. "fullWirZahlen" and "partialWirZahlen".
					var item = new NewOpenVoucherItem(voucherTypeSchema,
						ObjectFactory.GetNamedInstance<IOpenBookingsLoader>(voucherTypeSchema.Ref), 
						ObjectFactory.GetNamedInstance<Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy.IVoucherStoringStrategy>("full"+ voucherTypeSchema.Ref),
						ObjectFactory.GetNamedInstance<Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy.IVoucherStoringStrategy>("partial"+ voucherTypeSchema.Ref));
					return item;
				default:
					// Any other Ref uses the default IVoucherItem registration, including types
					// such as Miete or Buro that VoucherFormLoader does know.
					return ObjectFactory.With(voucherTypeSchema).GetInstance<IVoucherItem>();
			}
		}

		public static IVoucherItem CreateNewVoucherItem(this DataAccess._Voucher _template)
		{
			// The voucher is reloaded by ID, so type and bookings come from storage, while date,
			// text and address are taken from the object passed in.
			var template = DataAccess.Buchhaltung.Buchen.VouchersStorage.GetVoucherByID(_template.VoucherID);

			var voucherTypeStructure = VoucherTypeElementManager.GetVoucherTypeStructure(template.VoucherTypeID.Value);
			var item = CreateNewVoucherItem(voucherTypeStructure);
			// The default bookings the new item was created with are removed, leaving only the
			// template's bookings; this treats the item as IChangableVoucher.
			item.As<IChangableVoucher>().RemoveRangeBooings(item.BookingsList);

			var templateVoucher = new Vouchers.VoucherItems.TemplateVoucher(template, voucherTypeStructure);
			item.AddRangeBookings(templateVoucher.GetBookingsList());
			item.StampAccountNumber = templateVoucher.GetStampAccountNumber();
			item.VoucherDate = _template.CreatedDate;
			item.VoucherText = _template.Text;
			// A missing address becomes 0.
			item.AddressID = _template.AddressID ?? 0;
			item.IsCreatedFromTemplate = true;

			return item;
		}

		/// <summary>
		/// Returns null, not a NullVoucherItem, when no voucher has that number, unlike the
		/// navigation methods.
		/// </summary>
		public static IVoucherItem FindVoucherItemByVoucherNumber(string voucherNumber)
		{
			var voucher = DataAccess.Buchhaltung.Buchen.VouchersStorage.GetVoucherByNumber(voucherNumber);
			if (voucher != null)
			{
				return CreateBookedVoucherItem(voucher);
			}
			return null;
		}
	}
}
