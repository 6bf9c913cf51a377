/*
 * Holds one CostoDirectosIndirectosMovimientoDetalle row as a bindable model. Each setter stores
 * its value in the matching private field and then calls the inherited RaisePropertyChange with
 * the property's name, except Saldo, which only stores. Three read-only Render properties turn the
 * stored date and two amounts into display strings, computed fresh on every read. The companion
 * list class is an ObservableCollection of these rows, so adding or removing rows raises
 * CollectionChanged while edits inside a row go through the per-property calls.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CostoDirectosIndirectosMovimientoDetalle : PropertyChange
    {
        /// <summary>
        /// Backing fields start at their defaults until a caller assigns them, because this class
        /// has no constructor that fills them: references such as _empresa, _proveedor and _banco
        /// are null, the decimals are zero and _fecha is the default DateTime.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _clave;
        private DateTime _fecha;
        private CostoDirectoIndirecto _costoDirectoIndirecto;
        private ProveedorDTO _proveedor;
        private Banco _banco;
        /// <summary>
        /// _numerodeChque backs NumerodeCheque; the field and property are spelled differently, so
        /// search for both when renaming.
        /// </summary>
        private string _numerodeChque;
        private decimal _importe;
        private decimal _saldo;
        private decimal _importeACosto;
        private string _recibioPago;
        private TipoProductoTerminado _tipoProducto;
        private UbicacionProductoTerminado _ubicacionProductoTerminado;
        private decimal _unidadesEstimadas;
        private string _descripcionGasto;

        /// <summary>
        /// Id del CC/CI en Movimientos (PK)
        /// </summary>
        /// <value>The id.</value>
        public int Id
        {
            get { return _id; }
            set
            {
                // The field is written before RaisePropertyChange is called, so anything that
                // reads Id in response already sees the new value.
                _id = value;
                // The name is a plain string literal that the compiler does not tie to the
                // property, so renaming the property leaves this text unchanged unless it is
                // edited too.
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Empresa a la que pertenece el CC/CI en Movimientos
        /// </summary>
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        /// <summary>
        /// Sucursal a la que pertenece el CC/CI en Movimientos
        /// </summary>
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Clave del CC/CI en Movimientos
        /// </summary>
        /// <value>The clave.</value>
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Fecha de la transaccion    
        /// </summary>
        /// <value>The Fecha.</value>
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                // Setting Fecha passes only "Fecha"; FechaRender is derived from the same field
                // but is never named in a RaisePropertyChange call, so its formatted text is
                // current only when it is read again.
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public CostoDirectoIndirecto CostoDirectoIndirecto
        {
            get { return _costoDirectoIndirecto; }
            set
            {
                _costoDirectoIndirecto = value;
                RaisePropertyChange("CostoDirectoIndirecto");
            }
        }

        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public Banco Banco
        {
            get { return _banco; }
            set
            {
                _banco = value;
                RaisePropertyChange("Banco");
            }
        }

        public string NumerodeCheque
        {
            get { return _numerodeChque; }
            set
            {
                _numerodeChque = value;
                RaisePropertyChange("NumerodeCheque");
            }
        }
        public decimal Importe
        {
            get { return _importe; }
            set
            {
                // Only "Importe" is passed here, not "ImporteRender", even though ImporteRender is
                // computed from this field.
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        public decimal Saldo
        {
            get { return _saldo; }
            set
            {
                // Saldo is the one property in this class whose setter makes no
                // RaisePropertyChange call; assigning it only replaces the stored value.
                _saldo = value;
            }
        }

        public decimal ImporteACosto
        {
            get { return _importeACosto; }
            set
            {
                _importeACosto = value;
                // Like Importe, this passes only its own name, while ImporteACostoRender reads the
                // same field.
                RaisePropertyChange("ImporteACosto");
            }
        }

        public string RecibioPago
        {
            get { return _recibioPago; }
            set
            {
                _recibioPago = value;
               RaisePropertyChange("RecibioPago");
            }
        }
        public TipoProductoTerminado TipoProducto
        {
            get { return _tipoProducto; }
            set
            {
                _tipoProducto = value;
                RaisePropertyChange("TipoProducto");
            }
        }

        public UbicacionProductoTerminado UbicacionProductoTerminado
        {
            get { return _ubicacionProductoTerminado; }
            set
            {
                _ubicacionProductoTerminado = value;
                RaisePropertyChange("UbicacionProductoTerminado");
            }
        }

        public decimal UnidadesEstimadas
        {
            get { return _unidadesEstimadas; }
            set
            {
                _unidadesEstimadas = value;
                RaisePropertyChange("UnidadesEstimadas");
            }
        }

        public string DescripcionGasto
        {
            get { return _descripcionGasto; }
            set
            {
                _descripcionGasto = value;
                RaisePropertyChange("DescripcionGasto");
            }
        }
        #region [ Renders ]
        public string FechaRender
        {
            get
            {
                // Pads day and month to two digits and uses a four-digit year, dropping the time
                // of day; in a .NET custom format "/" is replaced by the current culture's date
                // separator.
                return _fecha.ToString("dd/MM/yyyy");
            }
        }

        public string ImporteRender
        {
            get
            {
                // The pattern always shows at least two decimals and at most five, with group
                // separators: 1234567.5 gives "1,234,567.50", 0 gives "0.00", 12.345678 rounds to
                // "12.34568", and a negative value gets a leading minus sign; separators follow
                // the current culture.
                return _importe.ToString("#,###,###,##0.00###");
            }
        }

        public string ImporteACostoRender
        {
            get
            {
                // Uses the same pattern as ImporteRender, so both amounts follow the same
                // two-to-five decimal rule.
                return _importeACosto.ToString("#,###,###,##0.00###");
            }
        }
        #endregion
    }

    /// <summary>
    /// Colección de detalles de movimientos de CC/CI
    /// </summary>
    public class ListaCostoDirectosIndirectosMovimientoDetalle : ObservableCollection<CostoDirectosIndirectosMovimientoDetalle>
    {
        /// <summary>
        /// Starts empty; items added later raise CollectionChanged through the ObservableCollection
        /// base.
        /// </summary>
        public ListaCostoDirectosIndirectosMovimientoDetalle()
            : base()
        {
        }
    }
}
