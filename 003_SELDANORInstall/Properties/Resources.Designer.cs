namespace SELDANOR.Install.Properties
{
    /// <summary>
    /// The installer's resources (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("SELDANOR.Install.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The licence agreement, as RTF.
        /// </summary>
        internal static string License_Agreement
        {
            get { return ResourceManager.GetString("License_Agreement"); }
        }
    }
}
