/*
 * Holds one general cash-register close for a company and date: amounts and lists set by the
 * caller, plus read-only totals that are recomputed on every read. The totals form a chain:
 * pending settlement plus PendienteCXC gives TotalPendiente, which with TotalOtrosPendientes gives
 * TotalAdeudoCajaGeneral, which with TotalOtros gives TotalExistencia. The day's income is a
 * separate branch that ends in CantidadDepositar. Nothing is cached, so changing a stored amount
 * or a list changes every total that reads it at once. TotalVentaNeta, TotalDepositosDelDia and
 * TotalPendienteContado read VentasContado without a null check, so they throw while it is
 * unassigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Core
{
    #region CorteCajaGeneralSupervisor

    /// <summary>
    /// No constructor is declared, so every IList field starts null and every decimal starts at 0
    /// until the caller assigns it.
    /// </summary>
    public class CorteCajaGeneralSupervisor
    {
        #region Atributos

        private long _id;
        private EmpresaDTO _empresa;
        private DateTime _fecha;
        private IList<CorteCajaSupervisorVentaContado> _ventasContado;

        /// <summary>
        /// The decimals from here on are stored as given. The computed totals read them unchanged
        /// and without validation, so a negative amount goes straight into the sums.
        /// </summary>
        private decimal _pendienteCXC;
        private decimal _totalCobranzas;
        private decimal _anticiposRecibidos;
        private decimal _anticiposAplicados;
        private decimal _montoCambioCuentaVenta;
        private decimal _montoTraspasosDocumentosPorCobrar;
        private decimal _montoTraspasosFuncionarios;
        private decimal _otros1;
        private decimal _otros2;
        private decimal _gastosCajaChica;
        /// <summary>
        /// Summed by Importe in TotalOtrosPendientes, where a null list counts as 0.
        /// </summary>
        private IList<CorteCajaOtroPendienteSupervisor> _otrosPendientes;
        private decimal _totalSaldoDebe;
        private decimal _depositoPendDepositar;
        /// <summary>
        /// This value and _diasAnteriores are subtracted in TotalOtrosPendientes, not added.
        /// </summary>
        private decimal _pendienteEnviarBanco;
        private decimal _diasAnteriores;
        /// <summary>
        /// _importeCheques through _depositoPendiente are the six amounts that TotalOtros adds
        /// together.
        /// </summary>
        private decimal _importeCheques;
        private decimal _efectivo;
        private decimal _efectivoFeria;
        private decimal _gastosPendientes;
        private decimal _fichasDepositoPendiente;
        private decimal _depositoPendiente;
        /// <summary>
        /// Only TotalDepositosDiasAnteriores sums this list. The same element type is also used for
        /// the day's pending deposits and for DepositosExtras.
        /// </summary>
        private IList<CorteCajaDepositoDiaAnterior> _depositosDiasAnteriores;
        private IList<CorteCajaDepositoDiaAnterior> _depositosPorDepositarDelDia;
        private IList<CorteCajaDetalleDepositoCuentaBancaria> _informeBancos;
        private decimal _diferenciaDepositarDelDia;
        private IList<CorteCajaDepositoDiaAnterior> _depositosExtras;
        private InformacionGenerica _fechasComentarios;
        private decimal _totalEntregado;

        #endregion
        #region Propiedades

        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }

        }

        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
            }
        }

        /// <summary>
        /// Net cash sales, not rounded: each row's ImporteContado minus its ImporteDevolucion,
        /// summed. Example: rows (500, 20) and (300, 0) give 480 + 300 = 780. An empty list gives
        /// 0. A null VentasContado makes Sum throw ArgumentNullException.
        /// </summary>
        public decimal TotalVentaNeta
        {
            get
            {
                return VentasContado.Sum(P => P.ImporteContado - P.ImporteDevolucion);
            }
        }

        public IList<CorteCajaSupervisorVentaContado> VentasContado
        {
            get
            {
                return _ventasContado;
            }
            set
            {
                _ventasContado = value;
            }
        }

        public decimal PendienteCXC
        {
            get
            {
                return _pendienteCXC;
            }
            set
            {
                _pendienteCXC = value;
            }
        }

        public decimal TotalCobranzas
        {
            get
            {
                return _totalCobranzas;
            }
            set
            {
                _totalCobranzas = value;
            }
        }

        public decimal AnticiposRecibidos
        {
            get
            {
                return _anticiposRecibidos;
            }
            set
            {
                _anticiposRecibidos = value;
            }
        }

        public decimal AnticiposAplicados
        {
            get
            {
                return _anticiposAplicados;
            }
            set
            {
                _anticiposAplicados = value;
            }
        }

        public decimal MontoCambioCuentaVenta
        {
            get
            {
                return _montoCambioCuentaVenta;
            }
            set
            {
                _montoCambioCuentaVenta = value;
            }
        }

        public decimal MontoTraspasosDocumentosPorCobrar
        {
            get
            {
                return _montoTraspasosDocumentosPorCobrar;
            }
            set
            {
                _montoTraspasosDocumentosPorCobrar = value;
            }
        }

        public decimal MontoTraspasosFuncionarios
        {
            get
            {
                return _montoTraspasosFuncionarios;
            }
            set
            {
                _montoTraspasosFuncionarios = value;
            }
        }

        public decimal Otros1
        {
            get
            {
                return _otros1;
            }
            set
            {
                _otros1 = value;
            }
        }

        public decimal Otros2
        {
            get
            {
                return _otros2;
            }
            set
            {
                _otros2 = value;
            }
        }

        public decimal GastosCajaChica
        {
            get
            {
                return _gastosCajaChica;
            }
            set
            {
                _gastosCajaChica = value;
            }
        }

        public IList<CorteCajaOtroPendienteSupervisor> OtrosPendientes
        {
            get
            {
                return _otrosPendientes;
            }
            set
            {
                _otrosPendientes = value;
            }
        }

        public decimal TotalSaldoDebe
        {
            get
            {
                return _totalSaldoDebe;
            }
            set
            {
                _totalSaldoDebe = value;
            }
        }

        public decimal DepositoPendDepositar
        {
            get
            {
                return _depositoPendDepositar;
            }
            set
            {
                _depositoPendDepositar = value;
            }
        }

        public decimal PendienteEnviarBanco
        {
            get
            {
                return _pendienteEnviarBanco;
            }
            set
            {
                _pendienteEnviarBanco = value;
            }
        }

        public decimal DiasAnteriores
        {
            get
            {
                return _diasAnteriores;
            }
            set
            {
                _diasAnteriores = value;
            }
        }

        public decimal ImporteCheques
        {
            get
            {
                return _importeCheques;
            }
            set
            {
                _importeCheques = value;
            }
        }

        public decimal Efectivo
        {
            get
            {
                return _efectivo;
            }
            set
            {
                _efectivo = value;
            }
        }

        public decimal EfectivoFeria
        {
            get
            {
                return _efectivoFeria;
            }
            set
            {
                _efectivoFeria = value;
            }
        }

        public decimal GastosPendientes
        {
            get
            {
                return _gastosPendientes;
            }
            set
            {
                _gastosPendientes = value;
            }
        }

        public decimal FichasDepositoPendiente
        {
            get
            {
                return _fichasDepositoPendiente;
            }
            set
            {
                _fichasDepositoPendiente = value;
            }
        }

        public decimal DepositoPendiente
        {
            get
            {
                return _depositoPendiente;
            }
            set
            {
                _depositoPendiente = value;
            }
        }

        public IList<CorteCajaDepositoDiaAnterior> DepositosDiasAnteriores
        {
            get
            {
                return _depositosDiasAnteriores;
            }
            set
            {
                _depositosDiasAnteriores = value;
            }
        }

        /// <summary>
        /// Sum of Importe over the previous-day deposits, not rounded. A null list returns 0
        /// instead of throwing.
        /// </summary>
        public decimal TotalDepositosDiasAnteriores
        {
            get
            {
                if(DepositosDiasAnteriores != null)
                    return DepositosDiasAnteriores.Sum(P => P.Importe);
                return 0;
            }
        }

        public IList<CorteCajaDepositoDiaAnterior> DepositosPorDepositarDelDia
        {
            get
            {
                return _depositosPorDepositarDelDia;
            }
            set
            {
                _depositosPorDepositarDelDia = value;
            }
        }

        public IList<CorteCajaDetalleDepositoCuentaBancaria> InformeBancos
        {
            get
            {
                return _informeBancos;
            }
            set
            {
                _informeBancos = value;
            }
        }

        /// <summary>
        /// Deposits counted for the day: ImporteDepositos from every cash-sale row plus Importe
        /// from every deposit still to be made that day. Example: sale deposits 400 and 250 plus a
        /// pending 100 give 750. The pending list may be null and then adds 0, but VentasContado
        /// must be assigned.
        /// </summary>
        public decimal TotalDepositosDelDia
        {
            get
            {
                decimal _total = VentasContado.Sum(P => P.ImporteDepositos);

                 _total += DepositosPorDepositarDelDia == null ? 0 : this.DepositosPorDepositarDelDia.Sum(P => P.Importe);
                return _total;
            }
        }

        public decimal DiferenciaDepositarDelDia
        {
            get
            {
                return _diferenciaDepositarDelDia;
            }
            set
            {
                _diferenciaDepositarDelDia = value;
            }
        }

        public IList<CorteCajaDepositoDiaAnterior> DepositosExtras
        {
            get
            {
                return _depositosExtras;
            }
            set
            {
                _depositosExtras = value;
            }
        }

        public InformacionGenerica FechasComentarios
        {
            get
            {
                return _fechasComentarios;
            }
            set
            {
                _fechasComentarios = value;
            }
        }

        public decimal TotalEntregado
        {
            get
            {
                return _totalEntregado;
            }
            set
            {
                _totalEntregado = value;
            }
        }


        /// <summary>
        /// Columna del centro
        /// </summary>
        public decimal TotalPendienteContado
        {
            // Sum of PendienteLiquidar over the cash-sale rows. Math.Round(decimal, 2) rounds half
            // to even, so 10.125 becomes 10.12, not 10.13. There is no null guard: an unassigned
            // VentasContado throws here, while TotalPendiente below returns 0.
            get
            {
                return Math.Round(VentasContado.Sum(P => P.PendienteLiquidar),2);
            }
        }

        /// <summary>
        /// Pending settlement of the cash-sale rows plus PendienteCXC, rounded. Example:
        /// PendienteLiquidar rows 120.50 and 79.50 with PendienteCXC 300 give 500.00. With a null
        /// VentasContado the whole result is 0, and PendienteCXC is not counted either.
        /// </summary>
        public decimal TotalPendiente
        {
            get
            {
                if (VentasContado != null)
                    return Math.Round(VentasContado.Sum(P => P.PendienteLiquidar) + PendienteCXC, 2);

                return 0;
            }
        }

        /// <summary>
        /// Gross cash sales before returns, rounded. A null list gives 0.
        /// </summary>
        public decimal TotalVentasContado
        {
            get
            {
                if (VentasContado != null)
                    return Math.Round(VentasContado.Sum(P => P.ImporteContado), 2);

                return 0;
            }
        }

        /// <summary>
        /// Returns over the cash-sale rows, rounded, with 0 for a null list. TotalIngresosDelDia
        /// subtracts this from TotalVentasContado.
        /// </summary>
        public decimal TotaDevoluciones
        {
            get
            {
                if (VentasContado != null)
                    return Math.Round(VentasContado.Sum(P => P.ImporteDevolucion), 2);

                return 0;
            }
        }

        /// <summary>
        /// The day's income: sales net of returns, plus TotalCobranzas and AnticiposRecibidos,
        /// minus AnticiposAplicados and the six amounts MontoCambioCuentaVenta,
        /// MontoTraspasosDocumentosPorCobrar, MontoTraspasosFuncionarios, Otros1, Otros2 and
        /// GastosCajaChica. Example: sales 1000, returns 50, collections 200, advances received
        /// 100, applied 30, GastosCajaChica 20, rest 0 gives 950 + 200 + 100 − 30 − 20 = 1200. A
        /// null VentasContado is handled because the sales and returns come from the guarded
        /// totals, which give 0.
        /// </summary>
        public decimal TotalIngresosDelDia
        {
            get
            {
                return Math.Round((TotalVentasContado - TotaDevoluciones) + TotalCobranzas + AnticiposRecibidos - AnticiposAplicados - MontoCambioCuentaVenta - MontoTraspasosDocumentosPorCobrar - MontoTraspasosFuncionarios - Otros1 - Otros2 - GastosCajaChica, 2);
            }
        }

        /// <summary>
        /// Importe summed over OtrosPendientes (0 when the list is null), minus
        /// PendienteEnviarBanco and DiasAnteriores, rounded. Example: items 300 and 200,
        /// PendienteEnviarBanco 150 and DiasAnteriores 50 give 500 − 200 = 300. The result is
        /// negative when the subtracted amounts are larger than the items.
        /// </summary>
        public decimal TotalOtrosPendientes
        {
            get
            {
                return Math.Round((OtrosPendientes == null ? 0 : OtrosPendientes.Sum(P => P.Importe)) - (PendienteEnviarBanco + DiasAnteriores), 2);
            }
        }

        /// <summary>
        /// TotalPendiente plus TotalOtrosPendientes. Both inputs are already rounded to 2 decimals,
        /// so the outer Math.Round leaves the sum unchanged.
        /// </summary>
        public decimal TotalAdeudoCajaGeneral
        {
            get
            {
                return Math.Round(TotalPendiente + TotalOtrosPendientes, 2);
            }
        }

        /// <summary>
        /// Rounded sum of the six stored cash and pending amounts. Example: ImporteCheques 100 and
        /// Efectivo 250.50 with the rest 0 give 350.50.
        /// </summary>
        public decimal TotalOtros
        {
            get
            {
                return Math.Round(ImporteCheques + Efectivo + EfectivoFeria + GastosPendientes + FichasDepositoPendiente + DepositoPendiente, 2);
            }
        }

        /// <summary>
        /// Last step of the chain: TotalAdeudoCajaGeneral plus TotalOtros. It moves whenever any
        /// sale row, pending item or stored amount read by those totals changes.
        /// </summary>
        public decimal TotalExistencia
        {
            get
            {
                return Math.Round(TotalAdeudoCajaGeneral + TotalOtros, 2);
            }
        }

        /// <summary>
        /// Equal to TotalIngresosDelDia. That value is already rounded to 2 decimals, so rounding
        /// it again gives the same number.
        /// </summary>
        public decimal CantidadDepositar
        {
            get
            {
                return Math.Round(TotalIngresosDelDia, 2);
            }
        }


        #endregion
        #region Constructores

        #endregion
        #region Métodos
        #endregion
    }
    #endregion
}
