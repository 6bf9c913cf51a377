/*
 * Represents a foreign voucher attached to a policy detail line: id, order, links to a capture and
 * a detail object, number, tax id, amount, currency, exchange rate and payment method. Each stored
 * property assigns its value and then calls RaisePropertyChange with its literal name. The four
 * Render properties derive display text from those values, and their setters accept input and
 * discard it. The list class holds such vouchers in an observable collection.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CapturaPolizaDetalleComprobanteExtranjero : PropertyChange
    {
        private int _id;
        private int _orden;
        /// <summary>
        /// IdCapturaSAT and IdCapturaPolizaDetalle are typed as CapturasSAT and
        /// CapturaPolizaDetalle objects and stay null until assigned.
        /// </summary>
        private CapturasSAT _idCapturaSAT;
        private CapturaPolizaDetalle _idCapturaPolizaDetalle;
        private string _numero;
        private string _idTax;
        private Decimal _monto;
        private MonedaSAT _moneda;
        private Decimal _tipoCambio;
        private MetodoPagoSAT _metodoPago;

        public CapturaPolizaDetalleComprobanteExtranjero()
        {
            // void
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public CapturasSAT IdCapturaSAT
        {
            get
            {
                return _idCapturaSAT;
            }
            set
            {
                _idCapturaSAT = value;
                RaisePropertyChange("IdCapturaSAT");
            }
        }

        public CapturaPolizaDetalle IdCapturaPolizaDetalle
        {
            get
            {
                return _idCapturaPolizaDetalle;
            }
            set
            {
                _idCapturaPolizaDetalle = value;
                RaisePropertyChange("IdCapturaPolizaDetalle");
            }
        }

        public string Numero
        {
            get
            {
                return _numero;
            }
            set
            {
                _numero = value;
                RaisePropertyChange("Numero");
            }
        }

        public string IdTax
        {
            get
            {
                return _idTax;
            }
            set
            {
                _idTax = value;
                RaisePropertyChange("IdTax");
            }
        }

        public decimal Monto
        {
            get
            {
                return _monto;
            }
            set
            {
                _monto = value;
                // Only "Monto" is raised here. MontoRender reads Monto but receives no
                // notification from this setter.
                RaisePropertyChange("Monto");
            }
        }

        public MonedaSAT Moneda
        {
            get
            {
                return _moneda;
            }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public decimal TipoCambio
        {
            get
            {
                return _tipoCambio;
            }
            set
            {
                _tipoCambio = value;
                RaisePropertyChange("TipoCambio");
            }
        }

        public MetodoPagoSAT MetodoPago
        {
            get
            {
                return _metodoPago;
            }
            set
            {
                _metodoPago = value;
                RaisePropertyChange("MetodoPago");
            }
        }
        public string MonedaRender
        {
            get
            {
                // A missing currency gives an empty string instead of a null-reference access.
                // Otherwise the currency's Nombre is returned as it is.
                if (this.Moneda != null)
                {
                    return this.Moneda.Nombre;
                }
                else
                {
                    return "";
                }
            }
            // The setter ignores its value, so a two-way binding can write here without changing
            // anything.
            set
            {
                // void
            }
        }

        public string MontoRender
        {
            get
            {
                // Only positive amounts are shown. Under a comma-grouping culture 1500 becomes
                // "1,500.00", while 0 and any negative amount such as -20 display as an empty
                // string.
                if (this.Monto > 0)
                {
                    return this.Monto.ToString("#,##0.00");
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // void
            }
        }

        public string TipoCambioRender
        {
            get
            {
                // The same rule as MontoRender applies: a rate of 17.25 shows "17.25", and 0 or a
                // negative rate shows nothing. A rate of 17.2546 is rounded to "17.25" only in the
                // display text, while TipoCambio itself keeps full precision.
                if (this.TipoCambio > 0)
                {
                    return this.TipoCambio.ToString("#,##0.00");
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // void
            }
        }

        public string MetodoPagoRender
        {
            get
            {
                // Without a payment method the cell is empty, in the same way as MonedaRender.
                if (this.MetodoPago != null)
                {
                    return this.MetodoPago.Nombre;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // void
            }
        }
    }

    public class ListaCapturaPolizaDetalleComprobanteExtranjero : ObservableCollection<CapturaPolizaDetalleComprobanteExtranjero>
    {
        /// <summary>
        /// Starts empty; adding or removing vouchers raises CollectionChanged.
        /// </summary>
        public ListaCapturaPolizaDetalleComprobanteExtranjero()
        {
            // void
        }
    }
}
