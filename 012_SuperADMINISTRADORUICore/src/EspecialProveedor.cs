/*
 * Holds one EspecialProveedor record for binding. Each setter stores the value and then calls
 * RaisePropertyChange with the property's name, on every set even when the value is unchanged. The
 * three-argument constructor fills the fields directly, while the other two start the record with
 * a new EspecialValor.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class EspecialProveedor : PropertyChange
    {
        private int _proveedor;
        private EspecialValor _especialValor;
        private int _numEspecial;
        private TipoEspecial _tipo;

        public int Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public EspecialValor EspecialValor
        {
            get { return _especialValor; }
            set
            {
                _especialValor = value;
                RaisePropertyChange("EspecialValor");
            }
        }

        public int NumEspecial
        {
            get { return _numEspecial; }
            set
            {
                _numEspecial = value;
                RaisePropertyChange("NumEspecial");
            }
        }

        public TipoEspecial Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }


        /// <summary>
        /// The field is still null at this point, so a new EspecialValor is always created, and it
        /// goes through the setter.
        /// </summary>
        public EspecialProveedor()
        {
            if (EspecialValor == null)
            {
                EspecialValor = new SuperADMINISTRADOR.UI.Core.EspecialValor();
            }
        }

        public EspecialProveedor(int id)
        {
            if (EspecialValor == null)
            {
                EspecialValor = new SuperADMINISTRADOR.UI.Core.EspecialValor();
            }
        }

        /// <summary>
        /// Bypasses the setters, so no notifications fire, Tipo keeps its default value and a null
        /// idEspecialvalor stays null.
        /// </summary>
        public EspecialProveedor(int proveedor, EspecialValor idEspecialvalor, int numespecial)
        {
            _proveedor = proveedor;
            _especialValor = idEspecialvalor;
            _numEspecial = numespecial;
        }


    }
}
