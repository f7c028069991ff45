/*
 * Declares the contract for a printable form: its name and fitting company type, definitive
 * printing and period closing, data calculation over a date range, and the report file, data
 * sources and parameters given to the WinForms report viewer.
 */
using Alviro.Common.Enums;
using DataAccess.Buchhaltung.MWST;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;

namespace RENBEZAForm
{
    public interface RENBEZAForm
    {
        string GetFormName();
        COMPANY_TYPE FitsOnlyToThisCompanyType { get; }
        string GetXmlFileName();
        bool IsDefault { get; }

        void SetDefinitivPrinting(bool isDefinitiv, string definitivSign);
        void SetReportDateFrom(DateTime reportPeriodDateFrom, int period);
        MWSTPrintingConditions IsAllowedDefinitivPrinting();
        void CloseCurrentPeriod();

        void CalculateData(DateTime dateFrom, DateTime dateTo, bool isBruttoCalculation);
        string GetReportFileName();

        /// <summary>
        /// The main report and the two control lists each supply their own ReportDataSource array.
        /// </summary>
        ReportDataSource[] GetReportDateSources();
        ReportDataSource[] GetKontrollisteDataSources();
        List<ReportParameter> GetReportParameters();
        ReportDataSource[] GetAdminKontrollisteDataSources();
    }
}
