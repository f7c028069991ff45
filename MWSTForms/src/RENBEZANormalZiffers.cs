/*
 * Declares the contract for an MWST calculation object that holds decimal amounts per Ziffer
 * number, filled for a date range as brutto or netto. LoadData takes the range, the brutto flag
 * and the period. The period members hold the period number, its dates and its text. Kontrolliste
 * lists of MWSTCodeBookingItem back the detail reports.
 */
using System;
using System.Collections.Generic;
using DataAccess.Buchhaltung.MWST;
using DataAccess;

namespace MWSTForms
{
	internal interface RENBEZANormalZiffers
	{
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

		/// <summary>
		/// From Ziffer300 to Ziffer381, each number has a Leistung and a Steuer amount.
		/// </summary>
		decimal Ziffer300Leistung { get; set; }

		decimal Ziffer300Steuer { get; set; }

		decimal Ziffer301Leistung { get; set; }

		decimal Ziffer301Steuer { get; set; }

		decimal Ziffer310Leistung { get; set; }

		decimal Ziffer310Steuer { get; set; }

		decimal Ziffer311Leistung { get; set; }

		decimal Ziffer311Steuer { get; set; }

		decimal Ziffer340Leistung { get; set; }

		decimal Ziffer340Steuer { get; set; }

		decimal Ziffer341Leistung { get; set; }

		decimal Ziffer341Steuer { get; set; }

		decimal Ziffer380Leistung { get; set; }

		decimal Ziffer380Steuer { get; set; }

		decimal Ziffer381Leistung { get; set; }

		decimal Ziffer381Steuer { get; set; }

		decimal Ziffer399 { get; set; }

		decimal Ziffer400 { get; set; }

		decimal Ziffer405 { get; set; }

		decimal Ziffer410 { get; set; }

		decimal Ziffer415 { get; set; }

		decimal Ziffer420 { get; set; }

		decimal Ziffer479 { get; set; }

		decimal Ziffer500 { get; set; }

		decimal Ziffer510 { get; set; }

		decimal Ziffer900 { get; set; }

		decimal Ziffer910 { get; set; }

		string CalculationType { get; set; }

		void CalculateZiffersBrutto(DateTime dateFrom, DateTime dateTo);

		void CalculateZiffersNetto(DateTime dateFrom, DateTime dateTo);

		int MWSTPeriod { get; set; }

		DatePeriod MWSTPeriodDates { get; set; }

		string MWSTPeriodString { get; set; }

		/// <summary>
		/// Stores the period number together with its start and end dates.
		/// </summary>
		void SetPeriod(int mwstPeriod, DateTime dateFrom, DateTime dateTo);

		/// <summary>
		/// The period is passed as a string, not as an int.
		/// </summary>
		void SetPeriodClosed(string quartal);

        string XmlFileName { get; }

        string YearNumber { get; set; }

        void LoadData(DateTime dateFrom, DateTime dateTo, bool isBruttoCalculation, int mwstPeriod);

        List<MWSTCodeBookingItem> GetKontrolliste();

        /// <summary>
        /// Declared in addition to GetKontrolliste, as a separate list.
        /// </summary>
        List<MWSTCodeBookingItem> GetAdminKontrolliste();
	}
}
