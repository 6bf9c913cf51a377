namespace VelleLio.Infraestructure.Helpers
{
    /// <summary>
    /// String constants shared by the services (usable as default parameter values).
    /// </summary>
    public static class StringHelper
    {
        /// <summary>The empty string.</summary>
        public const string Vacio = "";
    }
}
