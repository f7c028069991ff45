/*
 * Supplies "MWSTNormal2018.xml" as the XML file for the list MWSTNormal builds when the reports
 * prefix is "2018"; everything else comes from MWSTNormalZifferBase.
 */
using DataAccess.Finance;
using DataAccess;
using Alviro.Accounting;
using Alviro.Common;
using System.Xml.XPath;
using DataAccess.Buchhaltung;
using DataAccess.Buchhaltung.MWST;
using MWSTForms.global;

namespace MWSTForms
{
    public class MWSTNormalZiffers2018 : MWSTNormalZifferBase, RENBEZANormalZiffers
    {
        #region RENBEZANormalZiffers Members

        public string XmlFileName
        {
            get { return "MWSTNormal2018.xml"; }
        }

        #endregion
    }
}
