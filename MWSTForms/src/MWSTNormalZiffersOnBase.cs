/*
 * Supplies "MWSTNormal.xml" as the XML file for the list MWSTNormal builds for any prefix other
 * than "2018"; the property is virtual, so subclasses can replace it.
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
    public class MWSTNormalZiffers : MWSTNormalZifferBase, RENBEZANormalZiffers
    {
        #region RENBEZANormalZiffers Members
        
        public virtual string XmlFileName
        {
            get { return "MWSTNormal.xml"; }
        }

        #endregion
    }

}
