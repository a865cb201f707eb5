namespace Fiscalizador_VE.Properties
{
    /// <summary>
    /// Imágenes de la aplicación (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Fiscalizador_VE.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap CONECCION_OK => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CONECCION_OK");

        internal static global::System.Drawing.Bitmap CONECCION_ERROR => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CONECCION_ERROR");

        internal static global::System.Drawing.Bitmap CONECTANDO_GIF => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CONECTANDO_GIF");

        internal static global::System.Drawing.Bitmap unlockp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("unlockp");
    }
}
