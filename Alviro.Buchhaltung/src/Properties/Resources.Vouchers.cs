/*
 * Adds the booking screen's entries to the partial Resources class: one string property and a set
 * of bitmap properties. Each property performs a fresh lookup for resourceCulture on every access.
 * A missing key yields null rather than an exception.
 */
namespace Alviro.Buchhaltung.Properties {
    // The resources of the booking screen: the voucher-type catalogue and the images of
    // the booking screen, its voucher forms and stamps.
    internal partial class Resources {

        /// <summary>
        ///   Looks up a localized string: the voucher-type catalogue (groups, types, stamps) that VoucherTypeElementManager reads.
        /// </summary>
        internal static string VouchersStructure {
            // Unlike the bitmaps around it, this entry is read with GetString, so it must be
            // stored as a string resource; any other resource type there makes the lookup fail.
            get {
                // Because resourceCulture is passed, a culture-specific copy of the catalogue
                // would be chosen over the neutral one when present.
                return ResourceManager.GetString("VouchersStructure", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap new32 {
            get {
                object obj = ResourceManager.GetObject("new32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap drucke {
            get {
                object obj = ResourceManager.GetObject("drucke", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap buchen21 {
            get {
                object obj = ResourceManager.GetObject("buchen21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key and property name are identical here as elsewhere; renaming the property alone keeps
        /// the lookup working, but renaming the key alone makes it return null.
        /// </summary>
        internal static System.Drawing.Bitmap neue_beleg_from_templ {
            get {
                object obj = ResourceManager.GetObject("neue_beleg_from_templ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap loschen {
            get {
                object obj = ResourceManager.GetObject("loschen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap vorlage_speichern1 {
            get {
                object obj = ResourceManager.GetObject("vorlage_speichern1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap new1 {
            get {
                object obj = ResourceManager.GetObject("new1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap beleg_suchen {
            get {
                object obj = ResourceManager.GetObject("beleg_suchen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap prev1 {
            get {
                object obj = ResourceManager.GetObject("prev1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap next {
            get {
                object obj = ResourceManager.GetObject("next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop1 {
            get {
                object obj = ResourceManager.GetObject("stop1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_down {
            get {
                object obj = ResourceManager.GetObject("arrow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_up {
            get {
                object obj = ResourceManager.GetObject("arrow_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap schreiben32 {
            get {
                object obj = ResourceManager.GetObject("schreiben32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Read like the others on each access, so a caller that needs the image repeatedly can
        /// keep the returned bitmap instead of looking it up again.
        /// </summary>
        internal static System.Drawing.Bitmap stamp_holder_bg {
            get {
                object obj = ResourceManager.GetObject("stamp_holder_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
