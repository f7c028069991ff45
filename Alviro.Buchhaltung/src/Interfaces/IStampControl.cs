/*
 * Contract for a stamp control: setting up, defaulting or writing a stamp from an account number
 * and date, setting a caption, showing closed-voucher details, and switching to read-only.
 */
using System;

using DataAccess.Buchhaltung.Buchen;
using Alviro.Common.Interfaces;


namespace Alviro.Buchhaltung.Interfaces
{
    public interface IStampControl
    {
        void SetUpNewStamp (string accountNumber, DateTime date);
        void SetDefaultStamp (string accountNumber, DateTime date);
        void SetCaption (string text);
        void SetStampText (string accountNumber, DateTime date);
        void SetDetailsForClosedVoucher (int _belegeNr, string stampAccountNumber, DateTime date);
        void ToReadOnly();
    }
}
