/*
 * Holds one flat serializable record of key and name pairs for empresa, sucursal, tipo de
 * comprobante, cliente, moneda and articulo. It also holds serie, folio, estado, emission date and
 * time, and four decimal amounts. Each private field is exposed through a DataMember property, so
 * the serializer writes properties, not fields. No member computes another: Diferencia and
 * PorcentageDif are stored as assigned with no link to Subtotal and SubtotalAnt, so whoever fills
 * the record must keep them consistent.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class ComparativoVenta
    {

        /// <summary>
        /// Backing fields for the properties below. None carries DataMember itself, and
        /// DataContractSerializer writes only the attributed properties. Unset ints and decimals
        /// stay 0, strings stay null and the two nullable dates stay null.
        /// </summary>
        private Int64 _id;
        private Int32 _empresaClave;
        private string _empresaNombre;
        private Int32 _sucursalClave;
        private string _sucursalNombre;
        private Int32 _tipoComprobanteClave;
        private string _tipoComprobanteNombre;
        private string _serie;
        /// <summary>
        /// Declared long while Folio is typed Int64; both name the same 64-bit type, so no
        /// conversion happens between field and property.
        /// </summary>
        private long _folio;
        private Boolean _estado;
        /// <summary>
        /// Date and time are kept in two separate nullable DateTime values; nothing here combines
        /// them or checks that HoraEmision's date part matches FechaEmision.
        /// </summary>
        private DateTime? _fechaEmision;
        private DateTime? _horaEmision;
        /// <summary>
        /// ClienteClave and IdCliente are independent ints; setting one does not set the other.
        /// </summary>
        private Int32 _clienteClave;
        private string _clienteNombre;
        private Int32 _idCliente;
        private Int32 _monedaClave;
        private string _monedaNombre;
        private String _articuloClave;
        private String _articuloNombre;
        private String _unidadNombre;
        private Decimal _subtotal;
        private Decimal _subtotalAnt;
        private Decimal _diferencia;
        private Decimal _porcentageDif;
                

        //================================================================
        //                        SETTERS Y GETTERS
        //================================================================

        [DataMember()]
        public Int64 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id=value;
            }
        }

        [DataMember()]
        public Int32 EmpresaClave
        {
            get
            {
                return _empresaClave;
            }
            set
            {
                _empresaClave=value;
            }
        }

        [DataMember()]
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

        [DataMember()]
        public Int32 SucursalClave
        {
            get
            {
                return _sucursalClave;
            }
            set
            {
                _sucursalClave=value;
            }
        }

        [DataMember()]
        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                _sucursalNombre=value;
            }
        }

        [DataMember()]
        public Int32 TipoComprobanteClave
        {
            get
            {
                return _tipoComprobanteClave;
            }
            set
            {
                _tipoComprobanteClave = value;
            }
        }

        [DataMember()]
        public string TipoComprobanteNombre
        {
            get
            {
                return _tipoComprobanteNombre;
            }
            set
            {
                _tipoComprobanteNombre=value;
            }
        }

        [DataMember()]
        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie=value;
            }
        }

        [DataMember()]
        public Int64 Folio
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

        /// <summary>
        /// A plain Boolean, so unlike the dates it cannot express an unset state; a record whose
        /// Estado is never assigned reads false.
        /// </summary>
        [DataMember()]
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

        [DataMember()]
        public DateTime? FechaEmision
        {
            get
            {
                return _fechaEmision;
            }
            set
            {
                _fechaEmision=value;
            }
        }

        [DataMember()]
        public DateTime? HoraEmision
        {
            get
            {
                return _horaEmision;
            }
            set
            {
                _horaEmision=value;
            }
        }

        [DataMember()]
        public Int32 ClienteClave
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

        [DataMember()]
        public string ClienteNombre
        {
            get
            {
                return _clienteNombre;
            }
            set
            {
                _clienteNombre=value;
            }
        }

        [DataMember()]
        public Int32 IdCliente
        {
            get
            {
                return _idCliente;
            }
            set
            {
                _idCliente=value;
            }
        }


        [DataMember()]
        public Int32 MonedaClave
        {
            get
            {
                return _monedaClave;
            }
            set
            {
                _monedaClave=value;
            }
        }

        [DataMember()]
        public string MonedaNombre
        {
            get
            {
                return _monedaNombre;
            }
            set
            {
                _monedaNombre=value;
            }
        }

        [DataMember()]
        public String ArticuloClave
        {
            get
            {
                return _articuloClave;
            }
            set
            {
                _articuloClave=value;
            }
        }

        [DataMember()]
        public String ArticuloNombre
        {
            get
            {
                return _articuloNombre;
            }
            set
            {
                _articuloNombre=value;
            }
        }

        [DataMember()]
        public string UnidadNombre
        {
            get
            {
                return _unidadNombre;
            }
            set
            {
                _unidadNombre=value;
            }
        }

        [DataMember()]
        public Decimal Subtotal
        {
            get
            {
                return _subtotal;
            }
            set
            {
                _subtotal = value;
            }
        }

        /// <summary>
        /// Stored amount with no link to Subtotal; nothing in this class reads both of them.
        /// </summary>
        [DataMember()]
        public Decimal SubtotalAnt
        {
            get
            {
                return _subtotalAnt;
            }
            set
            {
                _subtotalAnt = value;
            }
        }

        /// <summary>
        /// Only stores what is assigned and is not recomputed when Subtotal or SubtotalAnt change,
        /// so setting the subtotals after Diferencia leaves it holding the earlier figure.
        /// </summary>
        [DataMember()]
        public Decimal Diferencia
        {
            get
            {
                return _diferencia;
            }
            set
            {
                _diferencia=value;
            }
        }

        /// <summary>
        /// Also stored as assigned, with no division performed here, so a zero SubtotalAnt causes
        /// no error inside this class.
        /// </summary>
        [DataMember()]
        public Decimal PorcentageDif
        {
            get
            {
                return _porcentageDif;
            }
            set
            {
                _porcentageDif=value;
            }
        }
    }
}
