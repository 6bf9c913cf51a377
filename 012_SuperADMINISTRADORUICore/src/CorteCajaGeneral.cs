/*
 * Holds one general cash-register closing as a bindable model. It keeps the cash counted by
 * denomination, the amounts handed in (cash breakdown, cheques, card terminals, dollars, partial
 * deliveries, deposit slips), the cash and credit sales figures, and the balances derived from
 * them. Setters keep derived totals current through a chain: cash-sale inputs recompute
 * TotalPagarContado, and delivered lists recompute TotalEntregado. Either of those then sets
 * SaldoCargoFavor, which sets SumaVentasDelDia, which sets TotalABC. Some getters also write other
 * properties when read, and nothing here listens to edits inside the lists or to denomination
 * counts, so RecalcularTotales or those getters bring the stored totals back in line.
 */
using System;
using System.Linq;
using SuperADMINISTRADOR.UI;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CorteCajaGeneral : PropertyChange
    {
        Boolean _bloquearAlGrabar;
        Boolean _estaBloqueado;

        /// <summary>
        /// Starts Cheques, FichasDeposito and FacturasPorLiquidar as empty lists, so their sums
        /// come out as 0 through the non-null paths. Every other list starts null, and each sum
        /// below treats a null list as 0.
        /// </summary>
        public CorteCajaGeneral()
        {
            Cheques = new ListaChequeCajaGeneral();
            FichasDeposito = new ListaFichaDepositoCajaGeneral();
            FacturasPorLiquidar = new ListaComprobantePendienteLiquidar();
        }

        /// <summary>
        /// Stored as assigned, with no change notification and no link to any total computed in
        /// this class.
        /// </summary>
        public Decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        Decimal _diferencia;

        /// <summary>
        /// Computed on each read as cash counted minus the fixed fund. For example, bills 1,900
        /// plus coins 15.40 minus FondoFijo 500 gives 1,415.40. It raises no notification of its
        /// own, so a bound view sees a new value only when it reads the property again.
        /// </summary>
        public Decimal TotalDeposito
        {
            get { return TotalBilletes + TotalMonedas - this.FondoFijo; }
        }

        Decimal _totalParaDeposito;
        /// <summary>
        /// Stored as set; nothing in this class ties it to the computed TotalDeposito.
        /// </summary>
        public Decimal TotalParaDeposito
        {
            get { return _totalParaDeposito; }
            set { _totalParaDeposito = value; RaisePropertyChange("TotalParaDeposito"); }
        }

        String _numeroAutorizacion;
        public String NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set { _numeroAutorizacion = value; RaisePropertyChange("NumeroAutorizacion"); }
        }

        Nullable<DateTime> _fechaCorteAnterior;
        public Nullable<DateTime> FechaCorteAnterior
        {
            get { return _fechaCorteAnterior; }
            set { _fechaCorteAnterior = value; RaisePropertyChange("FechaCorteAnterior"); }
        }

        public Boolean BloquearAlGrabar
        {
            get { return _bloquearAlGrabar; }
            set { _bloquearAlGrabar = value; RaisePropertyChange("BloquearAlGrabar"); }
        }

        public Boolean EstaBloqueado
        {
            get { return _estaBloqueado; }
            set { _estaBloqueado = value; RaisePropertyChange("EstaBloqueado"); }
        }

        Boolean _estaCerrado;
        /// <summary>
        /// Unlike the neighbouring flags, this setter raises no change notification.
        /// </summary>
        public Boolean EstaCerrado
        {
            get { return _estaCerrado; }
            set { _estaCerrado = value; }
        }

        /// <summary>
        /// These four detail lists are assigned without a change notification, and none of them
        /// enters any total computed in this class.
        /// </summary>
        ListaCorteCajaDetalleNotaCreditoContado _detalleNotasCreditoContado;

        public ListaCorteCajaDetalleNotaCreditoContado DetalleNotasCreditoContado
        {
            get { return _detalleNotasCreditoContado; }
            set { _detalleNotasCreditoContado = value; }
        }

        ListaCorteCajaDetalleNotaCredito _detalleNotasCredito;

        public ListaCorteCajaDetalleNotaCredito DetalleNotasCredito
        {
            get { return _detalleNotasCredito; }
            set { _detalleNotasCredito = value; }
        }

        ListaCorteCajaEfectivoPPD _corteCajaEfectivoPPD;

        public ListaCorteCajaEfectivoPPD CorteCajaEfectivoPPD
        {
            get { return _corteCajaEfectivoPPD; }
            set { _corteCajaEfectivoPPD = value; }
        }

        ListaCorteCajaDetalleCredito _detalleCredito;

        public ListaCorteCajaDetalleCredito DetalleCredito
        {
            get { return _detalleCredito; }
            set { _detalleCredito = value; }
        }

        InformacionGenerica _fechasyComentarios;
        public InformacionGenerica FechasyComentarios
        {
            get { return _fechasyComentarios; }
            set
            {
                _fechasyComentarios = value;
                RaisePropertyChange("FechasyComentarios");
            }
        }

        ListaCorteGlobalModificacion _historico;
        public ListaCorteGlobalModificacion Historico
        {
            get { return _historico; }
            set
            {
                _historico = value;
                RaisePropertyChange("Historico");
            }
        }

        CuentaDepositoCorteCaja _cuentaDeposito;
        public CuentaDepositoCorteCaja CuentaDeposito
        {
            get { return _cuentaDeposito; }
            set { _cuentaDeposito = value; RaisePropertyChange("CuentaDeposito"); }
        }

        DateTime _fecha;
        Nullable<DateTime> _fechaSaldoPendiente;
        /// <summary>
        /// Stored without a change notification.
        /// </summary>
        public Nullable<DateTime> FechaSaldoPendiente
        {
            get { return _fechaSaldoPendiente; }
            set { _fechaSaldoPendiente = value; }
        }

        UsuarioDTO _cajero;
        public UsuarioDTO Cajero
        {
            get { return _cajero; }
            set { _cajero = value; RaisePropertyChange("Cajero"); }
        }
        SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        EstadoCorteCajaGeneral _estado;
        public EstadoCorteCajaGeneral Estado
        {
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }
        Boolean _capturoEfectivo;
        public Boolean CapturoEfectivo
        {
            get { return _capturoEfectivo; }
            set { _capturoEfectivo = value; RaisePropertyChange("CapturoEfectivo"); }
        }

        Boolean _bloqueadoPorConteoEfectivo;
        public Boolean BloqueadoPorConteoEfectivo
        {
            get { return _bloqueadoPorConteoEfectivo; }
            set { _bloqueadoPorConteoEfectivo = value; RaisePropertyChange("BloqueadoPorConteoEfectivo"); }
        }

        Int64 _id;
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        Decimal _conteoEfectivo;
        public Decimal ConteoEfectivo
        {
            get { return _conteoEfectivo; }
            set { _conteoEfectivo = value; RaisePropertyChange("ConteoEfectivo"); }
        }

        Decimal _pendienteCajera;
        /// <summary>
        /// Pending, returns and shortage each rebuild SumaEfectivo from the current count plus all
        /// three adjustments, then rebuild TotalABC from it. The order matters because TotalABC
        /// reads the SumaEfectivo just stored. For example, bills 1,900, coins 15.40, pending 100,
        /// returns 0 and shortage 20 give SumaEfectivo 2,035.40.
        /// </summary>
        public Decimal PendienteCajera
        {
            get { return _pendienteCajera; }
            set
            {
                _pendienteCajera = value;
                RaisePropertyChange("PendienteCajera");
                this.SumaEfectivo = TotalBilletes + TotalMonedas + _pendienteCajera + _devolucionesCajera + _faltanteCajera;
                this.TotalABC = this.SumaEfectivo + this.SumaFacturasPorLiquidar - this.SumaVentasDelDia;
            }
        }

        Decimal _devolucionesCajera;
        /// <summary>
        /// Same SumaEfectivo and TotalABC rebuild as PendienteCajera; the other two adjustments are
        /// read from their backing fields, so their setters do not run.
        /// </summary>
        public Decimal DevolucionesCajera
        {
            get { return _devolucionesCajera; }
            set
            {
                _devolucionesCajera = value;
                RaisePropertyChange("DevolucionesCajera");
                this.SumaEfectivo = TotalBilletes + TotalMonedas + _pendienteCajera + _devolucionesCajera + _faltanteCajera;
                this.TotalABC = this.SumaEfectivo + this.SumaFacturasPorLiquidar - this.SumaVentasDelDia;
            }
        }

        Decimal _faltanteCajera;
        /// <summary>
        /// Same rebuild as PendienteCajera; the shortage is added to the cash sum, not subtracted.
        /// </summary>
        public Decimal FaltanteCajera
        {
            get { return _faltanteCajera; }
            set
            {
                _faltanteCajera = value;
                RaisePropertyChange("FaltanteCajera");
                this.SumaEfectivo = TotalBilletes + TotalMonedas + _pendienteCajera + _devolucionesCajera + _faltanteCajera;
                this.TotalABC = this.SumaEfectivo + this.SumaFacturasPorLiquidar - this.SumaVentasDelDia;
            }
        }

        Decimal _sumaEfectivo;
        /// <summary>
        /// Written only by the three cashier-adjustment setters and by reading TotalConteoEfectivo.
        /// Changing a denomination count alone leaves this value stale until one of those runs.
        /// </summary>
        public Decimal SumaEfectivo
        {
            get { return _sumaEfectivo; }
            set
            {
                _sumaEfectivo = value;
                RaisePropertyChange("SumaEfectivo");
            }
        }

        Decimal _sumaFacturasPorLiquidar;
        public Decimal SumaFacturasPorLiquidar
        {
            // Always returns the sum of Saldo over FacturasPorLiquidar. When the list exists it
            // also rewrites TotalABC with that sum as a side effect; with a null list it returns 0
            // and leaves TotalABC alone.
            get
            {
                if (FacturasPorLiquidar == null) return 0;
                // When SumaVentasDelDia's setter reads this property, TotalABC is written here and
                // then again by that setter with the same value.
                this.TotalABC = SumaEfectivo + FacturasPorLiquidar.Sum(P => P.Saldo) - this.SumaVentasDelDia;
                return FacturasPorLiquidar.Sum(P => P.Saldo);
            }
            // The assigned value goes to a field the getter never reads, so assigning only raises
            // the change notification.
            set
            {
                _sumaFacturasPorLiquidar = value;
                RaisePropertyChange("SumaFacturasPorLiquidar");
            }
        }

        Decimal _sumaCheques;
        public Decimal SumaCheques
        {
            // Returns the sum of Importe over Cheques, or 0 when the list is null. With a non-null
            // list it first recomputes TotalEntregado, so merely reading this property refreshes
            // the delivered total and everything chained after it.
            get
            {
                if (this.Cheques == null) return 0;
                this.TotalEntregado = (DesgloseEfectivo == null ? 0 : DesgloseEfectivo.Sum(P => P.Importe))
                    + (Cheques == null ? 0 : Cheques.Sum(P => P.Importe))
                    + (Terminales == null ? 0 : Terminales.Sum(P => P.Importe))
                    + (TotalDolares)
                    + (DesgloseEntregaParcial == null ? 0 : DesgloseEntregaParcial.Sum(P => P.Importe))
                    + (this.SumaDepositos);
                return this.Cheques.Sum(P => P.Importe);
            }
            // The assigned value is stored in a field that no getter reads. The setter's effect is
            // the notification plus a full TotalEntregado recompute from the current lists.
            set
            {
                _sumaCheques = value;
                RaisePropertyChange("SumaCheques");
                this.TotalEntregado = (DesgloseEfectivo == null ? 0 : DesgloseEfectivo.Sum(P => P.Importe))
                    + (Cheques == null ? 0 : Cheques.Sum(P => P.Importe))
                    + (Terminales == null ? 0 : Terminales.Sum(P => P.Importe))
                    + (TotalDolares)
                    + (DesgloseEntregaParcial == null ? 0 : DesgloseEntregaParcial.Sum(P => P.Importe))
                    + (this.SumaDepositos);
            }
        }

        Decimal _sumaDepositos;
        public Decimal SumaDepositos
        {
            // Always sums Importe over FichasDeposito, with 0 for a null list, regardless of what
            // was last assigned.
            get
            {
                if (this.FichasDeposito == null) return 0;
                return this.FichasDeposito.Sum(P => P.Importe);
            }
            // The recompute below uses the assigned value in place of the list sum. TotalEntregado
            // reflects that value until any other recompute path reads SumaDepositos from the list
            // again.
            set
            {
                _sumaDepositos = value;
                RaisePropertyChange("SumaDepositos");
                this.TotalEntregado = (DesgloseEfectivo == null ? 0 : DesgloseEfectivo.Sum(P => P.Importe))
                    + (Cheques == null ? 0 : Cheques.Sum(P => P.Importe))
                    + (Terminales == null ? 0 : Terminales.Sum(P => P.Importe))
                    + (TotalDolares)
                    + (DesgloseEntregaParcial == null ? 0 : DesgloseEntregaParcial.Sum(P => P.Importe))
                    + (_sumaDepositos);
            }
        }

        ListaCorteCajaFacturasCreditos _facturasCredito;
        public ListaCorteCajaFacturasCreditos FacturasCredito
        {
            get { return _facturasCredito; }
            set { _facturasCredito = value; RaisePropertyChange("FacturasCredito"); }
        }

        ListaComprobantePendienteLiquidar _facturasPorLiquidar;
        /// <summary>
        /// Assigning a new list notifies but does not rebuild TotalABC; that happens the next time
        /// SumaFacturasPorLiquidar is read.
        /// </summary>
        public ListaComprobantePendienteLiquidar FacturasPorLiquidar
        {
            get { return _facturasPorLiquidar; }
            set { _facturasPorLiquidar = value; RaisePropertyChange("FacturasPorLiquidar"); }
        }
        Decimal _fondoFijo;
        /// <summary>
        /// FondoFijo, VentasDelDia and Otros each rebuild SumaVentasDelDia as FondoFijo +
        /// SaldoCargoFavor + VentasDelDia + Otros, and that setter in turn refreshes TotalABC. For
        /// example, fund 500, balance -250.25, sales 12,000 and others 0 give 12,249.75. FondoFijo
        /// is also subtracted in TotalDeposito at read time.
        /// </summary>
        public Decimal FondoFijo
        {
            get { return _fondoFijo; }
            set
            {
                _fondoFijo = value;
                RaisePropertyChange("FondoFijo");
                this.SumaVentasDelDia = _fondoFijo + this.SaldoCargoFavor + VentasDelDia + Otros;
            }
        }
        Decimal _sumaPagadasDiasAnteriores;
        /// <summary>
        /// This setter builds SumaVentasDelDia with its own value in the slot where the other
        /// setters use SaldoCargoFavor. The next rebuild from FondoFijo, VentasDelDia, Otros or
        /// SaldoCargoFavor replaces that result with the SaldoCargoFavor form.
        /// </summary>
        public Decimal SumaPagadasDiasAnteriores
        {
            get { return _sumaPagadasDiasAnteriores; }
            set
            {
                _sumaPagadasDiasAnteriores = value;
                RaisePropertyChange("SumaPagadasDiasAnteriores");
                this.SumaVentasDelDia = FondoFijo + _sumaPagadasDiasAnteriores + VentasDelDia + Otros;
            }
        }

        Decimal _ventasDelDia;
        /// <summary>
        /// Same SumaVentasDelDia rebuild as FondoFijo, reading this value from its backing field.
        /// </summary>
        public Decimal VentasDelDia
        {
            get { return _ventasDelDia; }
            set
            {
                _ventasDelDia = value;
                RaisePropertyChange("VentasDelDia");
                this.SumaVentasDelDia = FondoFijo + this.SaldoCargoFavor + _ventasDelDia + Otros;
            }
        }

        Decimal _otros;
        /// <summary>
        /// Same SumaVentasDelDia rebuild as FondoFijo.
        /// </summary>
        public Decimal Otros
        {
            get { return _otros; }
            set
            {
                _otros = value;
                RaisePropertyChange("Otros");
                this.SumaVentasDelDia = FondoFijo + this.SaldoCargoFavor + VentasDelDia + _otros;
            }
        }

        Decimal _devolucionesRebajasSobreVentasCheque;
        /// <summary>
        /// Each of the seven cash-sale inputs recomputes TotalPagarContado with one formula:
        /// VentasContado + AnticipoEntregado + SaldoPendienteLiquidarVentaDelDia -
        /// AplicacionAnticipos - TraspasosContadoCredito - DevolucionesRebajasSobreVentas +
        /// DevolucionesRebajasSobreVentasCheque. The cheque returns term is added while the other
        /// returns term is subtracted. For example, 10,000 + 500 + 0 - 300 - 0 - 200 + 50 = 10,050.
        /// </summary>
        public Decimal DevolucionesRebajasSobreVentasCheque
        {
            get { return _devolucionesRebajasSobreVentasCheque; }
            set
            {
                _devolucionesRebajasSobreVentasCheque = value;
                RaisePropertyChange("DevolucionesRebajasSobreVentasCheque");
                this.TotalPagarContado = (VentasContado + AnticipoEntregado + SaldoPendienteLiquidarVentaDelDia - AplicacionAnticipos - TraspasosContadoCredito - DevolucionesRebajasSobreVentas + DevolucionesRebajasSobreVentasCheque);
            }
        }

        Decimal _ventasContado;
        /// <summary>
        /// Same TotalPagarContado recompute as the other cash-sale inputs.
        /// </summary>
        public Decimal VentasContado
        {
            get { return _ventasContado; }
            set
            {
                _ventasContado = value;
                RaisePropertyChange("VentasContado");
                this.TotalPagarContado = (VentasContado + AnticipoEntregado + SaldoPendienteLiquidarVentaDelDia - AplicacionAnticipos - TraspasosContadoCredito - DevolucionesRebajasSobreVentas + DevolucionesRebajasSobreVentasCheque);
            }
        }

        Decimal _anticipoEntregado;
        public Decimal AnticipoEntregado
        {
            get { return _anticipoEntregado; }
            set
            {
                _anticipoEntregado = value;
                RaisePropertyChange("AnticipoEntregado");
                this.TotalPagarContado = (VentasContado + AnticipoEntregado + SaldoPendienteLiquidarVentaDelDia - AplicacionAnticipos - TraspasosContadoCredito - DevolucionesRebajasSobreVentas + DevolucionesRebajasSobreVentasCheque);
            }
        }

        Decimal _saldoPendienteLiquidarVentaDelDia;
        public Decimal SaldoPendienteLiquidarVentaDelDia
        {
            get { return _saldoPendienteLiquidarVentaDelDia; }
            set
            {
                _saldoPendienteLiquidarVentaDelDia = value;
                RaisePropertyChange("SaldoPendienteLiquidarVentaDelDia");
                this.TotalPagarContado = (VentasContado + AnticipoEntregado + SaldoPendienteLiquidarVentaDelDia - AplicacionAnticipos - TraspasosContadoCredito - DevolucionesRebajasSobreVentas + DevolucionesRebajasSobreVentasCheque);
            }
        }

        Decimal _aplicacionAnticipos;
        public Decimal AplicacionAnticipos
        {
            get { return _aplicacionAnticipos; }
            set
            {
                _aplicacionAnticipos = value;
                RaisePropertyChange("AplicacionAnticipos");
                this.TotalPagarContado = (VentasContado + AnticipoEntregado + SaldoPendienteLiquidarVentaDelDia - AplicacionAnticipos - TraspasosContadoCredito - DevolucionesRebajasSobreVentas + DevolucionesRebajasSobreVentasCheque);
            }
        }

        Decimal _traspasosContadoCredito;
        /// <summary>
        /// Subtracted in the TotalPagarContado formula.
        /// </summary>
        public Decimal TraspasosContadoCredito
        {
            get { return _traspasosContadoCredito; }
            set
            {
                _traspasosContadoCredito = value;
                RaisePropertyChange("TraspasosContadoCredito");
                this.TotalPagarContado = (VentasContado + AnticipoEntregado + SaldoPendienteLiquidarVentaDelDia - AplicacionAnticipos - TraspasosContadoCredito - DevolucionesRebajasSobreVentas + DevolucionesRebajasSobreVentasCheque);
            }
        }

        Decimal _devolucionesRebajasSobreVentas;
        /// <summary>
        /// Subtracted in the TotalPagarContado formula, while DevolucionesRebajasSobreVentasCheque
        /// is added.
        /// </summary>
        public Decimal DevolucionesRebajasSobreVentas
        {
            get { return _devolucionesRebajasSobreVentas; }
            set
            {
                _devolucionesRebajasSobreVentas = value;
                RaisePropertyChange("DevolucionesRebajasSobreVentas");
                this.TotalPagarContado = (VentasContado + AnticipoEntregado + SaldoPendienteLiquidarVentaDelDia - AplicacionAnticipos - TraspasosContadoCredito - DevolucionesRebajasSobreVentas + DevolucionesRebajasSobreVentasCheque);
            }
        }

        String _foliosDevoluciones;
        public String FoliosDevoluciones
        {
            get { return _foliosDevoluciones; }
            set { _foliosDevoluciones = value; RaisePropertyChange("FoliosDevoluciones"); }
        }

        Decimal _totalPagarContado;
        public Decimal TotalPagarContado
        {
            // Returns the stored value rounded to two decimals with Math.Round's default
            // midpoint-to-even rule, so 0.125 becomes 0.12. The setter stores the unrounded value.
            get
            {
                return Math.Round(_totalPagarContado, 2);
            }
            // Compares the rounded total with TotalEntregado to set the in-favour flag, the
            // balance text and the signed balance. For example, 1,500.00 to pay against 1,750.25
            // delivered gives -250.25: EsSaldoFavor true, text "Saldo a Favor de 250.25", and
            // SaldoCargoFavor -250.25. That balance then flows into SumaVentasDelDia and TotalABC.
            set
            {
                _totalPagarContado = value;
                RaisePropertyChange("TotalPagarContado");
                // A zero difference takes the "a Cargo" branch. The "a Favor" branch negates the
                // difference so the text always shows a non-negative amount with thousands
                // grouping and two decimals.
                if ((this.TotalPagarContado - this.TotalEntregado) >= 0)
                {
                    this.EsSaldoFavor = false;
                    this.SaldoCargoFavorLetra = "Saldo a Cargo de " + (this.TotalPagarContado - this.TotalEntregado).ToString("#,##0.00");
                }
                else
                {
                    this.EsSaldoFavor = true;
                    this.SaldoCargoFavorLetra = "Saldo a Favor de " + ((this.TotalPagarContado - this.TotalEntregado) * -1).ToString("#,##0.00");
                }
                // Keeps the sign that the text drops: positive when owed, negative when in favour.
                // Its setter continues the chain into SumaVentasDelDia and TotalABC.
                this.SaldoCargoFavor = (this.TotalPagarContado - this.TotalEntregado);
            }
        }



        String _observaciones;
        public String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }


        Decimal _ventasCredito;
        /// <summary>
        /// VentasCredito, AnticiposAplicadosCredito and DevolucionesCredito each rebuild
        /// TotalCredito from the backing fields as sales plus applied advances minus returns. For
        /// example, 10,000 + 500 - 1,200 = 9,300. TotalCredito feeds no other total here.
        /// </summary>
        public Decimal VentasCredito
        {
            get { return _ventasCredito; }
            set
            {
                _ventasCredito = value;
                RaisePropertyChange("VentasCredito");
                TotalCredito = this._ventasCredito + this._anticiposAplicadosCredito - this._devolucionesCredito;
            }
        }

        Decimal _anticiposAplicadosCredito;
        public Decimal AnticiposAplicadosCredito
        {
            get { return _anticiposAplicadosCredito; }
            set
            {
                _anticiposAplicadosCredito = value;
                RaisePropertyChange("AnticiposAplicadosCredito");
                TotalCredito = this._ventasCredito + this._anticiposAplicadosCredito - this._devolucionesCredito;
            }
        }

        Decimal _devolucionesCredito;
        public Decimal DevolucionesCredito
        {
            get { return _devolucionesCredito; }
            set
            {
                _devolucionesCredito = value;
                RaisePropertyChange("DevolucionesCredito");
                TotalCredito = this._ventasCredito + this._anticiposAplicadosCredito - this._devolucionesCredito;
            }
        }

        Decimal _totalCredito;
        public Decimal TotalCredito
        {
            get { return _totalCredito; }
            set
            {
                _totalCredito = value;
                RaisePropertyChange("TotalCredito");
            }
        }

        Decimal _desgloseE;
        /// <summary>
        /// Always computed from DesgloseEfectivo, with 0 for a null list. The setter's value lands
        /// in a field nothing reads, so assigning serves only to raise the notification.
        /// </summary>
        public Decimal TotalDesgloseEfectivo
        {
            get
            {
                if (this.DesgloseEfectivo != null)
                {
                    return this.DesgloseEfectivo.Sum(P => P.Importe);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                _desgloseE = value;
                RaisePropertyChange("TotalDesgloseEfectivo");
            }
        }

        decimal _totalDesgloseEntregasParciales;
        /// <summary>
        /// Same pattern as TotalDesgloseEfectivo: the getter sums DesgloseEntregaParcial, and
        /// assigning any value only notifies.
        /// </summary>
        public Decimal TotalDesgloseEntregasParciales
        {
            get
            {
                if (this.DesgloseEntregaParcial != null)
                {
                    return this.DesgloseEntregaParcial.Sum(P => P.Importe);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                _totalDesgloseEntregasParciales = value;
                RaisePropertyChange("TotalDesgloseEntregasParciales");
            }
        }

        ListaCorteCajaDesgloseEntregaParcial _desgloseEntregaParcial;
        public ListaCorteCajaDesgloseEntregaParcial DesgloseEntregaParcial
        {
            get { return _desgloseEntregaParcial; }
            // Recomputes TotalEntregado with the new list. The 0 assigned afterwards is ignored by
            // TotalDesgloseEntregasParciales and only makes bindings re-read its sum.
            set
            {
                _desgloseEntregaParcial = value;
                RaisePropertyChange("DesgloseEntregaParcial");
                this.TotalEntregado = (DesgloseEfectivo == null ? 0 : DesgloseEfectivo.Sum(P => P.Importe))
                    + (Cheques == null ? 0 : Cheques.Sum(P => P.Importe))
                    + (Terminales == null ? 0 : Terminales.Sum(P => P.Importe))
                    + (TotalDolares)
                    + (DesgloseEntregaParcial == null ? 0 : DesgloseEntregaParcial.Sum(P => P.Importe))
                    + (this.SumaDepositos);
                this.TotalDesgloseEntregasParciales = 0;
            }
        }
        ListaCorteCajaDesgloseEfectivo _desgloseEfectivo;
        public ListaCorteCajaDesgloseEfectivo DesgloseEfectivo
        {
            get { return _desgloseEfectivo; }
            // Recomputes TotalEntregado with the new list. It then assigns TotalDesgloseEfectivo,
            // whose getter ignores the stored value, so the assignment only notifies bindings of
            // the new sum.
            set
            {
                _desgloseEfectivo = value;
                RaisePropertyChange("DesgloseEfectivo");
                this.TotalEntregado = (DesgloseEfectivo == null ? 0 : DesgloseEfectivo.Sum(P => P.Importe))
                    + (Cheques == null ? 0 : Cheques.Sum(P => P.Importe))
                    + (Terminales == null ? 0 : Terminales.Sum(P => P.Importe))
                    + (TotalDolares)
                    + (DesgloseEntregaParcial == null ? 0 : DesgloseEntregaParcial.Sum(P => P.Importe))
                    + (this.SumaDepositos);
                this.TotalDesgloseEfectivo = (DesgloseEfectivo == null ? 0 : DesgloseEfectivo.Sum(P => P.Importe));
            }
        }

        Decimal _dolares;
        /// <summary>
        /// Dolares and TipoCambio assign 0 to TotalDolares only to run its setter. That setter
        /// ignores the value, notifies, and recomputes TotalEntregado with the new product.
        /// </summary>
        public Decimal Dolares
        {
            get { return _dolares; }
            set { _dolares = value; RaisePropertyChange("Dolares"); this.TotalDolares = 0; }
        }

        Decimal _tipoCambio;
        public Decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); this.TotalDolares = 0; }
        }

        public Decimal TotalDolares
        {
            // Dollars times exchange rate, rounded to two decimals with the default
            // midpoint-to-even rule. For example, 10 × 17.1125 = 171.125 becomes 171.12.
            get { return Math.Round((this.Dolares * this.TipoCambio), 2); }
            set
            {
                RaisePropertyChange("TotalDolares");
                this.TotalEntregado = (DesgloseEfectivo == null ? 0 : DesgloseEfectivo.Sum(P => P.Importe))
                    + (Cheques == null ? 0 : Cheques.Sum(P => P.Importe))
                    + (Terminales == null ? 0 : Terminales.Sum(P => P.Importe))
                    + (Math.Round((this.Dolares * this.TipoCambio), 2))
                    + (DesgloseEntregaParcial == null ? 0 : DesgloseEntregaParcial.Sum(P => P.Importe))
                    + (this.SumaDepositos);

            }
        }

        Decimal _montoEntregadoCaja;
        /// <summary>
        /// Stored as assigned; it is not one of the terms of TotalEntregado.
        /// </summary>
        public Decimal MontoEntregadoCaja
        {
            get { return _montoEntregadoCaja; }
            set { _montoEntregadoCaja = value; RaisePropertyChange("MontoEntregadoCaja"); }
        }
        ListaCorteCajaMovimientoTerminal _terminales;
        /// <summary>
        /// Assigning a new list raises no notification and leaves TotalEntregado unchanged. The
        /// terminal sum is picked up only on RecalcularTotales or another TotalEntregado recompute.
        /// </summary>
        public ListaCorteCajaMovimientoTerminal Terminales
        {
            get { return _terminales; }
            set { _terminales = value; }
        }
        ListaChequeCajaGeneral _cheques;
        /// <summary>
        /// Notifies but does not recompute TotalEntregado; reading SumaCheques or calling
        /// RecalcularTotales does.
        /// </summary>
        public ListaChequeCajaGeneral Cheques
        {
            get { return _cheques; }
            set { _cheques = value; RaisePropertyChange("Cheques"); }
        }
        ListaFichaDepositoCajaGeneral _fichasDeposito;
        /// <summary>
        /// Notifies only. SumaDepositos reads this list at access time, but TotalEntregado picks it
        /// up only on its next recompute.
        /// </summary>
        public ListaFichaDepositoCajaGeneral FichasDeposito
        {
            get { return _fichasDeposito; }
            set { _fichasDeposito = value; RaisePropertyChange("FichasDeposito"); }
        }
        Decimal _totalEntregado;
        /// <summary>
        /// The delivered total: cash breakdown + cheques + terminals + TotalDolares + partial
        /// deliveries + deposit slips, with each null list counted as 0. Every recompute site in
        /// this class, RecalcularTotales included, assigns it with those terms.
        /// </summary>
        public Decimal TotalEntregado
        {
            get { return _totalEntregado; }
            // Refreshes the balance text and SaldoCargoFavor the same way the TotalPagarContado
            // setter does, but leaves EsSaldoFavor alone; only that setter writes the flag. Equal
            // amounts, such as 1,000 against 1,000, give "Saldo a Cargo de 0.00" and a balance of
            // 0.
            set
            {
                _totalEntregado = value;
                RaisePropertyChange("TotalEntregado");
                if ((this.TotalPagarContado - this.TotalEntregado) >= 0)
                {
                    this.SaldoCargoFavorLetra = "Saldo a Cargo de " + (this.TotalPagarContado - this.TotalEntregado).ToString("#,##0.00");
                }
                else
                {
                    this.SaldoCargoFavorLetra = "Saldo a Favor de " + ((this.TotalPagarContado - this.TotalEntregado) * -1).ToString("#,##0.00");
                }
                this.SaldoCargoFavor = (this.TotalPagarContado - this.TotalEntregado);
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }
        EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        Int32 _cantidadBillete20;
        /// <summary>
        /// Every denomination count setter only notifies. The bill and coin totals read the counts
        /// at access time, and SumaEfectivo and TotalABC stay as they were until
        /// TotalConteoEfectivo is read or a cashier adjustment is set.
        /// </summary>
        public Int32 CantidadBillete20
        {
            get { return _cantidadBillete20; }
            set { _cantidadBillete20 = value; RaisePropertyChange("CantidadBillete20"); }
        }
        Int32 _cantidadBillete50;
        public Int32 CantidadBillete50
        {
            get { return _cantidadBillete50; }
            set { _cantidadBillete50 = value; RaisePropertyChange("CantidadBillete50"); }
        }
        Int32 _cantidadBillete100;
        public Int32 CantidadBillete100
        {
            get { return _cantidadBillete100; }
            set { _cantidadBillete100 = value; RaisePropertyChange("CantidadBillete100"); }
        }
        Int32 _cantidadBillete200;
        public Int32 CantidadBillete200
        {
            get { return _cantidadBillete200; }
            set { _cantidadBillete200 = value; RaisePropertyChange("CantidadBillete200"); }
        }
        Int32 _cantidadBillete500;
        public Int32 CantidadBillete500
        {
            get { return _cantidadBillete500; }
            set { _cantidadBillete500 = value; RaisePropertyChange("CantidadBillete500"); }
        }
        Int32 _cantidadBillete1000;
        public Int32 CantidadBillete1000
        {
            get { return _cantidadBillete1000; }
            set { _cantidadBillete1000 = value; RaisePropertyChange("CantidadBillete1000"); }
        }
        Int32 _cantidadMoneda10c;
        public Int32 CantidadMoneda10c
        {
            get { return _cantidadMoneda10c; }
            set { _cantidadMoneda10c = value; RaisePropertyChange("CantidadMoneda10c"); }
        }
        Int32 _cantidadMoneda20c;
        public Int32 CantidadMoneda20c
        {
            get { return _cantidadMoneda20c; }
            set { _cantidadMoneda20c = value; RaisePropertyChange("CantidadMoneda20c"); }
        }
        Int32 _cantidadMoneda50c;
        public Int32 CantidadMoneda50c
        {
            get { return _cantidadMoneda50c; }
            set { _cantidadMoneda50c = value; RaisePropertyChange("CantidadMoneda50c"); }
        }
        Int32 _cantidadMoneda1;
        public Int32 CantidadMoneda1
        {
            get { return _cantidadMoneda1; }
            set { _cantidadMoneda1 = value; RaisePropertyChange("CantidadMoneda1"); }
        }
        Int32 _cantidadMoneda2;
        public Int32 CantidadMoneda2
        {
            get { return _cantidadMoneda2; }
            set { _cantidadMoneda2 = value; RaisePropertyChange("CantidadMoneda2"); }
        }
        Int32 _cantidadMoneda5;
        public Int32 CantidadMoneda5
        {
            get { return _cantidadMoneda5; }
            set { _cantidadMoneda5 = value; RaisePropertyChange("CantidadMoneda5"); }
        }
        Int32 _cantidadMoneda10;
        public Int32 CantidadMoneda10
        {
            get { return _cantidadMoneda10; }
            set { _cantidadMoneda10 = value; RaisePropertyChange("CantidadMoneda10"); }
        }
        Int32 _cantidadMoneda20;
        public Int32 CantidadMoneda20
        {
            get { return _cantidadMoneda20; }
            set { _cantidadMoneda20 = value; RaisePropertyChange("CantidadMoneda20"); }
        }
        Int32 _cantidadMoneda50;
        public Int32 CantidadMoneda50
        {
            get { return _cantidadMoneda50; }
            set { _cantidadMoneda50 = value; RaisePropertyChange("CantidadMoneda50"); }
        }
        Int32 _cantidadMoneda100;
        public Int32 CantidadMoneda100
        {
            get { return _cantidadMoneda100; }
            set { _cantidadMoneda100 = value; RaisePropertyChange("CantidadMoneda100"); }
        }

        public Decimal TotalBilletes
        {
            // Each count is multiplied by its face value and added up in Int32 arithmetic, then
            // converted to Decimal. For example, 3 × 500 + 2 × 200 = 1,900.
            get
            {
                Decimal Total = (this.CantidadBillete20 * 20) + (this.CantidadBillete50 * 50) + (this.CantidadBillete100 * 100)
                    + (this.CantidadBillete200 * 200) + (this.CantidadBillete500 * 500) + (this.CantidadBillete1000 * 1000);
                return Total;
            }
        }

        public Decimal TotalMonedas
        {
            // The three smallest coins are multiplied by decimals parsed from strings, which makes
            // the whole sum Decimal. The one-unit coin count is added as is.
            get
            {
                Decimal Total = (this.CantidadMoneda10c * decimal.Parse(".10"))
                    + (this.CantidadMoneda20c * decimal.Parse(".20")) + (this.CantidadMoneda50c * decimal.Parse(".50"))
                    + (this.CantidadMoneda1) + (this.CantidadMoneda2 * 2) + (this.CantidadMoneda5 * 5) + (this.CantidadMoneda10 * 10)
                    + (this.CantidadMoneda20 * 20) + (this.CantidadMoneda50 * 50) + (this.CantidadMoneda100 * 100);
                return Total;
            }
        }

        public Decimal TotalConteoEfectivo
        {
            // Returns bills plus coins only. Reading it rewrites SumaEfectivo and TotalABC as side
            // effects, which is how a changed denomination count reaches those totals.
            get
            {
                this.SumaEfectivo = TotalBilletes + TotalMonedas + _pendienteCajera + _devolucionesCajera + _faltanteCajera;
                // Repeats the SumaEfectivo terms inline rather than reading the value stored on
                // the previous line; reading SumaFacturasPorLiquidar here also writes TotalABC
                // once before this assignment.
                this.TotalABC = TotalBilletes + TotalMonedas + _pendienteCajera + _devolucionesCajera + _faltanteCajera + this.SumaFacturasPorLiquidar - this.SumaVentasDelDia;
                return TotalBilletes + TotalMonedas;
            }
        }

        Decimal _sumaVentasDelDia;
        /// <summary>
        /// Rebuilt by the fund, sales, others and balance setters; its own setter then rebuilds
        /// TotalABC as SumaEfectivo + SumaFacturasPorLiquidar - SumaVentasDelDia. For example,
        /// 2,035.40 + 300 - 2,200 = 135.40.
        /// </summary>
        public Decimal SumaVentasDelDia
        {
            get { return _sumaVentasDelDia; }
            set
            {
                _sumaVentasDelDia = value;
                RaisePropertyChange("SumaVentasDelDia");
                this.TotalABC = this.SumaEfectivo + this.SumaFacturasPorLiquidar - this.SumaVentasDelDia;
            }
        }

        Decimal _totalABC;
        public Decimal TotalABC
        {
            // Rounded to two decimals on read with the default midpoint-to-even rule; the setter
            // stores the value unrounded.
            get { return Math.Round(_totalABC, 2); }
            set { _totalABC = value; RaisePropertyChange("TotalABC"); }
        }

        decimal _saldoCargoFavor;
        /// <summary>
        /// Signed balance written by the TotalPagarContado and TotalEntregado setters. Its setter
        /// puts the balance into SumaVentasDelDia, so a change in what was paid or delivered
        /// reaches TotalABC.
        /// </summary>
        public Decimal SaldoCargoFavor
        {
            get { return _saldoCargoFavor; }
            set
            {
                _saldoCargoFavor = value;
                RaisePropertyChange("SaldoCargoFavor");
                this.SumaVentasDelDia = this.FondoFijo + _saldoCargoFavor + this.VentasDelDia + this.Otros;
            }
        }

        bool _esSaldoFavor;
        public Boolean EsSaldoFavor
        {
            get { return _esSaldoFavor; }
            set { _esSaldoFavor = value; RaisePropertyChange("EsSaldoFavor"); }
        }

        /// <summary>
        /// Starts with the text the formatting branches produce for a zero difference, so a view
        /// shows it before the first recompute.
        /// </summary>
        String _saldoCargoFavorLetra = "Saldo a Cargo de 0.00";
        public String SaldoCargoFavorLetra
        {
            get { return _saldoCargoFavorLetra; }
            set { _saldoCargoFavorLetra = value; RaisePropertyChange("SaldoCargoFavorLetra"); }
        }

        Decimal _saldoFinal;
        public Decimal SaldoFinal
        {
            get { return _saldoFinal; }
            set { _saldoFinal = value; RaisePropertyChange("SaldoFinal"); }
        }

        Decimal _totalPagosTarjetas;
        /// <summary>
        /// Compared with zero by TotalesTerminalesLetra. This setter does not notify that text,
        /// which refreshes when TotalesTerminalesLetra is assigned.
        /// </summary>
        public Decimal TotalPagosTarjetas
        {
            get { return _totalPagosTarjetas; }
            set { _totalPagosTarjetas = value; RaisePropertyChange("TotalPagosTarjetas"); }
        }

        public String TotalesTerminalesLetra
        {
            // Builds a multi-line summary: an optional card-sales header, then one "bank: total"
            // line per bank in the order banks first appear. For example, card sales 175 and
            // terminals X 100, Y 50, X 25 give "Ventas con tarjeta: 175.00", the underline, "X:
            // 125.00", "Y: 50.00". With no card sales and no terminals it returns an empty string.
            get
            {
                String Letra = "";
                if (TotalPagosTarjetas > 0)
                {
                    Letra += "Ventas con tarjeta: " + TotalPagosTarjetas.ToString("#,##0.00") + "\n";
                    Letra += "___________________\n";
                }
                if (Terminales != null)
                {
                    if (Terminales.Count > 0)
                    {
                        Terminales.OrderBy(P => P.Banco.Nombre);
                        // Each entry sums the Importe of every entry with the same bank name. The
                        // resulting line is appended only if that exact text is not already
                        // present, so repeated banks add no extra lines.
                        foreach (CorteCajaMovimientoTerminal M in Terminales)
                        {
                            ListaCorteCajaMovimientoTerminal Retorno = this.Terminales;
                            Decimal nTotal = Retorno.Where(P => P.Banco.Nombre == M.Banco.Nombre).Sum(P => P.Importe);
                            String Cadena = String.Format("{0}: {1}", M.Banco.Nombre, nTotal.ToString("#,##0.00"));
                            if (!Letra.Contains(Cadena)) Letra += Cadena + "\n";
                        }
                        if (!String.IsNullOrEmpty(Letra))
                        {
                            // Every appended piece ends in a newline, so this strips the last one
                            // and the text ends on its final line.
                            Letra = Letra.Substring(0, Letra.Length - 1);
                        }
                    }
                    else if (TotalPagosTarjetas > 0)
                    {
                        // Reached when card sales exist but the terminal list is empty; the
                        // warning follows the header with no trailing newline.
                        Letra += "FALTA CAPTURAR TERMINALES";
                    }
                }
                else if (TotalPagosTarjetas > 0)
                {
                    // Same warning when the terminal list itself is null.
                    Letra += "FALTA CAPTURAR TERMINALES";
                }
                return Letra;
            }
            // The assigned value is ignored; assigning only raises the notification so bindings
            // rebuild the text.
            set
            {
                RaisePropertyChange("TotalesTerminalesLetra");
            }
        }

        /// <summary>
        /// Sum of Importe over Terminales, or 0 for a null list; this is the same figure as the
        /// terminal term of TotalEntregado.
        /// </summary>
        private Decimal TotalesDecimales
        {
            get
            {
                if (this.Terminales != null)
                    return this.Terminales.Sum(P => P.Importe);
                else
                    return 0;

            }
        }

        /// <summary>
        /// Recomputes TotalEntregado from the current contents of every delivered list. That update
        /// cascades into the balance text, SaldoCargoFavor, SumaVentasDelDia and TotalABC. Call it
        /// after editing items inside the lists or replacing Terminales, since neither triggers a
        /// recompute. It does not touch TotalPagarContado or SumaEfectivo.
        /// </summary>
        public void RecalcularTotales()
        {
            this.TotalEntregado = (DesgloseEfectivo == null ? 0 : DesgloseEfectivo.Sum(P => P.Importe))
                + (Cheques == null ? 0 : Cheques.Sum(P => P.Importe))
                + (Terminales == null ? 0 : Terminales.Sum(P => P.Importe))
                + (TotalDolares)
                + (DesgloseEntregaParcial == null ? 0 : DesgloseEntregaParcial.Sum(P => P.Importe))
                + (this.SumaDepositos);
        }
    }
}
