namespace OraclePermissionGeneratorViewPresenterModel.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager =
            new ResourceManager("OraclePermissionGeneratorViewPresenterModel.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// The About window's picture, a blank placeholder.
        /// </summary>
        internal static Bitmap Database_security
        {
            get { return (Bitmap)resourceManager.GetObject("Database_security"); }
        }
    }
}
