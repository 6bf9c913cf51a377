/*
 * Holds one row of a sales journal as flat values: keys for company, branch, voucher, customer and
 * currency, plus display text. ListaDiarioVentaMovil gathers such rows in an ObservableCollection.
 * The class has no DataContract and no logic, and every property only stores and returns its
 * field. Several values appear twice in different forms, such as Total beside TotalS and TotalG,
 * or SerieFolio beside Serie and Folio. Nothing keeps these copies in step, so whoever fills a row
 * must set each form.
 */
using System;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    public class DiarioVentaMovil
    {
        #region [ Variables ]
        private long _id;
        private int _empresaClave;
        private int _sucursalClave;
        private string _tipoComprobante;
        private int _comprobanteClave;
        private int _clienteClave;
        private string _clienteNombre;
        /// <summary>
        /// Dates are kept as strings, so their format is whatever the caller wrote; no parsing or
        /// validation happens here.
        /// </summary>
        private string _fecha;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Stored on its own rather than built from _serie and _folio, so changing Folio later
        /// leaves this text unchanged.
        /// </summary>
        private string _serieFolio;
        /// <summary>
        /// A Boolean here, while DepositoEnviar in this namespace stores its Estado as an int.
        /// </summary>
        private Boolean _estado;
        private decimal _total;
        /// <summary>
        /// String forms of the total that are independent of _total; setting Total does not refresh
        /// them.
        /// </summary>
        private string _totalS;
        private string _totalG;
        private string _fechaCancelacion;
        private int _monedaClave;
        /// <summary>
        /// Declared as decimal, although the other keys in this class are int. It is separate from
        /// _tipoCambio, and neither is computed from the other.
        /// </summary>
        private decimal _tipoCambioClave;
        private decimal _tipoCambio;

        #endregion [ Variables ]

        #region [ Props ]

        /// <summary>
        /// Kept apart from TipoCambioClave; both read 0 until they are set.
        /// </summary>
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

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

        public string TipoComprobante
        {
            get
            {
                return _tipoComprobante;
            }
            set
            {
                _tipoComprobante = value;
            }
        }

        public int ClienteClave
        {
            get
            {
                return _clienteClave;
            }
            set
            {
                _clienteClave = value;
            }
        }

        public string ClienteNombre
        {
            get
            {
                return _clienteNombre;
            }
            set
            {
                _clienteNombre = value;
            }
        }

        public string Fecha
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

        public long Folio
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

        public Boolean Estado
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        public decimal Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
            }
        }

        public string TotalS
        {
            get
            {
                return _totalS;
            }
            set
            {
                _totalS = value;
            }
        }

        public string TotalG
        {
            get
            {
                return _totalG;
            }
            set
            {
                _totalG = value;
            }
        }

        public string FechaCancelacion
        {
            get
            {
                return _fechaCancelacion;
            }
            set
            {
                _fechaCancelacion = value;
            }
        }

        public int ComprobanteClave
        {
            get
            {
                return _comprobanteClave;
            }
            set
            {
                _comprobanteClave = value;
            }
        }

        public int MonedaClave
        {
            get
            {
                return _monedaClave;
            }
            set
            {
                _monedaClave = value;
            }
        }

        public decimal TipoCambioClave
        {
            get
            {
                return _tipoCambioClave;
            }
            set
            {
                _tipoCambioClave = value;
            }
        }

        #endregion [ Props ]
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged when rows are added, removed or replaced.
    /// DiarioVentaMovil has no property-change notification, so edits to a row already in the list
    /// raise no event.
    /// </summary>
    public class ListaDiarioVentaMovil : System.Collections.ObjectModel.ObservableCollection<DiarioVentaMovil>
    {
    }
}
