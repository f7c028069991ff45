/*
 * Adds two bitmap properties to the partial Resources class, each read by its key for
 * resourceCulture.
 */
namespace Alviro.Buchhaltung.Properties {
    // The resources of the statistics screen: the backgrounds of its panels.
    internal partial class Resources {

        internal static System.Drawing.Bitmap statistikBG {
            get {
                object obj = ResourceManager.GetObject("statistikBG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Returns null if the key is missing from the resources.
        /// </summary>
        internal static System.Drawing.Bitmap Vesy {
            get {
                object obj = ResourceManager.GetObject("Vesy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
