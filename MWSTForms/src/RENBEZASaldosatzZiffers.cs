/*
 * Declares the Saldosatz counterpart of the MWST calculation contract. MWSTSaldosatz keeps one
 * instance in its list field, filled by MWSTSaldosatzZiffers or MWSTSaldosatzZiffers2018. It reads
 * XmlFileName, LoadData, SetPeriodClosed, GetKontrolliste and MWSTPeriodDates.dateTo from it.
 */
using System;
using System.Collections.Generic;
using DataAccess.Buchhaltung.MWST;
using DataAccess;

namespace MWSTForms
{
	internal interface RENBEZASaldosatzZiffers
    {
		#region Properties

		decimal Ziffer200 { get; set; }

		decimal Ziffer205 { get; set; }

		decimal Ziffer220 { get; set; }

		decimal Ziffer221 { get; set; }

		decimal Ziffer225 { get; set; }

		decimal Ziffer230 { get; set; }

		decimal Ziffer235 { get; set; }

		decimal Ziffer280 { get; set; }

		decimal Ziffer289 { get; set; }

		decimal Ziffer299 { get; set; }

		decimal Ziffer320Leistung { get; set; }

		decimal Ziffer320Steuer { get; set; }

		decimal Ziffer321Leistung { get; set; }

		decimal Ziffer321Steuer { get; set; }

		decimal Ziffer330Leistung { get; set; }

		decimal Ziffer330Steuer { get; set; }

		decimal Ziffer331Leistung { get; set; }

		decimal Ziffer331Steuer { get; set; }

		decimal Ziffer380Leistung { get; set; }

		decimal Ziffer380Steuer { get; set; }

		decimal Ziffer381Leistung { get; set; }

		decimal Ziffer381Steuer { get; set; }

		decimal Ziffer399 { get; set; }

        decimal Ziffer470 { get; set; }

        decimal Ziffer471 { get; set; }

        decimal Ziffer479 { get; set; }

        decimal Ziffer500 { get; set; }

        decimal Ziffer510 { get; set; }

        decimal Ziffer900 { get; set; }

        decimal Ziffer910 { get; set; }   

        /// <summary>
        /// The rates are float, while every amount is decimal.
        /// </summary>
        float Satz320 { get; set; }

        float Satz321 { get; set; }

        float Satz330 { get; set; }

        float Satz331 { get; set; }

        string CalculationType { get; set; }

        int MWSTPeriod { get; set; }

        /// <summary>
        /// MWSTSaldosatz takes the report's DateTo, Quartal and Year from dateTo here, so it must
        /// be set by LoadData.
        /// </summary>
        DatePeriod MWSTPeriodDates { get; set; }

        string MWSTPeriodString { get; set; }

        string XmlFileName { get; }

        string YearNumber { get; set; }

		#endregion

        void CalculateZiffersBrutto(DateTime dateFrom, DateTime dateTo);

        void CalculateZiffersNetto(DateTime dateFrom, DateTime dateTo);

		void Dispose();

		void SetPeriod(int mwstPeriod, DateTime dateFrom, DateTime dateTo);

        /// <summary>
        /// MWSTSaldosatz passes its period number as text, for example "3".
        /// </summary>
        void SetPeriodClosed(string semestr);

        void LoadData(DateTime dateFrom, DateTime dateTo, bool isBruttoCalculation, int mwstPeriod);

        /// <summary>
        /// No GetAdminKontrolliste is declared here, so MWSTSaldosatz builds its admin list from
        /// this method.
        /// </summary>
        List<MWSTCodeBookingItem> GetKontrolliste();
	}
}
