namespace Alviro.Buchhaltung.Properties {
    // The resources of the year-end closing screen: the background of its panel.
    internal partial class Resources {

        internal static System.Drawing.Bitmap fbTop {
            get {
                object obj = ResourceManager.GetObject("fbTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
