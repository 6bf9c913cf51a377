/*
 * Models one line of an accounting voucher entry for a bindable view: the account, cost center,
 * concept, debit and credit amounts beside their previous values, a cancellation date, the parent
 * voucher and the SAT capture counters. Most setters report their name through
 * RaisePropertyChange, but CapturaPoliza and CapturaPolizaCliente do not. The Render properties
 * build display text on every read from the stored fields: formatted amounts, the account and
 * cost-center print lines, an icon path and tooltip chosen from RegistrosSat, and a concept
 * tooltip assembled from the IVA recovery data via ObtenerEtiquetaToolTip. Their empty setters
 * accept assignments without changing anything.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    #region class CapturaPolizaDetalle

    public class CapturaPolizaDetalle : PropertyChange
    {
        private long _id;
        private string _referenciaConciliacion;
        private CuentaContable _cuentaContable;
        private CapturaPolizaDetalleRecuperacionIVA _recuperacionIVA;
        private CarteraContabilidadCXP _carteraCXP;
        /// <summary>
        /// Previous account and cost-center keys, and further down the previous debit and credit
        /// amounts, sit beside the current ones. Nothing in this class fills or compares them.
        /// </summary>
        private Int32 _idCuentaContableAnterior;
        private CentroCosto _centroCosto;
        private Int32 _idCentroCostoAnterior;
        private Int32 _orden;
        private String _concepto;
        private Decimal _importeCargo;
        private Decimal _importeAbono;
        private Decimal _importeCargoAnterior;
        private Decimal _importeAbonoAnterior;
        /// <summary>
        /// Nullable, so a line that was never cancelled has no date at all rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private CapturaPoliza _capturaPoliza;
        private CapturaPoliza _capturaPolizaCliente;
        private Int32 _idCapturaPoliza;
        private Boolean _modificado;
        private Int32 _mes;
        private Int32 _idCheque;
        private String _polizaRender;
        private String _polizaFechaRender;
        private CapturasSAT _capturasSAT;

        /// <summary>
        /// Only CuentaContable and CapturasSAT are created here. RecuperacionIVA, CarteraCXP,
        /// CentroCosto and CapturaPoliza stay null until assigned, which is why the Render getters
        /// check them for null.
        /// </summary>
        public CapturaPolizaDetalle()
        {
            //propiedades con soporte de clase
            if (CuentaContable == null) CuentaContable = new CuentaContable(); 
            if (CapturasSAT == null) CapturasSAT = new CapturasSAT();
        }

        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public String ReferenciaConciliacion
        {
            get { return _referenciaConciliacion; }
            set
            {
                _referenciaConciliacion = value;
                RaisePropertyChange("ReferenciaConciliacion");
            }
        }
        public CuentaContable CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                _cuentaContable = value;
                RaisePropertyChange("CuentaContable");
            }
        }
        public CapturaPolizaDetalleRecuperacionIVA RecuperacionIVA
        {
            get { return _recuperacionIVA; }
            set
            {
                _recuperacionIVA = value;
                RaisePropertyChange("RecuperacionIVA");
            }
        }
        public CarteraContabilidadCXP CarteraCXP
        {
            get { return _carteraCXP; }
            set
            {
                _carteraCXP = value;
                RaisePropertyChange("CarteraCXP");
            }
        }
        public Int32 IdCuentaContableAnterior
        {
            get { return _idCuentaContableAnterior; }
            set
            {
                _idCuentaContableAnterior = value;
                RaisePropertyChange("IdCuentaContableAnterior");
            }
        }
        public CentroCosto CentroCosto
        {
            get { return _centroCosto; }
            set
            {
                _centroCosto = value;
                RaisePropertyChange("CentroCosto");
            }
        }
        public Int32 IdCentroCostoAnterior
        {
            get { return _idCentroCostoAnterior; }
            set
            {
                _idCentroCostoAnterior = value;
                RaisePropertyChange("IdCentroCostoAnterior");
            }
        }
        public Int32 Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        public String Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }
        public Decimal ImporteCargo
        {
            get { return _importeCargo; }
            set
            {
                _importeCargo = value;
                RaisePropertyChange("ImporteCargo");
            }
        }
        public Decimal ImporteAbono
        {
            get { return _importeAbono; }
            set
            {
                _importeAbono = value;
                RaisePropertyChange("ImporteAbono");
            }
        }
        public Decimal ImporteCargoAnterior
        {
            get { return _importeCargoAnterior; }
            set
            {
                _importeCargoAnterior = value;
                RaisePropertyChange("ImporteCargoAnterior");
            }
        }
        public Decimal ImporteAbonoAnterior
        {
            get { return _importeAbonoAnterior; }
            set
            {
                _importeAbonoAnterior = value;
                RaisePropertyChange("ImporteAbonoAnterior");
            }
        }
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set
            {
                _fechaCancelacion = value;
                RaisePropertyChange("FechaCancelacion");
            }
        }
        /// <summary>
        /// Parent voucher. Unlike most properties its setter raises no notification, and
        /// FolioCheque reads through it.
        /// </summary>
        public CapturaPoliza CapturaPoliza
        {
            get { return _capturaPoliza; }
            set { _capturaPoliza = value; }
        }
        public CapturaPoliza CapturaPolizaCliente
        {
            get { return _capturaPolizaCliente; }
            set { _capturaPolizaCliente = value; }
        }
        public Int32 IdCapturaPoliza
        {
            get { return _idCapturaPoliza; }
            set
            {
                _idCapturaPoliza = value;
                RaisePropertyChange("IdCapturaPoliza");
            }
        }
        public Boolean Modificado
        {
            get { return _modificado; }
            set
            {
                _modificado = value;
                RaisePropertyChange("Modificado");
            }
        }
        public Int32 Mes
        {
            get { return _mes; }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }
        public Int32 IdCheque
        {
            get { return _idCheque; }
            set
            {
                _idCheque = value;
                RaisePropertyChange("IdCheque");
            }
        }
        /// <summary>
        /// Read from the parent voucher's NumeroCheque on every access, giving 0 when there is no
        /// parent. Assigning to it has no effect.
        /// </summary>
        public Int64 FolioCheque {
            get {
                Int64 folioCheque = 0; 
                if (CapturaPoliza != null)
                {
                    folioCheque = CapturaPoliza.NumeroCheque;
                }
                return folioCheque;
            }
            set { }
        }

        /// <summary>
        /// Zero shows as blank so only the side that carries an amount prints. Otherwise the value
        /// gets grouping and two to six decimals, so 1500 gives 1,500.00 and 0.1234567 gives
        /// 0.123457.
        /// </summary>
        public String ImporteCargoRender
        {
            get { return ImporteCargo != 0.00M ? ImporteCargo.ToString("#,##0.00####") : ""; }
        }
        public String ImporteAbonoRender
        {
            get { return ImporteAbono != 0.00M ? ImporteAbono.ToString("#,##0.00####") : ""; }
        }

        /// <summary>
        /// Never returns null: an empty string stands in when the account or its print line is
        /// missing.
        /// </summary>
        public String LineaImpresionRender
        {
            get
            {
                var lineaImpresionRender = "";
                if (CuentaContable != null && !String.IsNullOrEmpty(CuentaContable.LineaImpresion))
                {
                    lineaImpresionRender = CuentaContable.LineaImpresion;
                }
                return lineaImpresionRender;
            }
            set
            { }
        }

        /// <summary>
        /// Same rule as LineaImpresionRender, applied to the cost center's print line.
        /// </summary>
        public String CentroICGLineaImpresionRender
        {
            get
            {
                var retorno = "";
                if (CentroCosto != null && !String.IsNullOrEmpty(CentroCosto.LineaImpresion))
                {
                    retorno = CentroCosto.LineaImpresion;
                }
                return retorno;
            }
            set
            { }
        }
        /// <summary>
        /// Empty when both amounts are zero and no SAT records exist. Otherwise this gives the Ok
        /// icon when RegistrosSat is above zero and the plain icon when it is not. For example, a
        /// 100.00 debit with no records gives the plain icon, and three records give the Ok icon
        /// whatever the amounts.
        /// </summary>
        public String CapturaSATRender
        {
            get
            {
                var retorno = "";

                // RegistrosSat is recomputed on each call, so one read may sum the counters twice.
                if (ImporteCargo != 0 || ImporteAbono != 0 || RegistrosSat() > 0)
                    retorno = RegistrosSat() > 0 ? "Content/css/iconos/CapturaSAT_Ok.png" : "Content/css/iconos/CapturaSAT.png";

                return retorno;
            }
            set
            { }
        }
        /// <summary>
        /// Uses the same condition as CapturaSATRender. When records exist the count is appended on
        /// a second line with grouping, so 1500 records show as 1,500.
        /// </summary>
        public String CapturaSATTooltipRender
        {
            get
            {
                var retorno = "";

                if (ImporteCargo != 0 || ImporteAbono != 0 || RegistrosSat() > 0)
                    retorno = RegistrosSat() > 0
                                  ? String.Format("Clic para realizar Capturas SAT.\r\nRegistros: {0}",
                                                  RegistrosSat().ToString("#,##0"))
                                  : "Clic para realizar Capturas SAT.";

                return retorno;
            }
            set
            { }
        }
        /// <summary>
        /// Starts from Concepto, then appends an invoice block only when RecuperacionIVA has a
        /// non-empty Factura, and finally adds the bank reference.
        /// </summary>
        public String ConceptoTooltipRender
        {
            get
            {
                var retorno = "";

                if (!String.IsNullOrEmpty(Concepto))
                    retorno = Concepto;

                //Recuperacion de IVA: detalle
                if (RecuperacionIVA != null && !String.IsNullOrEmpty(RecuperacionIVA.Factura))
                {
                    // Without an invoice date the whole block, amounts included, is left out even
                    // when Factura is set.
                    if (RecuperacionIVA.FechaFactura != null)
                    {
                        retorno += String.Format("\r\n Factura: {0} {1}", RecuperacionIVA.Factura,
                                                    RecuperacionIVA.FechaFactura.Value.ToString("dd/MM/yyyy"));
                        // Each amount is added on its own line only when it differs from zero, so
                        // a zero subtotal leaves no line at all.
                        if (RecuperacionIVA.SubTotalExcento != Convert.ToDecimal("0.00"))
                            retorno += ObtenerEtiquetaToolTip("Subtotal Exento", RecuperacionIVA.SubTotalExcento);

                        if (RecuperacionIVA.SubTotalTasaCero != Convert.ToDecimal("0.00"))
                            retorno += ObtenerEtiquetaToolTip("Subtotal Tasa Cero", RecuperacionIVA.SubTotalTasaCero);

                        if (RecuperacionIVA.SubTotalGravado != Convert.ToDecimal("0.00"))
                            retorno += ObtenerEtiquetaToolTip("Subtotal Gravado", RecuperacionIVA.SubTotalGravado);

                        if (RecuperacionIVA.IVAGravado != Convert.ToDecimal("0.00"))
                            retorno += ObtenerEtiquetaToolTip("IVA", RecuperacionIVA.IVAGravado);

                        if (RecuperacionIVA.ISRRetenido != Convert.ToDecimal("0.00"))
                            retorno += ObtenerEtiquetaToolTip("ISR Retenido", RecuperacionIVA.ISRRetenido);
                        if (RecuperacionIVA.IVARetenido != Convert.ToDecimal("0.00"))
                            retorno += ObtenerEtiquetaToolTip("IVA Retenido", RecuperacionIVA.IVARetenido);


                        if (RecuperacionIVA.Total != Convert.ToDecimal("0.00"))
                            retorno += ObtenerEtiquetaToolTip("Total", RecuperacionIVA.Total);
                    }
                }

                //Obteniendo la Referencia Bancaria.
                if (!String.IsNullOrEmpty(ReferenciaConciliacion))
                    retorno = retorno + " Referencia: " + ReferenciaConciliacion + ".";

                // The reference was appended after a space on the last line built so far, not on a
                // new line. With no concept and no invoice block, the result starts with that
                // space.
                return retorno;
                
            }
            set
            { }
        }

        /// <summary>
        /// Starts a new line, right-aligns the label to 20 characters, and right-aligns the amount,
        /// with grouping and two decimals, to 12. For IVA of 160 this gives 17 spaces, IVA, a colon
        /// and a space, then 6 spaces and 160.00. Longer text is not cut.
        /// </summary>
        private String ObtenerEtiquetaToolTip(String etiqueta, Decimal valor)
        {
            return String.Format("\r\n{0}: {1}", etiqueta.PadLeft(20, ' '), valor.ToString("#,##0.00").PadLeft(12, ' '));
        }

        /// <summary>
        /// Stored text set by callers, not computed from the parent voucher.
        /// </summary>
        public String PolizaRender
        {
            get { return _polizaRender; }
            set
            {
                _polizaRender = value;
                RaisePropertyChange("PolizaRender");
            }
        }
        public String PolizaFechaRender
        {
            get { return _polizaFechaRender; }
            set
            {
                _polizaFechaRender = value;
                RaisePropertyChange("PolizaFechaRender");
            }
        }
        public CapturasSAT CapturasSAT
        {
            get { return _capturasSAT; }
            set
            {
                _capturasSAT = value;
                RaisePropertyChange("CapturasSAT");
            }
        }


        /// <summary>
        /// Sums the six counters of CapturasSAT, from NumeroComprobantesNacionales through
        /// NumeroTransferencias, and returns 0 when CapturasSAT is null. For example, counts 2, 0,
        /// 1, 0, 3, 0 give 6.
        /// </summary>
        public Int32 RegistrosSat()
        {
            var retorno = 0;

            if (CapturasSAT != null)
            {
                retorno += CapturasSAT.NumeroComprobantesNacionales;
                retorno += CapturasSAT.NumeroComprobantesNacionalesOtros;
                retorno += CapturasSAT.NumeroComprobantesExtranjeros;
                retorno += CapturasSAT.NumeroComprobantesOtrosMetodosPago;
                retorno += CapturasSAT.NumeroCheques;
                retorno += CapturasSAT.NumeroTransferencias;
            }

            return retorno;

        }

        private Decimal TotalSAT()
        {
            var retorno = 0.00M;

            return retorno;
        }
    }

    #endregion

    #region class ListaCapturaPolizaDetalle

    /// <summary>
    /// Typed observable collection of voucher lines, with no members of its own.
    /// </summary>
    public class ListaCapturaPolizaDetalle : ObservableCollection<CapturaPolizaDetalle>
    {

    }

    #endregion
    
}
