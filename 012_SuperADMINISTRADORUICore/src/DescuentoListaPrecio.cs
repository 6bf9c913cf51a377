/*
 * Describes a DescuentoListaPrecio with Id, Clave and Nombre, a TipoDescuento, a
 * ListaPorcentajeDescuento and an InformacionGenerica. Each setter stores its value and raises a
 * change notification named after the property. Both constructors make sure InformacionGenerica is
 * non-null once construction ends.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class DescuentoListaPrecio : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private InformacionGenerica _informacionGenerica;
        private ListaPorcentajeDescuento _porcentajeDescuento;
        /// <summary>
        /// The field is spelled _tipoDescumento, while the property and its notification string use
        /// TipoDescuento.
        /// </summary>
        private TipoDescuento _tipoDescumento;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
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

        public TipoDescuento TipoDescuento
        {
            get { return _tipoDescumento; }
            set
            {
                _tipoDescumento = value;
                RaisePropertyChange("TipoDescuento");
            }
        }

        public ListaPorcentajeDescuento PorcentajeDescuento
        {
            get { return _porcentajeDescuento; }
            set
            {
                _porcentajeDescuento = value;
                RaisePropertyChange("PorcentajeDescuento");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        /// <summary>
        /// On a fresh object the backing field is null, so the check succeeds and a new
        /// InformacionGenerica is assigned through the setter, which also raises its notification.
        /// </summary>
        public DescuentoListaPrecio()
        {
            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
        }

        public DescuentoListaPrecio(int id)
        {
            // Id is set first through its setter, so the Id notification fires before
            // InformacionGenerica is created.
            Id = id;
            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
        }
    }
}
