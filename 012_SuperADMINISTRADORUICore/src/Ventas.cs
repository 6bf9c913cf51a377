/*
 * Holders for a sales dashboard. TableroVentas keeps year and month totals, budgets, percentages
 * and a forecast, plus two lists of per-seller and per-branch rows. Those rows,
 * AcumuladoVentasVendedor and AcumuladoVentasSucursal, have the same shape and the same
 * formatting: each decimal gets a Render property with two decimals, and Cumplido always gets a
 * "%" suffix. None of these classes raises change notifications, so a bound view only shows the
 * values it read. All figures are stored as given; nothing computes percentages or forecasts here.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// The dashboard holds only stored values. The constructor sets nothing, so every decimal
    /// starts at 0.
    /// </summary>
    public class TableroVentas
    {
        #region Variables
        private decimal _ventasAnioActual;
        private decimal _ventasAnioAnteriorCompleto;
        private decimal _presuPuestoAnual;
        /// <summary>
        /// The percentage is stored directly; it is not calculated from VentasAnioActual and
        /// PresuPuestoAnual.
        /// </summary>
        private decimal _porcentajeCumplidoAnioActual;
        private decimal _ventasMesActual;
        private decimal _ventasAnioAnterior;
        private decimal _ventasMesAnterior;
        private decimal _presupuestoMensual;
        private decimal _porcentajeCumplidoMensual;
        private decimal _pronosticoMensual;
        /// <summary>
        /// Both lists stay null until they are assigned, because the constructor does not create
        /// them. Code that enumerates them must handle null.
        /// </summary>
        private ListaAcumuladoVentasVendedor _ventasVendedores;
        private ListaAcumuladoVentasSucursal _ventasSucursales;
        #endregion

        #region Propiedades
        public decimal VentasAnioActual
        {
            get
            {
                return _ventasAnioActual;
            }

            set
            {
                _ventasAnioActual = value;
            }
        }

        public decimal VentasAnioAnteriorCompleto
        {
            get
            {
                return _ventasAnioAnteriorCompleto;
            }

            set
            {
                _ventasAnioAnteriorCompleto = value;
            }
        }

        public decimal PresuPuestoAnual
        {
            get
            {
                return _presuPuestoAnual;
            }

            set
            {
                _presuPuestoAnual = value;
            }
        }

        public decimal PorcentajeCumplidoAnioActual
        {
            get
            {
                return _porcentajeCumplidoAnioActual;
            }

            set
            {
                _porcentajeCumplidoAnioActual = value;
            }
        }

        public decimal VentasMesActual
        {
            get
            {
                return _ventasMesActual;
            }

            set
            {
                _ventasMesActual = value;
            }
        }

        public decimal VentasAnioAnterior
        {
            get
            {
                return _ventasAnioAnterior;
            }

            set
            {
                _ventasAnioAnterior = value;
            }
        }

        public decimal VentasMesAnterior
        {
            get
            {
                return _ventasMesAnterior;
            }

            set
            {
                _ventasMesAnterior = value;
            }
        }

        public decimal PresupuestoMensual
        {
            get
            {
                return _presupuestoMensual;
            }

            set
            {
                _presupuestoMensual = value;
            }
        }

        public decimal PorcentajeCumplidoMensual
        {
            get
            {
                return _porcentajeCumplidoMensual;
            }

            set
            {
                _porcentajeCumplidoMensual = value;
            }
        }

        public decimal PronosticoMensual
        {
            get
            {
                return _pronosticoMensual;
            }

            set
            {
                _pronosticoMensual = value;
            }
        }

        /// <summary>
        /// Replacing the list sends no notification. Adding to or removing from the existing list
        /// raises that collection's own events.
        /// </summary>
        public ListaAcumuladoVentasVendedor VentasVendedores
        {
            get
            {
                return _ventasVendedores;
            }

            set
            {
                _ventasVendedores = value;
            }
        }

        public ListaAcumuladoVentasSucursal VentasSucursales
        {
            get
            {
                return _ventasSucursales;
            }

            set
            {
                _ventasSucursales = value;
            }
        }
        #endregion

        #region Constructor
        public TableroVentas()
        {
        }
        #endregion
    }

    /// <summary>
    /// One per-seller row. EsTotal marks a totals row, while the Render properties format the
    /// decimals for display.
    /// </summary>
    public class AcumuladoVentasVendedor
    {
        #region Variables
        /// <summary>
        /// No Render getter reads EsTotal, so a totals row is formatted the same way as any other
        /// row.
        /// </summary>
        private bool _esTotal;
        private string _vendedor;
        private decimal _presupuesto;
        private decimal _venta;
        private decimal _cumplido;
        private decimal _pronostico;
        #endregion

        #region Propiedades
        public bool EsTotal
        {
            get
            {
                return _esTotal;
            }

            set
            {
                _esTotal = value;
            }
        }

        public string Vendedor
        {
            get
            {
                return _vendedor;
            }

            set
            {
                _vendedor = value;
            }
        }

        public decimal Presupuesto
        {
            get
            {
                return _presupuesto;
            }

            set
            {
                _presupuesto = value;
            }
        }

        public decimal Venta
        {
            get
            {
                return _venta;
            }

            set
            {
                _venta = value;
            }
        }

        public decimal Cumplido
        {
            get
            {
                return _cumplido;
            }

            set
            {
                _cumplido = value;
            }
        }

        public decimal Pronostico
        {
            get
            {
                return _pronostico;
            }

            set
            {
                _pronostico = value;
            }
        }

        public string PresupuestoRender
        {
            get
            {
                // This gives grouped thousands and two decimals in the current culture, for
                // example 250000 becomes "250,000.00". It is recomputed on each read.
                return this.Presupuesto.ToString("#,##0.00");
            }
        }
        public string VentaRender
        {
            get
            {
                return this.Venta.ToString("#,##0.00");
            }
        }
        public string CumplidoRender
        {
            get
            {
                // The "%" is always added, and Cumplido is not scaled, so a value of 87.5 shows as
                // "87.50%".
                return this.Cumplido.ToString("#,##0.00") + "%";
            }
        }
        public string PronosticoRender
        {
            get
            {
                return this.Pronostico.ToString("#,##0.00");
            }
        }
        #endregion

        #region Constructores
        public AcumuladoVentasVendedor()
        { }
        #endregion
    }

    /// <summary>
    /// The per-branch twin of AcumuladoVentasVendedor, with Sucursal in place of Vendedor. Its
    /// fields and formatting rules are identical.
    /// </summary>
    public class AcumuladoVentasSucursal
    {
        #region Variables
        private bool _esTotal;
        private string _sucursal;
        private decimal _presupuesto;
        private decimal _venta;
        private decimal _cumplido;
        private decimal _pronostico;
        #endregion

        #region Propiedades
        public bool EsTotal
        {
            get
            {
                return _esTotal;
            }

            set
            {
                _esTotal = value;
            }
        }

        public string Sucursal
        {
            get
            {
                return _sucursal;
            }

            set
            {
                _sucursal = value;
            }
        }

        public decimal Presupuesto
        {
            get
            {
                return _presupuesto;
            }

            set
            {
                _presupuesto = value;
            }
        }

        public decimal Venta
        {
            get
            {
                return _venta;
            }

            set
            {
                _venta = value;
            }
        }

        public decimal Cumplido
        {
            get
            {
                return _cumplido;
            }

            set
            {
                _cumplido = value;
            }
        }

        public decimal Pronostico
        {
            get
            {
                return _pronostico;
            }

            set
            {
                _pronostico = value;
            }
        }

        public string PresupuestoRender
        {
            get
            {
                return this.Presupuesto.ToString("#,##0.00");
            }
        }
        public string VentaRender
        {
            get
            {
                return this.Venta.ToString("#,##0.00");
            }
        }
        public string CumplidoRender
        {
            get
            {
                // As in the per-seller row, the "%" suffix is unconditional and the stored number
                // is shown as is.
                return this.Cumplido.ToString("#,##0.00") + "%";
            }
        }
        public string PronosticoRender
        {
            get
            {
                return this.Pronostico.ToString("#,##0.00");
            }
        }
        #endregion

        #region Constructores
        public AcumuladoVentasSucursal()
        { }
        #endregion
    }

    /// <summary>
    /// An ObservableCollection of seller rows, used as the type of TableroVentas.VentasVendedores.
    /// </summary>
    public class ListaAcumuladoVentasVendedor : ObservableCollection<AcumuladoVentasVendedor>
    { }

    /// <summary>
    /// An ObservableCollection of branch rows, used as the type of TableroVentas.VentasSucursales.
    /// </summary>
    public class ListaAcumuladoVentasSucursal : ObservableCollection<AcumuladoVentasSucursal>
    { }
}
