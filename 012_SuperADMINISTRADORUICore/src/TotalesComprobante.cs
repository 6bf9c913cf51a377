/*
 * Holds the tax summary of a comprobante as decimal values: totals, bases and percentages for IVA,
 * IEPS, ISR and local taxes, plus TotalComprobante. The class only stores values. No property
 * computes a total from a base and a percentage, and none sums the taxes into TotalComprobante, so
 * whatever fills the object must keep those figures consistent. Every setter stores its value and
 * passes the property name to RaisePropertyChange, and every field starts at 0.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TotalesComprobante : PropertyChange
    {
        #region Atributos
        /// <summary>
        /// There are six Total fields: IVA and IEPS "Grabado", local trasladado, and ISR, IVA and
        /// local retenido. Each is a stored amount, never derived here.
        /// </summary>
        private Decimal _totalIvaGrabado;
        private Decimal _totalIEPSGrabado;
        private Decimal _totalISRRetenido;
        private Decimal _totalIVARetenido;
        private Decimal _totalImpuestoLocalTrasladado;
        private Decimal _totalImpuestoLocalRetenido;
        /// <summary>
        /// There are eight Base fields. BaseIvaTasaCero and BaseIvaExento are the only bases with
        /// no matching Total or Porcentaje field, so those amounts exist here only as bases.
        /// </summary>
        private Decimal _baseIvaGrabado;
        private Decimal _baseIvaTasaCero;
        private Decimal _baseIvaExento;
        private Decimal _baseIEPS;
        private Decimal _baseISRRetenido;
        private Decimal _baseIVARetenido;
        private Decimal _baseImpuestoLocalTrasladado;
        private Decimal _baseImpuestoLocalRetenido;
        /// <summary>
        /// The six percentages have no stated scale, and the class never multiplies one by a base.
        /// Whether a rate is kept as a whole percentage or as a fraction is therefore settled only
        /// between whoever fills the object and whoever reads it, and both must agree.
        /// </summary>
        private Decimal _porcentajeIvaGrabado;
        private Decimal _porcentajeIEPS;
        private Decimal _porcentajeIVARetenido;
        private Decimal _porcentajeISRRetenido;
        private Decimal _porcentajeImpuestoLocalTrasladado;
        private Decimal _porcentajeImpuestoLocalRetenido;
        /// <summary>
        /// TotalComprobante is stored, not summed. Setting any base, total or percentage leaves it
        /// unchanged, and it holds 0 until assigned.
        /// </summary>
        private Decimal _totalComprobante;
        #endregion
        #region Propiedades


        /// <summary>
        /// The properties are declared in a different order from the fields but map to them one to
        /// one. Each setter accepts negative and unchanged values alike and always calls
        /// RaisePropertyChange afterwards.
        /// </summary>
        public Decimal PorcentajeImpuestoLocalTrasladado
        {
            get { return _porcentajeImpuestoLocalTrasladado; }
            set
            {
                _porcentajeImpuestoLocalTrasladado = value;
                RaisePropertyChange("PorcentajeImpuestoLocalTrasladado");
            }
        }
        public Decimal PorcentajeImpuestoLocalRetenido
        {
            get { return _porcentajeImpuestoLocalRetenido; }
            set
            {
                _porcentajeImpuestoLocalRetenido = value;
                RaisePropertyChange("PorcentajeImpuestoLocalRetenido");
            }
        }
        public Decimal BaseImpuestoLocalRetenido
        {
            get { return _baseImpuestoLocalRetenido; }
            set
            {
                _baseImpuestoLocalRetenido = value;
                RaisePropertyChange("BaseImpuestoLocalRetenido");
            }
        }
        public Decimal BaseImpuestoLocalTrasladado
        {
            get { return _baseImpuestoLocalTrasladado; }
            set
            {
                _baseImpuestoLocalTrasladado = value;
                RaisePropertyChange("BaseImpuestoLocalTrasladado");
            }
        }
        public Decimal TotalImpuestoLocalTrasladado 
        {
            get { return _totalImpuestoLocalTrasladado; }
            set
            {
                _totalImpuestoLocalTrasladado = value;
                RaisePropertyChange("TotalImpuestoLocalTrasladado");
            }
        }
        public Decimal TotalImpuestoLocalRetenido
        {
            get { return _totalImpuestoLocalRetenido; }
            set
            {
                _totalImpuestoLocalRetenido = value;
                RaisePropertyChange("TotalImpuestoLocalRetenido");
            }
        }
        /// <summary>
        /// Each name string passed to RaisePropertyChange is typed by hand. Renaming a property
        /// therefore means changing its string too, with the "Grabado" spelling kept wherever the
        /// property keeps it.
        /// </summary>
        public Decimal PorcentajeIvaGrabado
        {
            get { return _porcentajeIvaGrabado; }
            set
            {
                _porcentajeIvaGrabado = value;
                RaisePropertyChange("PorcentajeIvaGrabado");
            }
        }
        public Decimal BaseIvaExento
        {
            get { return _baseIvaExento; }
            set
            {
                _baseIvaExento = value;
                RaisePropertyChange("BaseIvaExento");
            }
        }
        public Decimal BaseIvaTasaCero
        {
            get { return _baseIvaTasaCero; }
            set
            {
                _baseIvaTasaCero = value;
                RaisePropertyChange("BaseIvaTasaCero");
            }
        }
        public Decimal TotalIvaGrabado
        {
            get { return _totalIvaGrabado; }
            set
            {
                _totalIvaGrabado = value;
                RaisePropertyChange("TotalIvaGrabado");
            }
        }
        public Decimal BaseIvaGrabado
        {
            get { return _baseIvaGrabado; }
            set
            {
                _baseIvaGrabado = value;
                RaisePropertyChange("BaseIvaGrabado");
            }
        }
        public Decimal TotalIEPSGrabado
        {
            get { return _totalIEPSGrabado; }
            set
            {
                _totalIEPSGrabado = value;
                RaisePropertyChange("TotalIEPSGrabado");
            }
        }
        public Decimal BaseIEPS
        {
            get { return _baseIEPS; }
            set
            {
                _baseIEPS = value;
                RaisePropertyChange("BaseIEPS");
            }
        }
        public Decimal PorcentajeIEPS
        {
            get { return _porcentajeIEPS; }
            set
            {
                _porcentajeIEPS = value;
                RaisePropertyChange("PorcentajeIEPS");
            }
        }
        public Decimal TotalISRRetenido
        {
            get { return _totalISRRetenido; }
            set
            {
                _totalISRRetenido = value;
                RaisePropertyChange("TotalISRRetenido");
            }
        }
        public Decimal TotalIVARetenido
        {
            get { return _totalIVARetenido; }
            set
            {
                _totalIVARetenido = value;
                RaisePropertyChange("TotalIVARetenido");
            }
        }
        public Decimal BaseISRRetenido
        {
            get { return _baseISRRetenido; }
            set
            {
                _baseISRRetenido = value;
                RaisePropertyChange("BaseISRRetenido");
            }
        }
        public Decimal BaseIVARetenido
        {
            get { return _baseIVARetenido; }
            set
            {
                _baseIVARetenido = value;
                RaisePropertyChange("BaseIVARetenido");
            }
        }
        public Decimal PorcentajeIVARetenido
        {
            get { return _porcentajeIVARetenido; }
            set
            {
                _porcentajeIVARetenido = value;
                RaisePropertyChange("PorcentajeIVARetenido");
            }
        }
        public Decimal PorcentajeISRRetenido
        {
            get { return _porcentajeISRRetenido; }
            set
            {
                _porcentajeISRRetenido = value;
                RaisePropertyChange("PorcentajeISRRetenido");
            }
        }
        /// <summary>
        /// A default of 0 cannot be told apart from a comprobante whose total really is zero.
        /// </summary>
        public Decimal TotalComprobante
        {
            get { return _totalComprobante; }
            set
            {
                _totalComprobante = value;
                RaisePropertyChange("TotalComprobante");
            }
        }

        #endregion
    }
}
