/*
 * Holds one detail row of a verification report over payables entries, flattened so a report can
 * print it without further lookups. Each related record appears twice, as a key and as its name:
 * company, branch, policy type, account, concept, supplier, supplier payment form and currency.
 * The row also carries charge and credit amounts, two document series/number pairs, the number of
 * payments, a due date, payment data and an exchange rate. Every property only reads or writes its
 * field. No value is computed, and nothing checks that keys and names belong together.
 */
using System;
using SuperADMINISTRADOR.Core;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class RptVerificadorCXPEnt
    {
        #region [ Variables ]

        /// <summary>
        /// The row identifier is a long, wider than the int keys used for most other columns.
        /// </summary>
        private long _idDetalle;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// Stored as a string here, while most other keys in this class are int, so comparing it
        /// against numeric keys needs a conversion.
        /// </summary>
        private string _tipoPolizaClave;
        private string _tipoPolizaNombre;
        /// <summary>
        /// Not nullable, so an unset date reads DateTime.MinValue, unlike _fechaVencimiento, which
        /// can be null.
        /// </summary>
        private DateTime _fecha;
        private int _cuentaClave;
        private string _cuentaNombre;
        private int _concClave;
        private string _concNombre;
        /// <summary>
        /// Supplier key and name; the name is a copy and does not update when the key changes.
        /// </summary>
        private int _proveedorClave;
        private string _proveedorNombre;
        private int _proveedorFormaPagoClave;
        private string _proveedorFormaPagoNombre;
        /// <summary>
        /// Charge and credit are separate decimals. Both start at 0, and neither is derived from
        /// the other or from _cargoAbono.
        /// </summary>
        private decimal _importeCargo;
        private decimal _importeAbono;
        /// <summary>
        /// This series/number pair is distinct from _docuSerie and _docuNumero; both pairs are
        /// stored as given, with no link between them.
        /// </summary>
        private string _docuAfectaSerie;
        private int _docuAfectaNumero;
        private string _docuSerie;
        private int _docuNumero;
        /// <summary>
        /// A plain int count with no range check; 0 is both the default and a value that can be
        /// stored.
        /// </summary>
        private int _numPagos;
        /// <summary>
        /// Nullable, so a row may have no due date; readers must check HasValue before using it.
        /// </summary>
        private DateTime? _fechaVencimiento;
        /// <summary>
        /// A plain int key with no name stored beside it, unlike the other keys in this class.
        /// </summary>
        private int _mpClave;
        /// <summary>
        /// Free text that is not checked against the two amount fields, so it may disagree with
        /// whichever of ImporteCargo or ImporteAbono is nonzero.
        /// </summary>
        private string _cargoAbono;
        /// <summary>
        /// The supplier invoice reference, kept as free text.
        /// </summary>
        private string _facturaProveedor;
        /// <summary>
        /// A string separate from the supplier payment form key and name above; nothing keeps them
        /// aligned.
        /// </summary>
        private string _formaPago;
        /// <summary>
        /// A decimal rate that defaults to 0 when unset; this class does not apply it to the
        /// amounts.
        /// </summary>
        private decimal _tipoCambio;
        /// <summary>
        /// Currency key as a string, beside its name in _tipoMonedaNombre.
        /// </summary>
        private string _tipoMonedaClave;
        private string _tipoMonedaNombre;

        #endregion

        #region [ Propiedades ]

        /// <summary>
        /// Every property below carries DataMember and follows the same plain get/set pattern.
        /// </summary>
        [DataMember]
        public long IdDetalle
        {
            get
            {
                return _idDetalle;
            }
            set
            {
                _idDetalle = value;
            }
        }

        [DataMember]
        public int EmpresaClave
        {
            get
            {
                return _empresaClave;
            }
            set
            {
                _empresaClave = value;
            }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }
            set
            {
                _empresaNombre = value;
            }
        }

        [DataMember]
        public int SucursalClave
        {
            get
            {
                return _sucursalClave;
            }
            set
            {
                _sucursalClave = value;
            }
        }

        [DataMember]
        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                _sucursalNombre = value;
            }
        }

        [DataMember]
        public string TipoPolizaClave
        {
            get
            {
                return _tipoPolizaClave;
            }
            set
            {
                _tipoPolizaClave = value;
            }
        }

        [DataMember]
        public string TipoPolizaNombre
        {
            get
            {
                return _tipoPolizaNombre;
            }
            set
            {
                _tipoPolizaNombre = value;
            }
        }

        [DataMember]
        public DateTime Fecha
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
        public int CuentaClave
        {
            get
            {
                return _cuentaClave;
            }
            set
            {
                _cuentaClave = value;
            }
        }

        [DataMember]
        public string CuentaNombre
        {
            get
            {
                return _cuentaNombre;
            }
            set
            {
                _cuentaNombre = value;
            }
        }

        [DataMember]
        public int ConcClave
        {
            get
            {
                return _concClave;
            }
            set
            {
                _concClave = value;
            }
        }

        [DataMember]
        public string ConcNombre
        {
            get
            {
                return _concNombre;
            }
            set
            {
                _concNombre = value;
            }
        }

        [DataMember]
        public int ProveedorClave
        {
            get
            {
                return _proveedorClave;
            }
            set
            {
                _proveedorClave = value;
            }
        }

        [DataMember]
        public string ProveedorNombre
        {
            get
            {
                return _proveedorNombre;
            }
            set
            {
                _proveedorNombre = value;
            }
        }

        [DataMember]
        public int ProveedorFormaPagoClave
        {
            get
            {
                return _proveedorFormaPagoClave;
            }
            set
            {
                _proveedorFormaPagoClave = value;
            }
        }

        [DataMember]
        public string ProveedorFormaPagoNombre
        {
            get
            {
                return _proveedorFormaPagoNombre;
            }
            set
            {
                _proveedorFormaPagoNombre = value;
            }
        }

        /// <summary>
        /// Either amount is stored exactly as a decimal, with no rounding or sign check; for
        /// example, -150.25 is kept as -150.25.
        /// </summary>
        [DataMember]
        public decimal ImporteCargo
        {
            get
            {
                return _importeCargo;
            }
            set
            {
                _importeCargo = value;
            }
        }

        [DataMember]
        public decimal ImporteAbono
        {
            get
            {
                return _importeAbono;
            }
            set
            {
                _importeAbono = value;
            }
        }

        [DataMember]
        public string DocuAfectaSerie
        {
            get
            {
                return _docuAfectaSerie;
            }
            set
            {
                _docuAfectaSerie = value;
            }
        }

        [DataMember]
        public int DocuAfectaNumero
        {
            get
            {
                return _docuAfectaNumero;
            }
            set
            {
                _docuAfectaNumero = value;
            }
        }

        [DataMember]
        public string DocuSerie
        {
            get
            {
                return _docuSerie;
            }
            set
            {
                _docuSerie = value;
            }
        }

        [DataMember]
        public int DocuNumero
        {
            get
            {
                return _docuNumero;
            }
            set
            {
                _docuNumero = value;
            }
        }

        [DataMember]
        public int NumPagos
        {
            get
            {
                return _numPagos;
            }
            set
            {
                _numPagos = value;
            }
        }

        /// <summary>
        /// Returns null when no due date was stored; Fecha, by contrast, always returns a DateTime.
        /// </summary>
        [DataMember]
        public DateTime? FechaVencimiento
        {
            get
            {
                return _fechaVencimiento;
            }
            set
            {
                _fechaVencimiento = value;
            }
        }

        [DataMember]
        public int MpClave
        {
            get
            {
                return _mpClave;
            }
            set
            {
                _mpClave = value;
            }
        }

        /// <summary>
        /// Returns whatever text was set, or null by default.
        /// </summary>
        [DataMember]
        public string CargoAbono
        {
            get
            {
                return _cargoAbono;
            }
            set
            {
                _cargoAbono = value;
            }
        }

        [DataMember]
        public string FacturaProveedor
        {
            get
            {
                return _facturaProveedor;
            }
            set
            {
                _facturaProveedor = value;
            }
        }

        [DataMember]
        public string FormaPago
        {
            get
            {
                return _formaPago;
            }
            set
            {
                _formaPago = value;
            }
        }

        [DataMember]
        public decimal TipoCambio
        {
            get
            {
                return _tipoCambio;
            }
            set
            {
                _tipoCambio = value;
            }
        }

        [DataMember]
        public string TipoMonedaClave
        {
            get
            {
                return _tipoMonedaClave;
            }
            set
            {
                _tipoMonedaClave = value;
            }
        }

        [DataMember]
        public string TipoMonedaNombre
        {
            get
            {
                return _tipoMonedaNombre;
            }
            set
            {
                _tipoMonedaNombre = value;
            }
        }

        #endregion
    }
}
