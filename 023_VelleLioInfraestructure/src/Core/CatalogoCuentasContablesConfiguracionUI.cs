/*
 * A serializable settings record made of two integer selectors, two integer mode values and seven
 * boolean flags. Each value sits in a private field and is exposed through a property marked
 * DataMember. The type has no logic, so any meaning of the values and any checks on them come from
 * the code that fills or reads it.
 */
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// DataContractSerializer includes only the members marked DataMember, so the properties are
    /// serialized and the private fields are not.
    /// </summary>
    [DataContract]
    public class CatalogoCuentasContablesConfiguracionUI
    {
        int _empresa;
        int _catalogo;
        /// <summary>
        /// This is an int rather than a bool, and nothing here limits its range, so any integer
        /// round-trips unchanged.
        /// </summary>
        int _completoParcial;
        int _agregarEliminar;
        bool _normales;
        bool _extranjero;
        bool _nacionalRelacionada;
        bool _extranjeroRelacionada;
        bool _iEPS;
        bool _produccion;
        bool _acciones;

        /// <summary>
        /// The parameterless constructor leaves every int at 0 and every bool at false.
        /// </summary>
        public CatalogoCuentasContablesConfiguracionUI() { }

        [DataMember]
        public int Empresa { get { return _empresa; } set { _empresa = value; } }
        [DataMember]
        public int Catalogo { get { return _catalogo; } set { _catalogo = value; } }
        [DataMember]
        public int CompletoParcial { get { return _completoParcial; } set { _completoParcial = value; } }
        [DataMember]
        public int AgregarEliminar { get { return _agregarEliminar; } set { _agregarEliminar = value; } }
        [DataMember]
        public bool Normales { get { return _normales; } set { _normales = value; } }
        [DataMember]
        public bool Extranjero { get { return _extranjero; } set { _extranjero = value; } }
        [DataMember]
        public bool NacionalRelacionada { get { return _nacionalRelacionada; } set { _nacionalRelacionada = value; } }
        [DataMember]
        public bool ExtranjeroRelacionada { get { return _extranjeroRelacionada; } set { _extranjeroRelacionada = value; } }
        [DataMember]
        public bool IEPS { get { return _iEPS; } set { _iEPS = value; } }
        [DataMember]
        public bool Produccion { get { return _produccion; } set { _produccion = value; } }
        [DataMember]
        public bool Acciones { get { return _acciones; } set { _acciones = value; } }
    }
}
