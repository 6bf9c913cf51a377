/*
 * Exposes the pathSettings configuration section as read-only string properties. Each getter
 * reads, through the ConfigurationSection indexer, the attribute declared by its
 * ConfigurationProperty attribute. No property sets IsRequired, so every attribute is optional.
 * The section holds no logic of its own: values come back exactly as written, with no separator
 * added or removed, and callers combine them.
 */
using System.Configuration;

namespace VelleLio.Base.Handlers
{
    /// <summary>
    /// The pathSettings section of the configuration: the application's address and the folders where the program
    /// keeps its files (relative to RutaRaiz or SystemUrl, as each caller joins them).
    /// </summary>
    public class PathSettings : ConfigurationSection
    {
        /// <summary>
        /// The name given to ConfigurationProperty and the key passed to the indexer must be the
        /// same string; renaming only one of them leaves the getter no longer reading the declared
        /// attribute.
        /// </summary>
        [ConfigurationProperty("SystemUrl")]
        public string SystemUrl { get { return (string)base["SystemUrl"]; } }

        /// <summary>
        /// RutaRaiz is returned as written; nothing here checks that it exists or ends with a
        /// separator, so callers join it with the folder paths themselves.
        /// </summary>
        [ConfigurationProperty("RutaRaiz")]
        public string RutaRaiz { get { return (string)base["RutaRaiz"]; } }

        [ConfigurationProperty("RutaRaizEmpresa")]
        public string RutaRaizEmpresa { get { return (string)base["RutaRaizEmpresa"]; } }

        /// <summary>
        /// The Ruta folders below follow the same pattern: a new folder needs its own declared
        /// property, because an attribute in the section with no matching property makes loading
        /// the section fail.
        /// </summary>
        [ConfigurationProperty("RutaDoctosEmitidos")]
        public string RutaDoctosEmitidos { get { return (string)base["RutaDoctosEmitidos"]; } }

        [ConfigurationProperty("RutaAlmacen")]
        public string RutaAlmacen { get { return (string)base["RutaAlmacen"]; } }

        [ConfigurationProperty("RutaCertificados")]
        public string RutaCertificados { get { return (string)base["RutaCertificados"]; } }

        [ConfigurationProperty("RutaCertificadosContabilidad")]
        public string RutaCertificadosContabilidad { get { return (string)base["RutaCertificadosContabilidad"]; } }

        [ConfigurationProperty("RutaLogotipos")]
        public string RutaLogotipos { get { return (string)base["RutaLogotipos"]; } }

        [ConfigurationProperty("RutaCompras")]
        public string RutaCompras { get { return (string)base["RutaCompras"]; } }

        [ConfigurationProperty("RutaCBB")]
        public string RutaCBB { get { return (string)base["RutaCBB"]; } }

        [ConfigurationProperty("RutaFacturas")]
        public string RutaFacturas { get { return (string)base["RutaFacturas"]; } }

        [ConfigurationProperty("RutaCsv")]
        public string RutaCsv { get { return (string)base["RutaCsv"]; } }

        [ConfigurationProperty("RutaCargaEntrega")]
        public string RutaCargaEntrega { get { return (string)base["RutaCargaEntrega"]; } }

        [ConfigurationProperty("RutaEtiquetaCXP")]
        public string RutaEtiquetaCXP { get { return (string)base["RutaEtiquetaCXP"]; } }

        [ConfigurationProperty("RutaEtiquetaCXC")]
        public string RutaEtiquetaCXC { get { return (string)base["RutaEtiquetaCXC"]; } }

        [ConfigurationProperty("RutaEtiquetaCompra")]
        public string RutaEtiquetaCompra { get { return (string)base["RutaEtiquetaCompra"]; } }

        [ConfigurationProperty("RutaCircularSaldoCXP")]
        public string RutaCircularSaldoCXP { get { return (string)base["RutaCircularSaldoCXP"]; } }

        [ConfigurationProperty("RutaCircularSaldoCXC")]
        public string RutaCircularSaldoCXC { get { return (string)base["RutaCircularSaldoCXC"]; } }

        [ConfigurationProperty("RutaMapas")]
        public string RutaMapas { get { return (string)base["RutaMapas"]; } }

        [ConfigurationProperty("RutaPagare")]
        public string RutaPagare { get { return (string)base["RutaPagare"]; } }

        /// <summary>
        /// Like every property here, RutaTesoreria has no setter, so the value can only come from
        /// the configuration file.
        /// </summary>
        [ConfigurationProperty("RutaTesoreria")]
        public string RutaTesoreria { get { return (string)base["RutaTesoreria"]; } }
    }
}
