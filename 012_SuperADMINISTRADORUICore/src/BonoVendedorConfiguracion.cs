/*
 * Groups a seller bonus configuration: four decimal figures (ClientesActivos, ClientesNuevos,
 * CarteraCredito, MargenUtilidad), a Detalle list and an InformacionGenerica reference, identified
 * by Id. Every setter stores its value and calls the inherited RaisePropertyChange with the
 * property name, except Detalle, which only stores. The constructor gives each new instance its
 * own empty Detalle list.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class BonoVendedorConfiguracion : PropertyChange
    {
        public BonoVendedorConfiguracion()
            : base()
        {
            // The field is always null at this point, so the check always passes and a new list is
            // created. Callers can therefore add to Detalle right after construction without
            // testing for null.
            if (Detalle == null)
                Detalle = new ListaBonoVendedorConfiguracionDetalle();
        }

        #region Propiedades

        #region Id
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        #endregion

        #region ClientesActivos
        private decimal _clientesActivos;
        public decimal ClientesActivos
        {
            get { return _clientesActivos; }
            set
            {
                _clientesActivos = value;
                RaisePropertyChange("ClientesActivos");
            }
        }
        #endregion

        #region ClientesNuevos
        private decimal _clientesNuevos;
        public decimal ClientesNuevos
        {
            get { return _clientesNuevos; }
            set
            {
                _clientesNuevos = value;
                RaisePropertyChange("ClientesNuevos");
            }
        }
        #endregion

        #region CarteraCredito
        private decimal _carteraCredito;
        public decimal CarteraCredito
        {
            get { return _carteraCredito; }
            set
            {
                _carteraCredito = value;
                RaisePropertyChange("CarteraCredito");
            }
        }
        #endregion

        #region MargenUtilidad
        private decimal _margenUtilidad;
        public decimal MargenUtilidad
        {
            get { return _margenUtilidad; }
            set
            {
                _margenUtilidad = value;
                RaisePropertyChange("MargenUtilidad");
            }
        }
        #endregion


        #region Detalle
        private ListaBonoVendedorConfiguracionDetalle _detalle;
        public ListaBonoVendedorConfiguracionDetalle Detalle
        {
            get { return _detalle; }
            set
            {
                // Unlike the other setters, this one makes no RaisePropertyChange call. It also
                // accepts null, so Detalle can be null again after such an assignment.
                _detalle = value;
            }
        }
        #endregion

        #region InformacionGenerica
        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }
        #endregion
        #endregion

    }
}
