/*
 * Holds a decimal Importe paired with a TipoImpuestoRetencion. It has two plain properties over
 * private fields, derives from no base class and calls no RaisePropertyChange.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ImpuestoRetencion
    {
        private Decimal _importe;
        private TipoImpuestoRetencion _impuesto;

        public Decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public TipoImpuestoRetencion Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }
    }
}
