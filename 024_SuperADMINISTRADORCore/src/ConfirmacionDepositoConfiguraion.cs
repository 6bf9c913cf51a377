/*
 * Holds per-company image settings: a path, a name and an internal path for a logo, and the same
 * three for a watermark. All eight properties are data members, so the referenced EmpresaDTO
 * travels with the settings when serialized. The list class provides an observable collection of
 * settings.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConfirmacionDepositoConfiguracion
    {
        #region Atributos

        private int _id;
        private EmpresaDTO _empresa;
        /// <summary>
        /// Each image has three independent strings; setting the name updates neither path, and
        /// nothing here checks that a file exists.
        /// </summary>
        private string _logotipoRuta;
        private string _logotipoNombre;
        private string _logotipoRutaInterna;
        private string _marcaAguaRuta;
        private string _marcaAguaNombre;
        private string _marcaAguaRutaInterna;

        #endregion

        #region Propiedades
        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }
        [DataMember]
        public string LogotipoRuta { get { return _logotipoRuta; } set { _logotipoRuta = value; } }
        [DataMember]
        public string LogotipoNombre { get { return _logotipoNombre; } set { _logotipoNombre = value; } }
        [DataMember]
        public string LogotipoRutaInterna { get { return _logotipoRutaInterna; } set { _logotipoRutaInterna = value; } }
        [DataMember]
        public string MarcaAguaRuta { get { return _marcaAguaRuta; } set { _marcaAguaRuta = value; } }
        [DataMember]
        public string MarcaAguaNombre { get { return _marcaAguaNombre; } set { _marcaAguaNombre = value; } }
        [DataMember]
        public string MarcaAguaRutaInterna { get { return _marcaAguaRutaInterna; } set { _marcaAguaRutaInterna = value; } }
        #endregion
    }

    /// <summary>
    /// Adds no members; it names an ObservableCollection of settings so views can bind to it.
    /// </summary>
    public class ListaConfirmacionDepositoConfiguracion : System.Collections.ObjectModel.ObservableCollection<ConfirmacionDepositoConfiguracion>
    {
    }
}
