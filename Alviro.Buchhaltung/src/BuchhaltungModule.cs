/*
 * Implements the module contract for the bookkeeping part. It supplies the navigation structure as
 * an XML string from the assembly resources and a restriction list, and turns a navigation keyword
 * into a screen. Each call to OnFormRequest builds a new control for the keyword and hands it to
 * ContentToHolderLoader.ActivateView, so a screen opened twice is two separate instances. A
 * keyword the switch does not know opens nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alviro.Common.Utils;
using Alviro.Interfaces;

namespace Alviro.Buchhaltung
{
    /// <summary>
    /// The bookkeeping module: its navigation and the screens behind each keyword.
    /// </summary>
    public class BuchhaltungModule : IModule
    {
        public const string ModuleName = "Finz";

        public BuchhaltungModule(DataAccess.Persistence.IntegrityCenter integrityCenter)
        {
        }

        public string ModuleStructureXml
        {
            // Read through the generated Resources class on every access; the resource itself is
            // not held by the module.
            get { return Alviro.Buchhaltung.Properties.Resources.ModuleStructure; }
        }

        public List<Type> RestrictionList
        {
            // A new list is built on each read, so a caller that adds to or removes from it does
            // not change what later reads return.
            get { return new List<Type> { typeof(BookingsNumberRestriction) }; }
        }

        public void Init()
        {
        }

        public void OnFormRequest(string keyword)
        {
            Control control = null;
            // String cases match ordinally and case-sensitively, so "Journal" or "journal "
            // matches no case and leaves control null.
            switch (keyword)
            {
                case "spezial":
                    // The booking screen scrolls when the window is narrower than it was drawn.
                    var buchen = new Buchen.spezial();
                    buchen.AutoScrollMinSize = buchen.Size;
                    control = buchen;
                    break;
                case "freiebuchung":
                    control = new Buchen.freieBuchung();
                    break;
                case "anfangswerte":
                    control = new Buchen.Anfangswerte();
                    break;
                case "journal":
                    control = new Auswertungen.journal();
                    break;
                case "mwst":
                    control = new Auswertungen.MWST();
                    break;
                case "jahresabschluss":
                    control = new Buchhaltung.Jahresabschluss.Jahresabschluss();
                    break;
                case "drucke":
                    control = new Auswertungen.drucke();
                    break;
                case "statistik":
                    control = new Auswertungen.statistik();
                    break;
            }
            // Null here means the keyword was unknown; nothing is activated and no error is
            // raised.
            if (control != null)
                ContentToHolderLoader.ActivateView(control);
        }
    }
}
