/*
 * Turns a voucher type name into its form. A switch maps each known name to a form class in the
 * Incoming, Outgoing, Salary or Special namespace and passes the optional voucher item to its
 * constructor, so the same form can show an existing or a new voucher. Unknown names, and
 * exceptions thrown while a form is constructed, both yield a NullVoucherForm carrying an error
 * text. The caller therefore gets a form object rather than an exception from a form constructor.
 */
using System;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Common;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
	internal class VoucherFormLoader
	{		
		public static Alviro.Interfaces.IVoucherForm LoadVoucherForm(string voucherTypeName, IVoucherItem item = null)
		{
			Alviro.Interfaces.IVoucherForm result;
			try
			{
				// Names are matched exactly and case-sensitively; a differently cased name lands
				// in the default branch.
				switch (voucherTypeName)
				{
					case "UmsatzVerkauf": result = new Incoming.UmsatzVerkauf(item); break;
					case "VerkaufAnlagen": result = new Incoming.VerkaufAnlagen(item); break;
					case "Umsatzsteuer": result = new Special.Umsatzsteuer(item); break;
					case "KreditkartenKunden": result = new Special.KreditkartenKunden(item); break;
					case "KreditkartenFirma": result = new Special.KreditkartenFirma(item); break;
					case "Abschreibungen": result = new Special.Abschreibungen(item); break;
					case "Lohn": result = new Salary.Lohn(item); break;
					case "Export": result = new Incoming.Export(item); break;
					case "Geldtransfer": result = new Special.Geldtransfer(item); break;
					case "Zinsertrag": result = new Incoming.Zinsertrag(item); break;
					case "ZinsenGebuhren": result = new Special.ZinsenGebuhren(item); break;
					case "ZahlungsEingang": result = new Incoming.ZahlungsEingang(item); break;
					case "VorschussAnMitarbeite": result = new Salary.VorschussAnMitarbeite(item); break;
					case "Arbeitgeberanteile": result = new Salary.Arbeitgeberanteile(item); break;
					case "WirZahlen": result = new Outgoing.WirZahlen(item); break;
					case "ImportWaren": result = new Outgoing.ImportWaren(item); break;
					case "ImportDienste": result = new Outgoing.ImportDienste(item); break;
					case "UbrigerAufwand": result = new Special.UbrigerAufwand(item); break;
					case "GutschriftLieferant": result = new Incoming.GutschriftLieferant(item); break;
					case "Unterhalt": result = new Outgoing.Unterhalt(item); break;			
					case "SteuerkontenAusbuchen": result = new Special.SteuerkontenAusbuchen(item); break;
					case "PrivatEntnahme": result = new Salary.PrivatEntnahme(item); break;
					case "Fremdarbeiten": result = new Salary.Fremdarbeiten(item); break;
					case "Miete": result = new Outgoing.Miete(item); break;
					case "Anschaffung": result = new Outgoing.Anschaffung(item); break;
					case "Werbung": result = new Outgoing.Werbung(item); break;
					case "GutschriftKunde": result = new Outgoing.GutschriftKunde(item); break;
					case "WarenEinkauf": result = new Outgoing.WarenEinkauf(item); break;
					case "Buro": result = new Outgoing.Buro(item); break;
					case "Sozialversicherung": result = new Salary.Sozialversicherung(item); break;
					case "Eigenverbrauch": result = new Salary.Eigenverbrauch(item); break;

						
						
					// Any name without a case, including null, falls here, and the error form's
					// message is just the name plus a trailing space.
					default: result = CreateErrorVoucher(voucherTypeName); break;
				}
			}
			catch (Exception _ex)
			{
				// The message joins the type name, the exception message, a CR-LF and the inner
				// exception text (empty when there is none), e.g. "Lohn:boom \r\n" when the Lohn
				// constructor throws without an inner exception.
				result = CreateErrorVoucher(string.Format("{0}:{1} \r\n{2}",voucherTypeName,_ex.Message,_ex.InnerException));
			}			
			return result;		
			
		}

		/// <summary>
		/// Wraps the message in a NullVoucherForm, appending one space.
		/// </summary>
		private static NullVoucherForm CreateErrorVoucher(string errorMessage)
		{
			return new NullVoucherForm(string.Format("{0} ",errorMessage));
		}
	}
}
