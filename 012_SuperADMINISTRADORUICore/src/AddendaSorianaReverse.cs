/*
 * Holds one record of nineteen values (text, dates, whole-number codes and decimal amounts) as
 * plain properties for data binding. Each setter stores the value in its private field first and
 * only then calls RaisePropertyChange with the property's name, so any code reacting to that call
 * already reads the new value. Nothing here checks, derives or ties fields together: Total is not
 * computed from Subtotal, Descuento, Ieps, Iva or OtrosImpuestos, and whatever totals are stored
 * come straight from the caller.
 */
using System;
namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Inherits from PropertyChange to use its RaisePropertyChange method. There is no constructor,
    /// so every string starts null, both dates start at DateTime.MinValue and every number starts
    /// at zero.
    /// </summary>
    public class AddendaSorianaReverse:PropertyChange
    {
        private string _numeroProveedor;
        private string _remision;
        private string _consecutivo;
        /// <summary>
        /// Not nullable, so an unset date reads as DateTime.MinValue rather than being empty, and a
        /// caller can only tell an unset date by comparing with that value.
        /// </summary>
        private DateTime _fechaRemision;
        private string _tienda;
        /// <summary>
        /// Held as a plain int code with no range check, so any integer, negatives included, is
        /// stored and raised.
        /// </summary>
        private int _tipoBulto;
        private int _tipoMoneda;
        private string _entregaMercancia;
        /// <summary>
        /// Decimal rather than int, so fractional counts are kept exactly as given.
        /// </summary>
        private decimal _cantidadBultos;
        private decimal _subtotal;
        private decimal _descuento; 
        private decimal _ieps;
        private decimal _iva;
        private decimal _otrosImpuestos;
        private decimal _total;
        /// <summary>
        /// Whole number with no lower bound; zero until set.
        /// </summary>
        private int _cantidadPedidos;
        private DateTime _fechaEntrega;
        private string _numeroCita;
        private string _folioPedido;


        public string NumeroProveedor
        {
            get { return _numeroProveedor; }
            set
            {
                _numeroProveedor = value;
                // The name is passed as a string literal that the compiler does not check.
                // Renaming the property without changing this string makes the call report a name
                // that no longer exists, and the same holds for every setter below.
                RaisePropertyChange("NumeroProveedor");
            }
        }
        
        public string Remision
        {
            get { return _remision; }
            set
            {
                _remision = value;
                RaisePropertyChange("Remision");
            }
        }

        public string Consecutivo
        {
            get { return _consecutivo; }
            set
            {
                _consecutivo = value;
                RaisePropertyChange("Consecutivo");
            }
        }

        public DateTime FechaRemision
        {
            get { return _fechaRemision; }
            set
            {
                _fechaRemision = value;
                RaisePropertyChange("FechaRemision");
            }
        }

        public string Tienda
        {
            get { return _tienda; }
            set
            {
                _tienda = value;
                RaisePropertyChange("Tienda");
            }
        }

        public int TipoBulto
        {
            get { return _tipoBulto; }
            set
            {
                _tipoBulto = value;
                RaisePropertyChange("TipoBulto");
            }
        }

        public int TipoMoneda
        {
            get { return _tipoMoneda; }
            set
            {
                _tipoMoneda = value;
                RaisePropertyChange("TipoMoneda");
            }
        }

        public string EntregaMercancia
        {
            get { return _entregaMercancia; }
            set
            {
                _entregaMercancia = value;
                RaisePropertyChange("EntregaMercancia");
            }
        }

        public decimal CantidadBultos
        {
            get { return _cantidadBultos; }
            set
            {
                _cantidadBultos = value;
                RaisePropertyChange("CantidadBultos");
            }
        }

        public decimal Subtotal
        {
            get { return _subtotal; }
            set
            {
                _subtotal = value;
                RaisePropertyChange("Subtotal");
            }
        }

        public decimal Descuento
        {
            get { return _descuento; }
            set
            {
                _descuento = value;
                RaisePropertyChange("Descuento");
            }
        }

        public decimal Ieps
        {
            get { return _ieps; }
            set
            {
                _ieps = value;
                RaisePropertyChange("Ieps");
            }
        }

        public decimal Iva
        {
            get { return _iva; }
            set
            {
                _iva = value;
                RaisePropertyChange("Iva");
            }
        }

        public decimal OtrosImpuestos
        {
            get { return _otrosImpuestos; }
            set
            {
                _otrosImpuestos = value;
                RaisePropertyChange("OtrosImpuestos");
            }
        }

        public decimal Total
        {
            get { return _total; }
            set
            {
                _total = value;
                RaisePropertyChange("Total");
            }
        }

        public int CantidadPedidos
        {
            get { return _cantidadPedidos; }
            set
            {
                _cantidadPedidos = value;
                RaisePropertyChange("CantidadPedidos");
            }
        }

        public DateTime FechaEntrega
        {
            get { return _fechaEntrega; }
            set
            {
                _fechaEntrega = value;
                RaisePropertyChange("FechaEntrega");
            }
        }

        public string NumeroCita
        {
            get { return _numeroCita; }
            set
            {
                _numeroCita = value;
                RaisePropertyChange("NumeroCita");
            }
        }

        public string FolioPedido
        {
            get { return _folioPedido; }
            set
            {
                _folioPedido = value;
                RaisePropertyChange("FolioPedido");
            }
        }
    }
}
