/*
 * Adds read-only bitmap properties to the partial Resources class. Each property looks up its own
 * key in the ResourceManager for resourceCulture and casts the result.
 */
namespace Alviro.Buchhaltung.Properties {
    // The resources of the VAT return screen: the images of its frame and buttons.
    internal partial class Resources {

        internal static System.Drawing.Bitmap mwstTopRight {
            get {
                // GetObject returns null for a key that is not in the resources; the cast then
                // gives a null Bitmap instead of throwing.
                object obj = ResourceManager.GetObject("mwstTopRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mwstZip {
            get {
                object obj = ResourceManager.GetObject("mwstZip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The key string must match the entry in the resource file exactly, so renaming one side
        /// without the other makes the property return null.
        /// </summary>
        internal static System.Drawing.Bitmap mwstTop {
            get {
                object obj = ResourceManager.GetObject("mwstTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mwstBottom {
            get {
                object obj = ResourceManager.GetObject("mwstBottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mwstRight {
            get {
                object obj = ResourceManager.GetObject("mwstRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap kontrolliste {
            get {
                object obj = ResourceManager.GetObject("kontrolliste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Save is only a resource key like its neighbours; reading it loads an image and stores
        /// nothing.
        /// </summary>
        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
