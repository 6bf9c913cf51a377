/*
 * Carries one set of options: two integer identifiers, Empresa and Catalogo, two integer choice
 * codes and seven boolean flags. Every property is a DataMember over its own field, so the whole
 * set serializes together. Nothing validates a value or links one value to another.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CatalogoCuentasContablesConfiguracionUI
    {
        private int _empresa;
        private int _catalogo;
        private int _completoParcial;
        private int _agregarEliminar;
        private bool _normales;
        private bool _extranjero;
        private bool _nacionalRelacionada;
        private bool _extranjeroRelacionada;
        private bool _iEPS;
        private bool _produccion;
        private bool _acciones;

        public CatalogoCuentasContablesConfiguracionUI()
        {

        }

        [DataMember]
        public int Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public int Catalogo
        {
            get { return _catalogo; }
            set { _catalogo = value; }
        }

        /// <summary>
        /// CompletoParcial and AgregarEliminar are plain ints. The class defines no allowed values
        /// for them, so any integer is accepted, and a new instance holds 0 in both.
        /// </summary>
        [DataMember]
        public int CompletoParcial
        {
            get { return _completoParcial; }
            set { _completoParcial = value; }
        }

        [DataMember]
        public int AgregarEliminar
        {
            get { return _agregarEliminar; }
            set { _agregarEliminar = value; }
        }

        /// <summary>
        /// The seven flags, from Normales down to Acciones, are independent: setting one never
        /// clears another. Each starts false on a new instance.
        /// </summary>
        [DataMember]
        public bool Normales
        {
            get { return _normales; }
            set { _normales = value; }
        }

        [DataMember]
        public bool Extranjero
        {
            get { return _extranjero; }
            set { _extranjero = value; }
        }

        [DataMember]
        public bool NacionalRelacionada
        {
            get { return _nacionalRelacionada; }
            set { _nacionalRelacionada = value; }
        }

        [DataMember]
        public bool ExtranjeroRelacionada
        {
            get { return _extranjeroRelacionada; }
            set { _extranjeroRelacionada = value; }
        }

        [DataMember]
        public bool IEPS
        {
            get { return _iEPS; }
            set { _iEPS = value; }
        }

        [DataMember]
        public bool Produccion
        {
            get { return _produccion; }
            set { _produccion = value; }
        }

        [DataMember]
        public bool Acciones
        {
            get { return _acciones; }
            set { _acciones = value; }
        }
    }
}
