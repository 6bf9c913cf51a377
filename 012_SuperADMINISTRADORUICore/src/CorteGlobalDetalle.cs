/*
 * Carries one row of a global cash cut: the branch and cashier it belongs to, a set of decimal
 * money figures and a nullable previous-balance date. Each is a property whose setter stores the
 * value and then raises a change notification with that property's name. A second group of
 * read-only Render properties turns the raw values into display strings on every read: money as
 * grouped two-decimal numbers, dates as day/month/year. A setter announces only its raw name, not
 * the matching Render name. ImprimirRender needs Sucursal to be assigned, because it compares the
 * branch name to pick an icon path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Bindable row type. Nothing here computes one money figure from another, so VentaNeta,
    /// TotalPagar and the rest hold whatever the caller assigns.
    /// </summary>
    public class CorteGlobalDetalle : PropertyChange
    {
        int _id;
        SucursalDTO _sucursal;
        UsuarioDTO _cajero;
        /// <summary>
        /// Money figures are decimal, so sums built by callers keep exact cents. Each starts at
        /// zero until assigned.
        /// </summary>
        decimal _saldoAnterior;
        decimal _ventaBruta;
        decimal _devoluciones;
        decimal _ventaNeta;
        decimal _anticipoFacturado;
        decimal _anticipoAplicado;
        decimal _depositado;
        decimal _cajaGeneral;
        decimal _entregado;
        decimal _facturasPagadasDiasAnteriores;
        decimal _facturasDiaAnterior;
        decimal _facturasDelDia;
        decimal _pendienteCaja;
        decimal _saldoCargo;
        /// <summary>
        /// Points back to the cut this row belongs to. This class neither sets it nor reads it.
        /// </summary>
        CorteGlobal _corteGlobal;
        decimal _acumuladoSucursal;
        /// <summary>
        /// Nullable, so a row may have no previous-balance date. FechaSaldoAnteriorRender shows an
        /// empty string in that case.
        /// </summary>
        DateTime? _fechaSaldoAnterior;
        decimal _totalPagar;

        #region Propiedades Principales

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Chooses the print icon for the row. Any branch name other than exactly TOTALES yields
        /// the image path, and a row named TOTALES gets an empty string, so it shows no icon. The
        /// comparison is ordinal and case-sensitive, so a branch named totales still gets the icon.
        /// </summary>
        public string ImprimirRender
        {
            get
            {
                // Sucursal is dereferenced directly, so it must be assigned before this is read.
                // This property has no setter and raises no notification of its own.
                if (this.Sucursal.Nombre != "TOTALES")
                    return "Content/Imagenes/menu/mnuImprimir.png";
                else
                    return "";
            }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public UsuarioDTO Cajero
        {
            get { return _cajero; }
            set
            {
                _cajero = value;
                RaisePropertyChange("Cajero");
            }
        }

        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set
            {
                _saldoAnterior = value;
                RaisePropertyChange("SaldoAnterior");
            }
        }

        public decimal VentaBruta
        {
            get { return _ventaBruta; }
            set
            {
                _ventaBruta = value;
                RaisePropertyChange("VentaBruta");
            }
        }

        public decimal Devoluciones
        {
            get { return _devoluciones; }
            set
            {
                _devoluciones = value;
                RaisePropertyChange("Devoluciones");
            }
        }

        public decimal VentaNeta
        {
            get { return _ventaNeta; }
            set
            {
                _ventaNeta = value;
                RaisePropertyChange("VentaNeta");
            }
        }

        public decimal AnticipoFacturado
        {
            get { return _anticipoFacturado; }
            set
            {
                _anticipoFacturado = value;
                RaisePropertyChange("AnticipoFacturado");
            }
        }

        public decimal AnticipoAplicado
        {
            get { return _anticipoAplicado; }
            set
            {
                _anticipoAplicado = value;
                RaisePropertyChange("AnticipoAplicado");
            }
        }

        public decimal Depositado
        {
            get { return _depositado; }
            set
            {
                _depositado = value;
                RaisePropertyChange("Depositado");
            }
        }

        public decimal CajaGeneral
        {
            get { return _cajaGeneral; }
            set
            {
                _cajaGeneral = value;
                RaisePropertyChange("CajaGeneral");
            }
        }

        public decimal Entregado
        {
            get { return _entregado; }
            set
            {
                _entregado = value;
                RaisePropertyChange("Entregado");
            }
        }

        public decimal FacturasPagadasDiasAnteriores
        {
            get { return _facturasPagadasDiasAnteriores; }
            set
            {
                _facturasPagadasDiasAnteriores = value;
                RaisePropertyChange("FacturasPagadasDiasAnteriores");
            }
        }

        public decimal FacturasDiaAnterior
        {
            get { return _facturasDiaAnterior; }
            set
            {
                _facturasDiaAnterior = value;
                RaisePropertyChange("FacturasDiaAnterior");
            }
        }

        public decimal FacturasDelDia
        {
            get { return _facturasDelDia; }
            set
            {
                _facturasDelDia = value;
                RaisePropertyChange("FacturasDelDia");
            }
        }

        public decimal PendienteCaja
        {
            get { return _pendienteCaja; }
            set
            {
                _pendienteCaja = value;
                RaisePropertyChange("PendienteCaja");
            }
        }

        public decimal SaldoCargo
        {
            get { return _saldoCargo; }
            set
            {
                _saldoCargo = value;
                RaisePropertyChange("SaldoCargo");
            }
        }

        /// <summary>
        /// Assigning a different cut replaces the reference and announces CorteGlobal. The
        /// referenced cut is not told about this row.
        /// </summary>
        public CorteGlobal CorteGlobal
        {
            get { return _corteGlobal; }
            set
            {
                _corteGlobal = value;
                RaisePropertyChange("CorteGlobal");
            }
        }

        public decimal AcumuladoSucursal
        {
            get { return _acumuladoSucursal; }
            set
            {
                _acumuladoSucursal = value;
                RaisePropertyChange("AcumuladoSucursal");
            }
        }

        public DateTime? FechaSaldoAnterior
        {
            get { return _fechaSaldoAnterior; }
            set
            {
                _fechaSaldoAnterior = value;
                RaisePropertyChange("FechaSaldoAnterior");
            }
        }

        /// <summary>
        /// Stored as given like every other figure; TotalPagarRender formats whatever value is
        /// here.
        /// </summary>
        public decimal TotalPagar
        {
            get { return _totalPagar; }
            set
            {
                _totalPagar = value;
                RaisePropertyChange("TotalPagar");
            }
        }


        #endregion

        #region Render

        /// <summary>
        /// Custom date format: two-digit day and month and a four-digit year. In a .NET custom
        /// format the slash is the current culture's date separator, so a culture using dashes
        /// shows dashes.
        /// </summary>
        public String FechaSaldoAnteriorRender
        {
            get
            {
                // A missing date renders as an empty string instead of the default DateTime text.
                if (FechaSaldoAnterior == null)
                    return "";
                else
                    return FechaSaldoAnterior.Value.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Uses the current culture, keeps at least one integer digit and always shows two
        /// decimals. Under comma grouping with a point decimal, 1234.5 becomes 1,234.50, 0 becomes
        /// 0.00 and -7 becomes -7.00. The same pattern is repeated by every money Render property
        /// below.
        /// </summary>
        public String AcumuladoSucursalRender
        {
            get
            {
                return AcumuladoSucursal.ToString("#,##0.00");
            }
        }

        public String TotalPagarRender
        {
            get
            {
                // Computed on each read, so it always reflects the current TotalPagar, even though
                // setting TotalPagar announces only TotalPagar.
                return TotalPagar.ToString("#,##0.00");
            }
        }

        public String SaldoAnteriorRender
        {
            get
            {
                return SaldoAnterior.ToString("#,##0.00");
            }
        }

        public String VentaBrutaRender
        {
            get
            {
                return VentaBruta.ToString("#,##0.00");
            }
        }

        public String DevolucionesRender
        {
            get
            {
                return Devoluciones.ToString("#,##0.00");
            }
        }

        public String VentaNetaRender
        {
            get
            {
                return VentaNeta.ToString("#,##0.00");
            }
        }

        public String AnticipoFacturadoRender
        {
            get
            {
                return AnticipoFacturado.ToString("#,##0.00");
            }
        }

        public String AnticipoAplicadoRender
        {
            get
            {
                return AnticipoAplicado.ToString("#,##0.00");
            }
        }

        public String DepositadoRender
        {
            get
            {
                return Depositado.ToString("#,##0.00");
            }
        }

        public String CajaGeneralRender
        {
            get
            {
                return CajaGeneral.ToString("#,##0.00");
            }
        }

        public String EntregadoRender
        {
            get
            {
                return Entregado.ToString("#,##0.00");
            }
        }

        public String FacturasPagadasDiasAnterioresRender
        {
            get
            {
                return FacturasPagadasDiasAnteriores.ToString("#,##0.00");
            }
        }

        public String FacturasDiaAnteriorRender
        {
            get
            {
                return FacturasDiaAnterior.ToString("#,##0.00");
            }
        }

        public String FacturasDelDiaRender
        {
            get
            {
                return FacturasDelDia.ToString("#,##0.00");
            }
        }

        public String PendienteCajaRender
        {
            get
            {
                return PendienteCaja.ToString("#,##0.00");
            }
        }

        /// <summary>
        /// The last money figure. Like the others it is formatted fresh on every read, so a binding
        /// sees a new value only when it re-reads after being told something changed.
        /// </summary>
        public String SaldoCargoRender
        {
            get
            {
                return SaldoCargo.ToString("#,##0.00");
            }
        }

        #endregion
    }
}
