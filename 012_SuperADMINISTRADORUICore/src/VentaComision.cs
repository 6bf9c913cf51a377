/*
 * Holds one commission line for a sale detail: the user who earns it, a commission type, a base, a
 * percentage and an amount. Each setter stores its value and then calls RaisePropertyChange with
 * the property's name, so a bound view refreshes.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaComision : PropertyChange
    {
        private int _id;
        private int _tipoComision;
        private decimal _importe;
        private UsuarioDTO _usuario;
        private decimal _base;
        private decimal _porcentaje;
        private VentaDetalle _detalle;

     

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int TipoComision
        {
            get { return _tipoComision; }
            set
            {
                _tipoComision = value;
                RaisePropertyChange("TipoComision");
            }
        }

        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }

        /// <summary>
        /// Base, Porcentaje and Importe are set independently. Nothing here works out Importe from
        /// Base and Porcentaje, so the caller has to keep the three consistent.
        /// </summary>
        public decimal Base
        {
            get { return _base; }
            set
            {
                _base = value;
                RaisePropertyChange("Base");
            }
        }

        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set
            {
                _porcentaje = value;
                RaisePropertyChange("Porcentaje");
            }
        }

        /// <summary>
        /// This links the commission to the sale detail line it belongs to. The link is a plain
        /// reference that the setter stores as given.
        /// </summary>
        public VentaDetalle Detalle
        {
            get { return _detalle; }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }
    }
}
