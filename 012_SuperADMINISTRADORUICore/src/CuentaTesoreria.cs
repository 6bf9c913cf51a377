/*
 * Models a CuentaTesoreria with an Id, an integer Clave, a Nombre, a TipoCuentaTesoreria, a
 * CodigoContable string and an InformacionGenerica. Every setter assigns its field and then calls
 * RaisePropertyChange with the property's name as a string literal.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CuentaTesoreria : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private TipoCuentaTesoreria _tipoCuentaTesoreria;
        private string _codigoContable;
        private InformacionGenerica _informacionGenerica;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // The literal must match the property name exactly, so renaming the property means
                // editing this string too. No comparison with the old value is made, so assigning
                // the same value still notifies.
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public TipoCuentaTesoreria TipoCuentaTesoreria
        {
            get { return _tipoCuentaTesoreria; }
            set
            {
                _tipoCuentaTesoreria = value;
                RaisePropertyChange("TipoCuentaTesoreria");
            }
        }

        public string CodigoContable
        {
            get { return _codigoContable; }
            set
            {
                _codigoContable = value;
                RaisePropertyChange("CodigoContable");
            }
        }

        /// <summary>
        /// No constructor here creates InformacionGenerica, so it stays null until a caller sets
        /// it, unlike DescuentoListaPrecio.
        /// </summary>
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }
    }
}
