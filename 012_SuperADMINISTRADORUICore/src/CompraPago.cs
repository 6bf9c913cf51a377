/*
 * Describes one payment line of a purchase, with changes reported. It holds condition and method
 * objects, an optional due date, an amount, a paid amount, a number of payments, a digits string
 * and a link to the owning Compra. Each setter stores its value and then calls RaisePropertyChange
 * with the property's name. The two Render properties compute display text from stored values on
 * each read. The constructor gives Condicion and Metodo fresh objects so both are non-null from
 * the start.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CompraPago : PropertyChange
    {
        private Int64 _id;
        private FormaPago _condicion;
        private MetodoPago _metodo;
        /// <summary>
        /// Nullable: null means no due date and renders as an empty string.
        /// </summary>
        private DateTime? _vencimiento;
        private Decimal _importe;
        private Decimal _importeAbono;
        private Compra _compra;
        private Int32 _numeroPagos;
        private String _digitos;

        public Int32 NumeroPagos
        {
            get { return _numeroPagos; }            
            set
            {
                _numeroPagos = value;
                RaisePropertyChange("NumeroPagos");
            }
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

        public FormaPago Condicion
        {
            get { return _condicion; }
            set
            {
                _condicion = value;
                RaisePropertyChange("Condicion");
            }
        }

        public MetodoPago Metodo
        {
            get { return _metodo; }
            set
            {
                _metodo = value;
                RaisePropertyChange("Metodo");
            }
        }

        public DateTime? Vencimiento
        {
            get { return _vencimiento; }
            set
            {
                _vencimiento = value;
                RaisePropertyChange("Vencimiento");
            }
        }

        public Decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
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

        public String Digitos
        {
            get { return _digitos; }
            set
            {
                _digitos = value;
                RaisePropertyChange("Digitos");
            }
        }

        public Compra Compra
        {
            get { return _compra; }
            set
            {
                _compra = value;
                RaisePropertyChange("Compra");
            }
        }
        
        /// <summary>
        /// Reads the field directly. Null gives "", and any other value gives dd/MM/yyyy with the
        /// current culture's date separator.
        /// </summary>
        public String VencimientoRender
        {
            get
            {
                if (_vencimiento != null)
                {
                    return _vencimiento.Value.ToString("dd/MM/yyyy");
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Only Importe has a display form. Under a culture using comma grouping and point
        /// decimals, 1234.5 renders as "1,234.50".
        /// </summary>
        public String ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
        }

        /// <summary>
        /// Assigns through the setters, so RaisePropertyChange runs twice during construction.
        /// Compra and Vencimiento stay null.
        /// </summary>
        public CompraPago()
        {
            Condicion = new FormaPago();
            Metodo = new MetodoPago();
        }

    }
}
