namespace Alviro.Buchhaltung.Properties {
    // The resources of the journal: the images of its admin panel.
    internal partial class Resources {

        internal static System.Drawing.Bitmap geldtransfer1 {
            get {
                object obj = ResourceManager.GetObject("geldtransfer1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
