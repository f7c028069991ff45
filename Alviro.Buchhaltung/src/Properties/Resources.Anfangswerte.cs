namespace Alviro.Buchhaltung.Properties {
    // The resources of the opening values screen: the background of its button panel and
    // the image of "Buchen Kreditkarte"; the left panel background (also the journal's).
    internal partial class Resources {

        internal static System.Drawing.Bitmap buttons_bg_left {
            get {
                object obj = ResourceManager.GetObject("buttons_bg_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap buttons_bg {
            get {
                object obj = ResourceManager.GetObject("buttons_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap provesti32_new3 {
            get {
                object obj = ResourceManager.GetObject("provesti32_new3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
