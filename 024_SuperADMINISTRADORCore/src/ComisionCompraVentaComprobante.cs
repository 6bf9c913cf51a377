/*
 * Describes one document line used for purchase-or-sale commissions. It holds the article's id,
 * key and name, the current and original quantities, the base price and amount, and the document's
 * id, date, series, folio and balance. It also holds the customer-or-supplier, a credit note
 * amount, and the commission it belongs to by id, key, name and detail id. Every property is a
 * DataMember over a private field, with no logic or validation. No constructor is declared, so C#
 * supplies a parameterless one and all fields start at their defaults.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionCompraVentaComprobante
    {
        #region VariablesLocales

        /// <summary>
        /// The line id is 0 until assigned, and as a long it is wider than the int keys used for
        /// folio and the other keys.
        /// </summary>
        private long _id;
        private decimal _cantidad;
        /// <summary>
        /// Cantidad and CantidadOriginal are independent. For example, setting Cantidad to 3 leaves
        /// an original of 5 untouched, and no difference is stored.
        /// </summary>
        private decimal _cantidadOriginal;
        private long _articuloId;
        private string _articuloClave;
        private string _articuloNombre;
        private decimal _precioBase;
        /// <summary>
        /// The amount is stored as given, and nothing here multiplies Cantidad by PrecioBase. So 2
        /// units at 50 leave Importe at 0 until a caller assigns 100 or another value.
        /// </summary>
        private decimal _importe;
        private long _idComprobante;
        /// <summary>
        /// This is nullable, so a line without a date reads null instead of DateTime.MinValue, and
        /// readers must check HasValue before using it.
        /// </summary>
        private DateTime? _fecha;
        private string _serie;
        /// <summary>
        /// Folio is a 32-bit int while the ids are 64-bit longs, so a folio above 2,147,483,647
        /// cannot be held.
        /// </summary>
        private int _folio;
        /// <summary>
        /// The document balance is independent of Importe and ImporteNotaCredito, and nothing here
        /// subtracts one from the other.
        /// </summary>
        private decimal _saldo;
        /// <summary>
        /// A single key and name serve for either a customer or a supplier, and nothing in this
        /// type records which one applies.
        /// </summary>
        private int _clienteProveedorClave;
        private string _clienteProveedorNombre;
        /// <summary>
        /// The credit note amount is a decimal, 0 by default, and no sign or upper bound is
        /// checked.
        /// </summary>
        private decimal _importeNotaCredito;
        /// <summary>
        /// This links the line to the commission detail it came from. Together with
        /// ComisionCompraVentaId, the key and the name it identifies the commission, but all four
        /// are set independently.
        /// </summary>
        private long _idComisionCompraVentaDetalle;
        private long _comisionCompraVentaId;
        private int _comisionCompraVentaClave;
        private string _comisionCompraVentaNombre;
        #endregion

        #region RegionConstructores

        #endregion

        #region Propiedades
        [DataMember]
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
        [DataMember]
        public decimal Cantidad
        {
            get
            {
                return _cantidad;
            }

            set
            {
                _cantidad = value;
            }
        }
        [DataMember]
        public decimal CantidadOriginal
        {
            get
            {
                return _cantidadOriginal;
            }

            set
            {
                _cantidadOriginal = value;
            }
        }
        [DataMember]
        public long ArticuloId
        {
            get
            {
                return _articuloId;
            }

            set
            {
                _articuloId = value;
            }
        }
        [DataMember]
        public string ArticuloClave
        {
            get
            {
                return _articuloClave;
            }

            set
            {
                _articuloClave = value;
            }
        }
        [DataMember]
        public string ArticuloNombre
        {
            get
            {
                return _articuloNombre;
            }

            set
            {
                _articuloNombre = value;
            }
        }
        [DataMember]
        public decimal PrecioBase
        {
            get
            {
                return _precioBase;
            }

            set
            {
                _precioBase = value;
            }
        }
        [DataMember]
        public decimal Importe
        {
            get
            {
                return _importe;
            }

            set
            {
                _importe = value;
            }
        }
        [DataMember]
        public long IdComprobante
        {
            get
            {
                return _idComprobante;
            }

            set
            {
                _idComprobante = value;
            }
        }
        [DataMember]
        public DateTime? Fecha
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
        [DataMember]
        public string Serie
        {
            get
            {
                return _serie;
            }

            set
            {
                _serie = value;
            }
        }
        [DataMember]
        public int Folio
        {
            get
            {
                return _folio;
            }

            set
            {
                _folio = value;
            }
        }
        [DataMember]
        public decimal Saldo
        {
            get
            {
                return _saldo;
            }

            set
            {
                _saldo = value;
            }
        }
        [DataMember]
        public int ClienteProveedorClave
        {
            get
            {
                return _clienteProveedorClave;
            }

            set
            {
                _clienteProveedorClave = value;
            }
        }
        [DataMember]
        public string ClienteProveedorNombre
        {
            get
            {
                return _clienteProveedorNombre;
            }

            set
            {
                _clienteProveedorNombre = value;
            }
        }
        [DataMember]
        public decimal ImporteNotaCredito
        {
            get
            {
                return _importeNotaCredito;
            }

            set
            {
                _importeNotaCredito = value;
            }
        }
        [DataMember]
        public long IdComisionCompraVentaDetalle
        {
            get
            {
                return _idComisionCompraVentaDetalle;
            }

            set
            {
                _idComisionCompraVentaDetalle = value;
            }
        }
        [DataMember]
        public long ComisionCompraVentaId
        {
            get
            {
                return _comisionCompraVentaId;
            }

            set
            {
                _comisionCompraVentaId = value;
            }
        }
        [DataMember]
        public int ComisionCompraVentaClave
        {
            get
            {
                return _comisionCompraVentaClave;
            }

            set
            {
                _comisionCompraVentaClave = value;
            }
        }
        [DataMember]
        public string ComisionCompraVentaNombre
        {
            get
            {
                return _comisionCompraVentaNombre;
            }

            set
            {
                _comisionCompraVentaNombre = value;
            }
        }
        #endregion
    }
}
