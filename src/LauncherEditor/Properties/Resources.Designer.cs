namespace configEditor.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("configEditor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The launcher config that File > New From Template starts from, its lines separated by CRLF.
        /// </summary>
        internal static string template
        {
            get { return ResourceManager.GetString("template"); }
        }
    }
}
