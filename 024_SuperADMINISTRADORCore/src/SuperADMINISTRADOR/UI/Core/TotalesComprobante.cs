/*
 * Gathers the tax amounts of one voucher, plus its grand total, in namespace
 * SuperADMINISTRADOR.UI.Core. For each tax kind it keeps a base, a percentage and a total amount.
 * The fields are plain decimal stores with no arithmetic. Nothing keeps a Total equal to its Base
 * times its Porcentaje, or TotalComprobante equal to the sum of the parts, so whatever fills this
 * object must compute and assign each one.
 */
namespace SuperADMINISTRADOR.UI.Core {
    public class TotalesComprobante {
        #region Campos
			/// <summary>
			/// Six tax kinds each have a total, a base and a percentage field; BaseIvaTasaCero and
			/// BaseIvaExento have only a base, with no total or percentage field beside them.
			/// </summary>
			private decimal _totalIvaGrabado;
			private decimal _totalIEPSGrabado;
			/// <summary>
			/// Retained amounts are stored as entered and the class fixes no sign, so whether
			/// TotalISRRetenido and TotalIVARetenido are kept positive or negative is up to the
			/// caller.
			/// </summary>
			private decimal _totalISRRetenido;
			private decimal _totalIVARetenido;
			private decimal _totalImpuestoLocalTrasladado;
			private decimal _totalImpuestoLocalRetenido;
			private decimal _baseIvaGrabado;
			private decimal _baseIvaTasaCero;
			private decimal _baseIvaExento;
			private decimal _baseIEPS;
			private decimal _baseISRRetenido;
			private decimal _baseIVARetenido;
			private decimal _baseImpuestoLocalTrasladado;
			private decimal _baseImpuestoLocalRetenido;
			/// <summary>
			/// No percentage scale is fixed here: with BaseIvaGrabado at 100, a stored 16 and a
			/// stored 0.16 are equally accepted. TotalIvaGrabado stays 0 until assigned either way,
			/// so producer and reader must agree on one scale.
			/// </summary>
			private decimal _porcentajeIvaGrabado;
			private decimal _porcentajeIEPS;
			private decimal _porcentajeIVARetenido;
			private decimal _porcentajeISRRetenido;
			private decimal _porcentajeImpuestoLocalTrasladado;
			private decimal _porcentajeImpuestoLocalRetenido;
            private decimal _totalComprobante;
        #endregion
        public decimal PorcentajeImpuestoLocalTrasladado {
            get { return _porcentajeImpuestoLocalTrasladado; }
            set { _porcentajeImpuestoLocalTrasladado = value; }
        }
        public decimal PorcentajeImpuestoLocalRetenido {
            get { return _porcentajeImpuestoLocalRetenido; }
            set { _porcentajeImpuestoLocalRetenido = value; }
        }
        public decimal BaseImpuestoLocalRetenido {
            get { return _baseImpuestoLocalRetenido; }
            set { _baseImpuestoLocalRetenido = value; }
        }
        public decimal BaseImpuestoLocalTrasladado {
            get { return _baseImpuestoLocalTrasladado; }
            set { _baseImpuestoLocalTrasladado = value; }
        }
        public decimal TotalImpuestoLocalTrasladado {
            get { return _totalImpuestoLocalTrasladado; }
            set { _totalImpuestoLocalTrasladado = value; }
        }
        public decimal TotalImpuestoLocalRetenido {
            get { return _totalImpuestoLocalRetenido; }
            set { _totalImpuestoLocalRetenido = value; }
        }
        public decimal PorcentajeIvaGrabado {
            get { return _porcentajeIvaGrabado; }
            set { _porcentajeIvaGrabado = value; }
        }
        public decimal BaseIvaExento {
            get { return _baseIvaExento; }
            set { _baseIvaExento = value; }
        }
        public decimal BaseIvaTasaCero {
            get { return _baseIvaTasaCero; }
            set { _baseIvaTasaCero = value; }
        }
        public decimal TotalIvaGrabado {
            get { return _totalIvaGrabado; }
            set { _totalIvaGrabado = value; }
        }
        public decimal BaseIvaGrabado {
            get { return _baseIvaGrabado; }
            set { _baseIvaGrabado = value; }
        }
        public decimal TotalIEPSGrabado {
            get { return _totalIEPSGrabado; }
            set { _totalIEPSGrabado = value; }
        }
        public decimal BaseIEPS {
            get { return _baseIEPS; }
            set { _baseIEPS = value; }
        }
        public decimal PorcentajeIEPS {
            get { return _porcentajeIEPS; }
            set { _porcentajeIEPS = value; }
        }
        public decimal TotalISRRetenido {
            get { return _totalISRRetenido; }
            set { _totalISRRetenido = value; }
        }
        public decimal TotalIVARetenido {
            get { return _totalIVARetenido; }
            set { _totalIVARetenido = value; }
        }
        public decimal BaseISRRetenido {
            get { return _baseISRRetenido; }
            set { _baseISRRetenido = value; }
        }
        public decimal BaseIVARetenido {
            get { return _baseIVARetenido; }
            set { _baseIVARetenido = value; }
        }
        public decimal PorcentajeIVARetenido {
            get { return _porcentajeIVARetenido; }
            set { _porcentajeIVARetenido = value; }
        }
        public decimal PorcentajeISRRetenido {
            get { return _porcentajeISRRetenido; }
            set { _porcentajeISRRetenido = value; }
        }

        public decimal TotalComprobante {
            get {
                return _totalComprobante;
            }
            set {
                _totalComprobante = value;
            }
        }

        /// <summary>
        /// Leaves every amount at 0m; no field is preset.
        /// </summary>
        public TotalesComprobante() {
        }
    }
}
