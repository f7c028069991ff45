/*
 * Maps an account number to a stamp short name: the number "0" yields the fixed "Andere" label,
 * and any other number goes to the injected IAccountShortNameProvider. GetShortNameByNumber must
 * not be called after Dispose, which clears that provider reference.
 */
using System;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
	public class StampShortNameProvider : IDisposable
	{
		public const string AndereStampName = "Andere";

		private IAccountShortNameProvider accountShortNameProvider;
		private bool IsDisposed;

		public StampShortNameProvider(IAccountShortNameProvider _accountShortNameProvider)
		{
			accountShortNameProvider = _accountShortNameProvider;
		}

		public string GetShortNameByNumber(string accountNumber)
		{
			var result = string.Empty;
						
			// This is an exact string match, so "00" or " 0" go to the provider instead.
			if (accountNumber == "0")
				return AndereStampName;

			result = accountShortNameProvider.GetAccountShortNameByNum(accountNumber);
			
			return result;
		}

		#region IDisposable Members

		public void Dispose()
		{
			if (IsDisposed) return;
			accountShortNameProvider = null;
			IsDisposed = true;
		}

		#endregion
	}
}
