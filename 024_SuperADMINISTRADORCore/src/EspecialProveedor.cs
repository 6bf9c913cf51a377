/*
 * Serializable record tying an integer Proveedor to an EspecialValor object, an integer
 * NumEspecial and a TipoEspecial; all four properties are DataMember pass-throughs with no checks.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class EspecialProveedor
    {
        private int _proveedor;
        private EspecialValor _especialValor;
        private int _numEspecial;
        private TipoEspecial _tipo;

        [DataMember()]
        public int Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                _proveedor = value;
            }
        }

        [DataMember()]
        public EspecialValor EspecialValor
        {
            get
            {
                return _especialValor;
            }
            set
            {
                _especialValor = value;
            }
        }

        [DataMember()]
        public int NumEspecial
        {
            get
            {
                return _numEspecial;
            }
            set
            {
                _numEspecial = value;
            }
        }

        [DataMember()]
        public TipoEspecial Tipo
        {
            get
            {
                return _tipo;
            }
            set
            {
                _tipo = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default value, for callers that assign properties afterwards.
        /// </summary>
        public EspecialProveedor() { }

        /// <summary>
        /// Sets three of the four fields; Tipo is not assigned here and keeps its default, so a
        /// caller that needs it must set it separately.
        /// </summary>
        public EspecialProveedor(int proveedor, EspecialValor idEspecialvalor, int numespecial)
        {
            _proveedor = proveedor;
            _especialValor = idEspecialvalor;
            _numEspecial = numespecial;
        }
    }
}
