using System.Configuration;

namespace VelleLio.Base.Handlers
{
    /// <summary>
    /// Configuracion de cada uno de los servicios
    /// </summary>
    public class PACSettings : ConfigurationElement
    {
        /// <summary>
        /// Obtiene el nombre del PAC
        /// </summary>
        [ConfigurationProperty("Nombre")]
        public string Nombre
        {
            get { return ((string)base["Nombre"]); }
        }

        /// <summary>
        /// Obtiene el id
        /// </summary>
        [ConfigurationProperty("id")]
        public int Id
        {
            get { return ((int)base["id"]); }
        }

        /// <summary>
        /// Obtiene el valor
        /// </summary>
        [ConfigurationProperty("value")]
        public string Value
        {
            get { return ((string)base["value"]); }
        }

        /// <summary>
        /// Obtiene el UsuarioPrueba
        /// </summary>
        [ConfigurationProperty("UsuarioPrueba")]
        public string UsuarioPrueba
        {
            get { return ((string)base["UsuarioPrueba"]); }
        }

        /// <summary>
        /// Obtiene el ContrasenaPrueba
        /// </summary>
        [ConfigurationProperty("ContrasenaPrueba")]
        public string ContrasenaPrueba
        {
            get { return ((string)base["ContrasenaPrueba"]); }
        }
    }

    /// <summary>
    /// Colecion de Configuracion
    /// </summary>
    public class ListPACCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new PACSettings();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((PACSettings)(element)).Id;
        }
    }

    /// <summary>
    /// seccion de configuracion
    /// </summary>
    public class ListPACSection : ConfigurationSection
    {
        /// <summary>
        /// El conjunto de configuraciones
        /// </summary>
        [ConfigurationProperty("list")]
        public ListPACCollection List
        {
            get { return ((ListPACCollection)(base["list"])); }
        }
    }
}
