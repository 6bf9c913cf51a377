/*
 * Models one general cash cut: amounts the callers store, counts of bills and coins, and lists of
 * cheques, deposit slips, card terminals, partial deliveries and pending invoices, with computed
 * totals derived from them. The totals form a chain. TotalBilletes and TotalMonedas feed the
 * counted-cash totals, TotalEntregado adds up what was handed in, and TotalPagarContado works out
 * what cash sales require. The difference between those two drives SaldoCargoFavor,
 * SaldoCargoFavorLetra and SumaVentasDelDia, which TotalABC subtracts. Some members write state as
 * they run: reading TotalConteoEfectivo rewrites SumaEfectivo, reading TotalABC overwrites its
 * field, and setting TotalPagarContado refreshes SaldoCargoFavor, so the order in which inputs are
 * set and totals are read decides the stored values. CorteCajaDetalleCredito is a detail row for a
 * credit item that points back to its cut.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System;
using System.Runtime.Serialization;
using System.Collections;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Mutable cash-cut object with no constructor logic: every list starts as null and every
    /// amount as zero. Every list-based total in the class checks for null and counts a null list
    /// as zero.
    /// </summary>
    public class CorteCajaGeneral
    {
        /// <summary>
        /// The ids of the cash-cut states (tblCortesCajaGeneral.idEstado) that the services compare against: the
        /// client shows 1 as in review, 2 as open and any other as closed.
        /// </summary>
        public enum EstadosCorteCaja
        {
            /// <summary>
            /// The only named member; the other state ids described above have no member, so
            /// casting them yields unnamed enum values.
            /// </summary>
            Cerrado = 3
        }

        private decimal _diferencia;
        
        /// <summary>
        /// Nuevos campos se definen como autoimplementados
        /// </summary>
        [DataMember]
        public decimal ImportePagosCXC { get; set; }
        /// <summary>
        /// TotalPagarContado adds ImportePagosCXC and subtracts this amount, so only the net of the
        /// two enters the cash total.
        /// </summary>
        [DataMember]
        public decimal ImportePagosCXCNoEfectivo { get; set; }

        /// <summary>
        /// Starts as an empty string, so ErroresDepositos reads as empty rather than null until
        /// something assigns it.
        /// </summary>
        private string _erroresDepositos = "";

        [DataMember]
        public string ErroresDepositos
        {
            get { return _erroresDepositos; }
            set { _erroresDepositos = value; }
        }
        

        [DataMember]
        public decimal Diferencia  
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        private bool _esSaldoFavor;

        public bool EsSaldoFavor
        {
            get { return _esSaldoFavor; }
            set { _esSaldoFavor = value; }
        }

        private string _numeroAutorizacion;

        public string NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set { _numeroAutorizacion = value; }
        }

        private DateTime? _fechaCorteAnterior;

        public DateTime? FechaCorteAnterior
        {
            get { return _fechaCorteAnterior; }
            set { _fechaCorteAnterior = value; }
        }

        private IList<CorteCajaDetalleCredito> _detalleCredito;

        public IList<CorteCajaDetalleCredito> DetalleCredito
        {
            get { return _detalleCredito; }
            set { _detalleCredito = value; }
        }

        /// <summary>
        /// Prefers the stored TotalesTerminalesSeparados text and builds TotalesTerminalesLetra
        /// only when that text is null or empty, so assigning the stored string overrides the
        /// computed summary.
        /// </summary>
        public string TerminalesImprimir
        {
            get
            {
                if (!string.IsNullOrEmpty(TotalesTerminalesSeparados))
                    return TotalesTerminalesSeparados;
                else
                    return TotalesTerminalesLetra;
            }
        }

        private IList<CorteCajaDetalleNotaCreditoContado> _detalleNotasCreditoContado;

        public IList<CorteCajaDetalleNotaCreditoContado> DetalleNotasCreditoContado
        {
            get { return _detalleNotasCreditoContado; }
            set { _detalleNotasCreditoContado = value; }
        }

        private IList<CorteCajaDetalleNotaCredito> _detalleNotasCredito;

        public IList<CorteCajaDetalleNotaCredito> DetalleNotasCredito
        {
            get { return _detalleNotasCredito; }
            set { _detalleNotasCredito = value; }
        }

        private IList<CorteGlobalModificacion> _historico;

        public IList<CorteGlobalModificacion> Historico
        {
            get { return _historico; }
            set { _historico = value; }
        }

        private IList<CorteCajaEfectivoPPD> _corteCajaEfectivoPPD;

        public IList<CorteCajaEfectivoPPD> CorteCajaEfectivoPPD
        {
            get { return _corteCajaEfectivoPPD; }
            set { _corteCajaEfectivoPPD = value; }
        }

        private bool _bloquearAlGrabar;

        public bool BloquearAlGrabar
        {
            get { return _bloquearAlGrabar; }
            set { _bloquearAlGrabar = value; }
        }

        private bool _estaBloqueado;

        public bool EstaBloqueado
        {
            get { return _estaBloqueado; }
            set { _estaBloqueado = value; }
        }

        private bool _estaCerrado;

        public bool EstaCerrado
        {
            get { return _estaCerrado; }
            set { _estaCerrado = value; }
        }

        private DateTime _fecha;

        private UsuarioDTO _cajero;

        public UsuarioDTO Cajero
        {
            get { return _cajero; }
            set { _cajero = value; }
        }

        private SucursalDTO _sucursal;

        public SucursalDTO Sucursal 
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private EstadoCorteCajaGeneral _estado;

        public EstadoCorteCajaGeneral Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        private long _id;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Stored separately from TotalConteoEfectivo, which is computed from the bill and coin
        /// counts; nothing here keeps the two equal.
        /// </summary>
        private decimal _conteoEfectivo;

        public decimal ConteoEfectivo
        {
            get { return _conteoEfectivo; }
            set { _conteoEfectivo = value; }
        }

        /// <summary>
        /// Added into TotalABC and into the SumaEfectivo value that TotalConteoEfectivo writes;
        /// DevolucionesCajera and FaltanteCajera enter both sums the same way.
        /// </summary>
        private decimal _pendienteCajera;

        public decimal PendienteCajera
        {
            get { return _pendienteCajera; }
            set { _pendienteCajera = value; }
        }

        private decimal _devolucionesCajera;

        public decimal DevolucionesCajera
        {
            get { return _devolucionesCajera; }
            set { _devolucionesCajera = value; }
        }

        /// <summary>
        /// TotalPagarContado adds this back after subtracting DevolucionesRebajasSobreVentas.
        /// </summary>
        private decimal _devolucionesRebajasSobreVentasCheque;

        public decimal DevolucionesRebajasSobreVentasCheque
        {
            get { return _devolucionesRebajasSobreVentasCheque; }
            set { _devolucionesRebajasSobreVentasCheque = value; }
        }
        
        
        private decimal _faltanteCajera;

        private bool _capturoEfectivo;

        public bool CapturoEfectivo
        {
            get { return _capturoEfectivo; }
            set { _capturoEfectivo = value; }
        }

        /// <summary>
        /// TotalesTerminalesLetra checks this against zero: a positive amount adds the card-sales
        /// heading and, when no terminals are listed, the missing-terminals notice.
        /// </summary>
        private decimal _totalPagosTarjetas;

        public decimal TotalPagosTarjetas   
        {
            get { return _totalPagosTarjetas; }
            set { _totalPagosTarjetas = value; }
        }

        public decimal FaltanteCajera
        {
            get { return _faltanteCajera; }
            set { _faltanteCajera = value; }
        }

        /// <summary>
        /// Apart from direct assignment, this is rewritten every time TotalConteoEfectivo is read.
        /// </summary>
        private decimal _sumaEfectivo;

        public decimal SumaEfectivo
        {
            get { return _sumaEfectivo; }
            set { _sumaEfectivo = value; }
        }

        /// <summary>
        /// Read by TotalEntregado and TotalesTerminalesLetra; the latter reads Banco.Nombre of each
        /// element, so every element needs a non-null Banco.
        /// </summary>
        private IList<CorteCajaMovimientoTerminal> _terminales;

        public IList<CorteCajaMovimientoTerminal> Terminales
        {
            get { return _terminales; }
            set { _terminales = value; }
        }

        /// <summary>
        /// Sums the Saldo of each pending invoice, not an amount field; a null list and an empty
        /// list both give 0. The result is one of the addends of TotalABC.
        /// </summary>
        public decimal SumaFacturasPorLiquidar
        {
            get 
            {
                decimal dImporte = new decimal(0);
                if (FacturasPorLiquidar != null)
                    dImporte = FacturasPorLiquidar.Sum(P => P.Saldo);
                return dImporte; 
            }
        }
            

        /// <summary>
        /// Feeds SumaFacturasPorLiquidar, so replacing the list changes that sum and TotalABC on
        /// their next read.
        /// </summary>
        private IList<ComprobantePendienteLiquidar> _facturasPorLiquidar;
       
        public IList<ComprobantePendienteLiquidar> FacturasPorLiquidar
        {
            get { return _facturasPorLiquidar; }
            set 
            { _facturasPorLiquidar = value; }
        }

        private IList<CorteCajaFacturasCreditos> _facturasCredito;

        public IList<CorteCajaFacturasCreditos> FacturasCredito
        {
            get { return _facturasCredito; }
            set 
            { 
                _facturasCredito = value;
            }
        }

        /// <summary>
        /// Subtracted in TotalDeposito and added in SumaVentasDelDia.
        /// </summary>
        private decimal _fondoFijo;

        public decimal FondoFijo
        {
            get { return _fondoFijo; }
            set { _fondoFijo = value; }
        }

        private decimal _sumaPagadasDiasAnteriores;

        public decimal SumaPagadasDiasAnteriores
        {
            get { return _sumaPagadasDiasAnteriores; }
            set { _sumaPagadasDiasAnteriores = value; }
        }

        /// <summary>
        /// Used only in SumaVentasDelDia; TotalPagarContado uses VentasContado instead.
        /// </summary>
        private decimal _ventasDelDia;

        public decimal VentasDelDia
        {
            get { return _ventasDelDia; }
            set { _ventasDelDia = value; }
        }

        private decimal _otros;  

        public decimal Otros
        {
            get { return _otros; }
            set { _otros = value; }
        }

        private decimal _anticipoEntregado;

        public decimal AnticipoEntregado
        {
            get { return _anticipoEntregado; }
            set { _anticipoEntregado = value; }
        }


        private decimal _saldoPendienteLiquidarVentaDelDia;

        public decimal SaldoPendienteLiquidarVentaDelDia
        {
            get { return _saldoPendienteLiquidarVentaDelDia; }
            set { _saldoPendienteLiquidarVentaDelDia = value; }
        }

        private DateTime ? _fechaSaldoPendiente;

        public DateTime? FechaSaldoPendiente
        {
            get { return _fechaSaldoPendiente; }
            set { _fechaSaldoPendiente = value; }
        }

        private decimal _aplicacionAnticipos;

        public decimal AplicacionAnticipos
        {
            get { return _aplicacionAnticipos; }
            set { _aplicacionAnticipos = value; }
        }
        
        private decimal _traspasosContadoCredito;

        public decimal TraspasosContadoCredito
        {
            get { return _traspasosContadoCredito; }
            set { _traspasosContadoCredito = value; }
        }

        private decimal _devolucionesRebajasSobreVentas;

        public decimal DevolucionesRebajasSobreVentas
        {
            get { return _devolucionesRebajasSobreVentas; }
            set { _devolucionesRebajasSobreVentas = value; }
        }

        private string _foliosDevoluciones;

        public string FoliosDevoluciones
        {
            get { return _foliosDevoluciones; }
            set { _foliosDevoluciones = value; }
        }

        private string _observaciones;

        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }


        private decimal _devolucionesCredito;

        public decimal DevolucionesCredito
        {
            get { return _devolucionesCredito; }
            set { _devolucionesCredito = value; }
        }

        /// <summary>
        /// Stored as assigned and not derived from DesgloseEfectivo, so it can differ from
        /// TotalDesgloseEfectivo.
        /// </summary>
        private decimal _totalDesgloseEfectivoFormula;

        public decimal TotalDesgloseEfectivoFormula
        {
            get { return _totalDesgloseEfectivoFormula; }
            set { _totalDesgloseEfectivoFormula = value; }
        }

        /// <summary>
        /// Sums Importe over the cash breakdown rows. This sum, not the bill and coin counts, is
        /// the cash part of TotalEntregado.
        /// </summary>
        public decimal TotalDesgloseEfectivo
        {
            get 
            {
                if (DesgloseEfectivo != null)
                    return DesgloseEfectivo.Sum(P => P.Importe);
                else
                    return new decimal(0);
            }
        }

        private decimal _totalDesgloseEntregaParcialFormula;

        public decimal TotalDesgloseEntregaParcialFormula
        {
            get { return _totalDesgloseEntregaParcialFormula; }
            set { _totalDesgloseEntregaParcialFormula = value; }
        }


        /// <summary>
        /// Sums Importe over the partial deliveries and gives 0 for a null list.
        /// TotalDesgloseEntregasParciales below returns the same value, and TotalEntregado computes
        /// the same sum inline.
        /// </summary>
        public decimal TotalDesgloseEntregaParcial
        {
            get 
            {
                if (DesgloseEntregaParcial != null)
                    return DesgloseEntregaParcial.Sum(P => P.Importe);

                return new decimal(0);
            }
        }

        public decimal TotalDesgloseEntregasParciales
        {
            get 
            {
                if (DesgloseEntregaParcial != null)
                    return DesgloseEntregaParcial.Sum(P => P.Importe);
              
                return new decimal(0);
            }
        }



        private IList<CorteCajaDesgloseEntregaParcial> _desgloseEntregaParcial;

        public IList<CorteCajaDesgloseEntregaParcial> DesgloseEntregaParcial
        {
            get { return _desgloseEntregaParcial; }
            set { _desgloseEntregaParcial = value; }
        }

        private IList<CorteCajaDesgloseEfectivo> _desgloseEfectivo;

        public IList<CorteCajaDesgloseEfectivo> DesgloseEfectivo
        {
            get { return _desgloseEfectivo; }
            set { _desgloseEfectivo = value; }
        }

        /// <summary>
        /// Kept apart from FacturasCredito; none of the totals in this class reads either list.
        /// </summary>
        private ListaCorteCajaFacturasCreditos _corteCajaFacturasCreditos;

        public ListaCorteCajaFacturasCreditos CorteCajaFacturasCreditos
        {
            get { return (_corteCajaFacturasCreditos); }
            set { _corteCajaFacturasCreditos = value; }
        }


        private decimal _dolares;

        public decimal Dolares
        {
            get { return _dolares; }
            set { _dolares = value; }
        }

        private decimal _tipoCambio;

        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        /// <summary>
        /// Stored as assigned; TotalEntregado does not include it.
        /// </summary>
        private decimal _montoEntregadoCaja;

        public decimal MontoEntregadoCaja
        {
            get { return _montoEntregadoCaja; }
            set { _montoEntregadoCaja = value; }
        }

        private IList<ChequeCajaGeneral> _cheques;

        public IList<ChequeCajaGeneral> Cheques
        {
            get { return _cheques; }
            set { _cheques = value; }
        }

        private IList<FichaDepositoCajaGeneral> _fichasDeposito;

        public IList<FichaDepositoCajaGeneral> FichasDeposito
        {
            get { return _fichasDeposito; }
            set { _fichasDeposito = value; }
        }


        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private EmpresaDTO _empresa;

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        /// <summary>
        /// This bill count and the other bill and coin counts below are plain ints with no range
        /// check. TotalBilletes and TotalMonedas use them as given, so a negative count lowers the
        /// totals.
        /// </summary>
        private int _cantidadBillete20;

        public int CantidadBillete20
        {
            get { return _cantidadBillete20; }
            set { _cantidadBillete20 = value; }
        }

        private int _cantidadBillete50;

        public int CantidadBillete50
        {
            get { return _cantidadBillete50; }
            set { _cantidadBillete50 = value; }
        }

        private int _cantidadBillete100;

        public int CantidadBillete100
        {
            get { return _cantidadBillete100; }
            set { _cantidadBillete100 = value; }
        }

        private int _cantidadBillete200;

        public int CantidadBillete200
        {
            get { return _cantidadBillete200; }
            set { _cantidadBillete200 = value; }
        }

        private int _cantidadBillete500;

        public int CantidadBillete500
        {
            get { return _cantidadBillete500; }
            set { _cantidadBillete500 = value; }
        }

        private int _cantidadBillete1000;

        public int CantidadBillete1000
        {
            get { return _cantidadBillete1000; }
            set { _cantidadBillete1000 = value; }
        }

        private int _cantidadMoneda10c;

        public int CantidadMoneda10c
        {
            get { return _cantidadMoneda10c; }
            set { _cantidadMoneda10c = value; }
        }

        private int _cantidadMoneda20c;

        public int CantidadMoneda20c
        {
            get { return _cantidadMoneda20c; }
            set { _cantidadMoneda20c = value; }
        }

        private int _cantidadMoneda50c;

        public int CantidadMoneda50c
        {
            get { return _cantidadMoneda50c;}
            set { _cantidadMoneda50c = value;}
        }

        private int _cantidadMoneda1;

        public int CantidadMoneda1
        {
            get { return _cantidadMoneda1; }
            set { _cantidadMoneda1 = value; }
        }

        private int _cantidadMoneda2;

        public int CantidadMoneda2
        {
            get {return _cantidadMoneda2;}
            set {_cantidadMoneda2 = value;}
        }

        private int _cantidadMoneda5;

        public int CantidadMoneda5
        {
            get {return _cantidadMoneda5;}
            set {_cantidadMoneda5 = value;}
        }

        private int _cantidadMoneda10;

        public int CantidadMoneda10
        {
            get {return _cantidadMoneda10;}
            set {_cantidadMoneda10 = value;}
        }
        
        private int _cantidadMoneda20;

        public int CantidadMoneda20
        {
            get {return _cantidadMoneda20;}
            set {_cantidadMoneda20 = value;}
        }

        private int _cantidadMoneda50;

        public int CantidadMoneda50
        {
            get {return _cantidadMoneda50;}
            set {_cantidadMoneda50 = value;}
        }

        private int _cantidadMoneda100;

        public int CantidadMoneda100
        {
            get {return _cantidadMoneda100;}
            set {_cantidadMoneda100 = value;}
        }

        private InformacionGenerica _fechasyComentarios;

        public InformacionGenerica FechasyComentarios
        {
            get { return _fechasyComentarios; }
            set { _fechasyComentarios = value; }
        }

       
        
        /// <summary>
        /// Multiplies each bill count by its face value. The products and their sum are computed in
        /// int, and only the result becomes decimal. Example: 3 bills of 200 and 1 of 500 give 600
        /// + 500 = 1100.
        /// </summary>
        public decimal TotalBilletes
        {
            get
            {
                return CantidadBillete20 * 20 + CantidadBillete50 * 50 + CantidadBillete100 * 100 + CantidadBillete200 * 200 + CantidadBillete500 * 500 + CantidadBillete1000 * 1000;
            }
        }

        /// <summary>
        /// Values the three fractional coins with decimal.Parse, which reads the strings under the
        /// current culture's number format, and the whole coins by integer face value. Example: 4
        /// coins of 0.50, 2 of 10 and 1 of 5 give 2.00 + 20 + 5 = 27.00.
        /// </summary>
        public decimal TotalMonedas
        {
            get
            {
                return (this.CantidadMoneda10c * decimal.Parse(".10") + 
                    this.CantidadMoneda20c * decimal.Parse(".20") + 
                    this.CantidadMoneda50c * decimal.Parse(".50") + 
                    this.CantidadMoneda1 * 1 + 
                    this.CantidadMoneda2 * 2 + 
                    CantidadMoneda5 * 5 + 
                    CantidadMoneda10 * 10 + 
                    CantidadMoneda20 * 20 +
                    CantidadMoneda50 * 50 + 
                    CantidadMoneda100 * 100);
            }
        }

        private decimal _totalABC;

        /// <summary>
        /// The getter recomputes the total and stores it in _totalABC on every read, so a value
        /// given to the setter is replaced at the next read. Because SumaVentasDelDia depends on
        /// TotalPagarContado and TotalEntregado, a change to sales, deliveries, the fund or the
        /// counts moves this result.
        /// </summary>
        public decimal TotalABC
        {
            get
            {
                // Example: bills and coins 1,500, pending 100, returns and shortage 0, pending
                // invoices 200 and SumaVentasDelDia 1,800 give 1,500 + 100 + 200 − 1,800 = 0.
                _totalABC = TotalBilletes + TotalMonedas + PendienteCajera + DevolucionesCajera + FaltanteCajera + SumaFacturasPorLiquidar - SumaVentasDelDia;
                return _totalABC;
            }
            set { _totalABC = value; }
        }

        /// <summary>
        /// Reading this has a side effect. It overwrites SumaEfectivo with bills and coins plus
        /// PendienteCajera, DevolucionesCajera and FaltanteCajera, yet returns only bills plus
        /// coins. SumaEfectivo therefore reflects those inputs as of the last read or direct
        /// assignment.
        /// </summary>
        public decimal TotalConteoEfectivo
        {
            get
            {
                SumaEfectivo = this.TotalBilletes + this.TotalMonedas + PendienteCajera + DevolucionesCajera + FaltanteCajera;

                return this.TotalBilletes + this.TotalMonedas;
            }
        }

        /// <summary>
        /// Total de efectivo contado menos fondo fijo
        /// </summary>
        public decimal TotalDeposito
        {
            get
            {
                // No floor is applied, so a count below FondoFijo gives a negative amount; 800
                // counted with a fund of 1,000 gives −200.
                return this.TotalBilletes + this.TotalMonedas - FondoFijo;
            }
        }

        private decimal _totalParaDeposito;

        /// <summary>
        /// Stored independently of TotalDeposito; nothing in this class keeps the two in step.
        /// </summary>
        [DataMember]
        public decimal TotalParaDeposito
        {
            get { return _totalParaDeposito; }
            set { _totalParaDeposito = value; }
        }

        public decimal SumaCheques
        {
            get
            {
                // A null list gives 0; an empty list also gives 0, since Sum over no items is
                // zero.
                if (Cheques == null)
                    return new decimal(0);

                return this.Cheques.Sum(P => P.Importe);
            }
        }

        /// <summary>
        /// Converts the dollars at TipoCambio and rounds to two decimals with Math.Round's default
        /// midpoint-to-even rule, so 10.50 × 17.25 = 181.125 becomes 181.12. Zero in either factor
        /// gives 0.
        /// </summary>
        public decimal TotalDolares
        {
            get 
            {
                return Math.Round(Dolares * TipoCambio, 2);
            }
        }

        public decimal SumaDepositos
        {
            get
            {
                // Same null handling as SumaCheques: no deposit slips count as 0.
                if (FichasDeposito == null)
                    return new decimal(0);

                return FichasDeposito.Sum(P => P.Importe);
            }
        }

        /// <summary>
        /// Adds everything handed in: the cash breakdown, cheques, terminal amounts, converted
        /// dollars, partial deliveries and deposit slips. SaldoCargoFavorLetra, SumaVentasDelDia
        /// and the TotalPagarContado setter each subtract this from TotalPagarContado. Example:
        /// 1,000 cash, 300 cheques, 200 terminals and 181.12 dollars give 1,681.12.
        /// </summary>
        public decimal TotalEntregado
        {
            get 
            {
                return   TotalDesgloseEfectivo + 
                          this.SumaCheques +
                          (Terminales == null ? new decimal(0) : Terminales.Sum(P => P.Importe)) +
                          TotalDolares +
                          (DesgloseEntregaParcial == null ? new decimal(0) : DesgloseEntregaParcial.Sum(P => P.Importe)) + 
                          SumaDepositos;
            }
        }

        private decimal _totalPagarContado;

        /// <summary>
        /// The getter ignores _totalPagarContado and recomputes on every read, rounded to two
        /// decimals. It adds VentasContado, AnticipoEntregado, SaldoPendienteLiquidarVentaDelDia,
        /// DevolucionesRebajasSobreVentasCheque and ImportePagosCXC. It subtracts
        /// AplicacionAnticipos, TraspasosContadoCredito, DevolucionesRebajasSobreVentas and
        /// ImportePagosCXCNoEfectivo.
        /// </summary>
        public decimal TotalPagarContado  
        {
            get
            {
                // Example: sales 1,000, advance 100, pending 50, applied advances 200 and returns
                // 50 give 1,000 + 100 + 50 − 200 − 50 = 900.
                decimal importe = Math.Round(VentasContado + AnticipoEntregado + SaldoPendienteLiquidarVentaDelDia -
                    AplicacionAnticipos - TraspasosContadoCredito - DevolucionesRebajasSobreVentas + DevolucionesRebajasSobreVentasCheque
                    + ImportePagosCXC - ImportePagosCXCNoEfectivo, 2);
                return importe;
            }

            // Assigning any value stores it in a field no getter reads, then refreshes
            // SaldoCargoFavor from the computed getter, not from the assigned value.
            // SaldoCargoFavor therefore reflects the inputs and delivered lists as they stood at
            // the moment of assignment.
            set
            {
                _totalPagarContado = value;
                decimal dSaldoCargoFavor = TotalPagarContado - TotalEntregado;
                // The sign is dropped: 900 due with 1,000 delivered and 1,000 due with 900
                // delivered both store 100, and only SaldoCargoFavorLetra still tells the two
                // apart.
                SaldoCargoFavor = dSaldoCargoFavor < 0 ? dSaldoCargoFavor * -1: dSaldoCargoFavor;
            }
        }

        /// <summary>
        /// Computes the same difference live on every read. Zero or a positive difference gives the
        /// "Saldo a Cargo de" text; a negative one gives the "Saldo a Favor de" text with the sign
        /// removed. Grouping and decimal separators follow the current culture. Example: due 900,
        /// delivered 1,000 gives −100, printed as "Saldo a Favor de 100.00".
        /// </summary>
        public string SaldoCargoFavorLetra
        {
            get 
            {
                decimal dSaldoCargoFavor = TotalPagarContado - TotalEntregado;
                if (dSaldoCargoFavor >= 0)
                    return "Saldo a Cargo de " + dSaldoCargoFavor.ToString("#,##0.00");
                else
                    return "Saldo a Favor de " + (dSaldoCargoFavor * -1).ToString("#,##0.00");
            }
        }

        private decimal _saldoCargoFavor;

        /// <summary>
        /// Holds the unsigned difference written by the TotalPagarContado setter and does not
        /// recompute when read.
        /// </summary>
        public decimal SaldoCargoFavor
        {
            get { return _saldoCargoFavor; }
            set { _saldoCargoFavor = value; }
        }

        /// <summary>
        /// Adds FondoFijo, the signed difference TotalPagarContado − TotalEntregado, VentasDelDia
        /// and Otros, and TotalABC subtracts the result. Example: fund 500, due 900, delivered
        /// 1,000, sales 1,200 and others 0 give 500 − 100 + 1,200 = 1,600.
        /// </summary>
        public decimal SumaVentasDelDia
        {
            get 
            {
                return FondoFijo + (TotalPagarContado - TotalEntregado) + VentasDelDia + Otros;
            }
        }

        private string _foliosFacturas;

        public string FoliosFacturas
        {
            get { return _foliosFacturas; }
            set { _foliosFacturas = value; }
        }

        private decimal _ventasCredito;

        public decimal VentasCredito
        {
            get { return _ventasCredito; }
            set { _ventasCredito = value; }
        }

        private decimal _anticiposAplicadosCredito;

        public decimal AnticiposAplicadosCredito
        {
            get { return _anticiposAplicadosCredito; }
            set { _anticiposAplicadosCredito = value; }
        }

        private decimal _ventasContado;

        public decimal VentasContado
        {
            get { return _ventasContado; }
            set { _ventasContado = value; }
        }

        private decimal _saldoFinal;

        public decimal SaldoFinal
        {
            get { return _saldoFinal; }
            set { _saldoFinal = value; }
        }

        private string _totalesTerminalesSeparados;

        public string TotalesTerminalesSeparados
        {
            get { return _totalesTerminalesSeparados; }
            set { _totalesTerminalesSeparados = value; }
        }

        /// <summary>
        /// Builds the printed card summary. It writes an optional heading with TotalPagosTarjetas,
        /// then lines of bank name and summed Importe, or a missing-terminals notice when card
        /// payments exist but no terminal is listed. With no card payments and no terminals it
        /// returns an empty string.
        /// </summary>
        public string TotalesTerminalesLetra
        {
            get
            {
                string _letra = "";
                string _add; 
                decimal _importeTotal;

                // A positive card total adds a heading line and an underline line, each ending in
                // a newline; zero or a negative total adds neither.
                if (TotalPagosTarjetas > 0)
                {
                    _letra += "Ventas con tarjeta: " + TotalPagosTarjetas.ToString("#,##0.00") + "\n";
                    _letra += "___________________\n";
                }

                if (Terminales != null)
                {
                    if (Terminales.Count > 0)
                    {
                        //agrupamos las terminales en caso de que alguna se repita...
                        Terminales.OrderBy(P => P.Banco.Nombre);

                        foreach (CorteCajaMovimientoTerminal T in Terminales)
                        {
                            // Each pass sums every terminal sharing the current bank name, so a
                            // repeated bank produces the same line again. A null Banco makes this
                            // lookup throw. Example: A 100, B 50, A 25 give "A: 125.00" on the
                            // first and third passes and "B: 50.00" on the second.
                            _importeTotal = Terminales.Where(P => P.Banco.Nombre == T.Banco.Nombre).Sum(P => P.Importe);

                            _add = string.Format("{0}: {1}", T.Banco.Nombre, _importeTotal.ToString("#,##0.00"));

                            // Skips a line whose exact text already occurs anywhere in the
                            // summary, which collapses the repeated bank lines; in the example
                            // above only two lines are written.
                            if (_letra.IndexOf(_add) == -1)
                                _letra += _add + "\n";
                        }

                        // Removes the final character, the newline written after the last bank
                        // line, so the text does not end with an empty line.
                        if (!string.IsNullOrEmpty(_letra))
                            _letra = _letra.Substring(0, _letra.Length - 1);
                    }
                    else
                    {
                        // With an empty list, a positive card total appends the notice right after
                        // the heading's trailing newline; otherwise the result stays empty.
                        if (TotalPagosTarjetas > 0)
                            _letra += "FALTA CAPTURAR TERMINALES";
                    }
                }
                else
                {
                    // A null list gets the same treatment as an empty one.
                    if (TotalPagosTarjetas > 0)
                        _letra += "FALTA CAPTURAR TERMINALES";
                }

                return _letra;
            }
        }

        private bool _bloqueadoPorConteoEfectivo;

        public bool BloqueadoPorConteoEfectivo
        {
            get { return _bloqueadoPorConteoEfectivo; }
            set { _bloqueadoPorConteoEfectivo = value; }
        }

        private CuentaDepositoCorteCaja _cuentaDeposito;

        public CuentaDepositoCorteCaja CuentaDeposito
        {
            get { return _cuentaDeposito; }
            set { _cuentaDeposito = value; }
        }
    }

    /// <summary>
    /// Detail row for one credit item of a cut, serialized through its data contract. Every
    /// property except CorteCaja carries DataMember, so DataContractSerializer leaves out the
    /// reference to the parent cut, and that reference comes back null after deserialization.
    /// </summary>
    [DataContract]
    public class CorteCajaDetalleCredito
    {
        private int _id;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private Banco _banco;

        [DataMember]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        private bool _enviada;

        [DataMember]
        public bool Enviada
        {
            get { return _enviada; }
            set { _enviada = value; }
        }

        private bool _recibida;

        [DataMember]
        public bool Recibida
        {
            get { return _recibida; }
            set { _recibida = value; }
        }

        private DateTime? _fechaRecepcion;

        [DataMember]
        public DateTime? FechaRecepcion
        {
            get { return _fechaRecepcion; }
            set { _fechaRecepcion = value; }
        }

        private string _numCheque;

        [DataMember]
        public string NumCheque
        {
            get { return _numCheque; }
            set { _numCheque = value; }
        }

        private string _ctaProteccion;

        [DataMember]
        public string CtaProteccion
        {
            get { return _ctaProteccion; }
            set { _ctaProteccion = value; }
        }

        private DateTime? _fechaDeposito;

        [DataMember]
        public DateTime? FechaDeposito
        {
            get { return _fechaDeposito; }
            set { _fechaDeposito = value; }
        }

        private string _observaciones;

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        private long _idVenta;

        [DataMember]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        private string _serieFolio;

        [DataMember]
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        private decimal _importe;

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        private string _nombreCliente;

        [DataMember]
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        private CorteCajaGeneral _corteCaja;

        /// <summary>
        /// Plain reference to the owning cut; setting it does not add this row to the parent's
        /// DetalleCredito list.
        /// </summary>
        public CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; }
            set { _corteCaja = value; }
        }   
    }
}
