/*
 * Smaller bindable supplier record carrying a subset of Proveedor's fields. It follows the same
 * pattern: each setter stores the value and then calls RaisePropertyChange with the property name.
 * Both constructors give TotalReporte, FormaPago, Contactos and Direccion empty instances; the int
 * constructor also sets Id first. MetodoPago, Tipo and ProveedorCartera stay null, unlike in
 * Proveedor, where MetodoPago and Tipo get defaults.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ProveedorDTO : PropertyChange
    {
        /// <summary>
        /// Id and Clave are separate integers, as in Proveedor; the int constructor fills only Id,
        /// so Clave stays 0 until assigned.
        /// </summary>
        private int _id;

        private int _clave;
        private string _nombre;
        private TotalReporte _totalReporte;
        private ListaContacto _contactos;
        private Direccion _direccion;
        private FormaPago _formaPago;
        private Grupo _grupo;
        private MetodoPago _metodoPago;
        private string _rfc;
        private string _curp;
        private TipoOpTercero _tiposOpTerceros;
        private DiotOperacion _operacion;
        private decimal _porcDescuento;
        /// <summary>
        /// A reference to the same type, set only through ProveedorCartera; neither constructor
        /// assigns it, so it starts null.
        /// </summary>
        private ProveedorDTO _proveedorCartera;
        private bool _noGeneraMovimientoCXP;
        private string _codigoContable;
        private TipoProveedor _tipo;
        private int _diasPontoPago;
        private decimal _porcDescPontoPago;
        private string _telefonosCRM;
        private string _correosCRM;
        private bool _aplicaEstimuloFiscal;
        private c_RegimenFiscal _regimenSAT;
        private ArticuloImpuestoAplicable _impuesto;
        private bool _noGeneraDIOT;
        /// <summary>
        /// Raises "NoGeneraDIOT" on every assignment, even when the value is unchanged, like every
        /// other notifying setter here.
        /// </summary>
        public bool NoGeneraDIOT { get { return _noGeneraDIOT; } set { _noGeneraDIOT = value; RaisePropertyChange("NoGeneraDIOT"); } }
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public ArticuloImpuestoAplicable Impuesto { get { return _impuesto; } set { _impuesto = value; RaisePropertyChange("Impuesto"); } }

        public c_RegimenFiscal RegimenSAT { get { return _regimenSAT; } set { _regimenSAT = value; RaisePropertyChange("RegimenSAT"); } }

        public string TelefonosCRM { get { return _telefonosCRM; } set { _telefonosCRM = value; RaisePropertyChange("TelefonosCRM"); } }
        public string CorreosCRM { get { return _correosCRM; } set { _correosCRM = value; RaisePropertyChange("CorreosCRM"); } }

        /// <summary>
        /// Virtual, but unlike in Proveedor no constructor here defaults it, so it reads null until
        /// set and callers must check before reaching into it.
        /// </summary>
        public virtual MetodoPago MetodoPago
        {
            get { return _metodoPago; }
            set
            {
                _metodoPago = value;
                RaisePropertyChange("MetodoPago");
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
        public TotalReporte TotalReporte
        {
            get { return _totalReporte; }
            set
            {
                _totalReporte = value;
                RaisePropertyChange("TotalReporte");
            }
        }
        public FormaPago FormaPago
        {
            get { return _formaPago; }
            set
            {
                _formaPago = value;
                RaisePropertyChange("FormaPago");
            }
        }
        public Grupo Grupo
        {
            get { return _grupo; }
            set
            {
                _grupo = value;
                RaisePropertyChange("Grupo");
            }
        }

        /// <summary>
        /// Replacing the list raises "Contactos"; changes to items inside the current ListaContacto
        /// do not pass through this setter.
        /// </summary>
        public ListaContacto Contactos
        {
            get { return _contactos; }
            set
            {
                _contactos = value;
                RaisePropertyChange("Contactos");
            }
        }
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                _direccion = value;
                RaisePropertyChange("Direccion");
            }
        }

        public string Rfc
        {
            get { return _rfc; }
            set
            {
                _rfc = value;
                RaisePropertyChange("Rfc");
            }
        }
        public string Curp
        {
            get { return _curp; }
            set
            {
                _curp = value;
                RaisePropertyChange("Curp");
            }
        }

        public TipoOpTercero TiposOpTerceros
        {
            get { return _tiposOpTerceros; }
            set
            {
                _tiposOpTerceros = value;
                RaisePropertyChange("TiposOpTerceros");
            }
        }

        public DiotOperacion Operacion
        {
            get { return _operacion; }
            set
            {
                _operacion = value;
                RaisePropertyChange("Operacion");
            }
        }

        /// <summary>
        /// Any decimal is accepted; no bound such as 0 to 100 is enforced.
        /// </summary>
        public decimal PorcDescuento
        {
            get { return _porcDescuento; }
            set
            {
                _porcDescuento = value;
                RaisePropertyChange("PorcDescuento");
            }
        }

        public ProveedorDTO ProveedorCartera
        {
            get { return _proveedorCartera; }
            set
            {
                _proveedorCartera = value;
                RaisePropertyChange("ProveedorCartera");
            }
        }

        public bool NoGeneraMovimientoCXP
        {
            get { return _noGeneraMovimientoCXP; }
            set
            {
                _noGeneraMovimientoCXP = value;
                RaisePropertyChange("NoGeneraMovimientoCXP");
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
        /// Left null by both constructors, whereas Proveedor starts Tipo as a new TipoProveedor.
        /// </summary>
        public TipoProveedor Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        public int DiasPontoPago
        {
            get { return _diasPontoPago; }
            set
            {
                _diasPontoPago = value;
                RaisePropertyChange("DiasPontoPago");
            }
        }

        /// <summary>
        /// Stored independently of DiasPontoPago; neither value is checked against the other.
        /// </summary>
        public decimal PorcDescPontoPago
        {
            get { return _porcDescPontoPago; }
            set
            {
                _porcDescPontoPago = value;
                RaisePropertyChange("PorcDescPontoPago");
            }
        }

        public bool AplicaEstimuloFiscal
        {
            get { return _aplicaEstimuloFiscal; }
            set
            {
                _aplicaEstimuloFiscal = value;
                RaisePropertyChange("AplicaEstimuloFiscal");
            }
        }

        /// <summary>
        /// The backing fields start null, so each check passes and an empty object is created; each
        /// assignment goes through its setter and so raises its notification.
        /// </summary>
        public ProveedorDTO()
        {
            if (this.TotalReporte == null)
            {
                this.TotalReporte = new TotalReporte();
            }
            if (this.FormaPago == null)
            {
                this.FormaPago = new FormaPago();
            }

            if (Contactos == null)
            {
                Contactos = new ListaContacto();
            }
            if (this.Direccion == null)
            {
                this.Direccion = new Direccion();
            }
        }

        /// <summary>
        /// Sets Id first, then applies the same four defaults as the parameterless constructor; for
        /// example, new ProveedorDTO(5) yields Id 5, Clave 0 and empty TotalReporte, FormaPago,
        /// Contactos and Direccion. The two constructors do not chain, so a default added to one
        /// must also be added to the other.
        /// </summary>
        public ProveedorDTO(int id)
        {
            Id = id;
            if (this.TotalReporte == null)
            {
                this.TotalReporte = new TotalReporte();
            }
            if (this.FormaPago == null)
            {
                this.FormaPago = new FormaPago();
            }

            if (Contactos == null)
            {
                Contactos = new ListaContacto();
            }
            if (this.Direccion == null)
            {
                this.Direccion = new Direccion();
            }
        }

    }

}
