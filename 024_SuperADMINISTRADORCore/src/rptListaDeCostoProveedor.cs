/*
 * Holds one row of a supplier cost report. It carries the supplier key and name, the article key
 * and name, the unit, cost, currency, weight in kilos, last change date and cost list name, plus
 * category and line fields. The properties are plain get/set with no computed values. The class
 * has no DataContract attribute. The main report properties carry DataMember, while the category
 * and line group does not. Rows are collected in ListarptListaDeCostoProveedor.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class rptListaDeCostoProveedor
    {
        #region Variables
        /// <summary>
        /// The supplier key is a string here, while the cost change verification row uses an int
        /// for the member of the same name, so mapping between the two needs a conversion.
        /// </summary>
        private string _proveedorClave;
        private string _proveedorNombre;
        private string _articuloClave;
        private int _id;
        private string _articuloNombre;
        /// <summary>
        /// The unit of measure is a plain label string here, not the UnidadMedida type used by
        /// CargaEntregaDetalleRequisicion.
        /// </summary>
        private string _unidadMedida;
        /// <summary>
        /// Cost and PesoEnKilos are independent decimals, and no cost per kilo is computed. A cost
        /// of 50 with 2 kilos still shows 50.
        /// </summary>
        private decimal _costo;
        /// <summary>
        /// This is nullable, so a row with no recorded change reads null, and report formatting
        /// must handle a missing date.
        /// </summary>
        private DateTime? _fechaModificacion;
        /// <summary>
        /// The currency is text, so costs in different currencies can sit in one list, and nothing
        /// here converts them.
        /// </summary>
        private string _moneda;
        private decimal _pesoEnKilos;
        //Variables para el informe por categoria
        private string _listaCosto;
        /// <summary>
        /// The category has an int key and a name. The line appears as idLinea, as LineaClave, and
        /// as the text pair LineaImpresion and LineaImpresionNombre, each set separately.
        /// </summary>
        private int _categoriaClave;
        private string _categoriaNombre;
        private int _idLinea;
        private int _lineaClave;
        private string _lineaNombre;
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        #endregion Variables
        #region Propiedades
        [DataMember]
        public int Id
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
        public string ProveedorClave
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
        public string ListaCosto
        {
            get
            {
                return _listaCosto;
            }

            set
            {
                _listaCosto = value;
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
        public string UnidadMedida
        {
            get
            {
                return _unidadMedida;
            }

            set
            {
                _unidadMedida = value;
            }
        }
        [DataMember]
        public decimal Costo
        {
            get
            {
                return _costo;
            }

            set
            {
                _costo = value;
            }
        }
        [DataMember]
        public DateTime? FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }

            set
            {
                _fechaModificacion = value;
            }
        }
        [DataMember]
        public string Moneda
        {
            get
            {
                return _moneda;
            }

            set
            {
                _moneda = value;
            }
        }
        [DataMember]
        public decimal PesoEnKilos
        {
            get
            {
                return _pesoEnKilos;
            }

            set
            {
                _pesoEnKilos = value;
            }
        }


        /// <summary>
        /// From here on the properties carry no DataMember attribute, unlike the report properties
        /// above.
        /// </summary>
        public int CategoriaClave
        {
            get
            {
                return _categoriaClave;
            }

            set
            {
                _categoriaClave = value;
            }
        }
        public string CategoriaNombre
        {
            get
            {
                return _categoriaNombre;
            }

            set
            {
                _categoriaNombre = value;
            }
        }
        /// <summary>
        /// The lowercase idLinea differs in case from the other members, so anything binding or
        /// mapping by name must use it as written.
        /// </summary>
        public int idLinea
        {
            get
            {
                return _idLinea;
            }

            set
            {
                _idLinea = value;
            }
        }
        public int LineaClave
        {
            get
            {
                return _lineaClave;
            }

            set
            {
                _lineaClave = value;
            }
        }
        public string LineaNombre
        {
            get
            {
                return _lineaNombre;
            }

            set
            {
                _lineaNombre = value;
            }
        }
        public string LineaImpresion
        {
            get
            {
                return _lineaImpresion;
            }

            set
            {
                _lineaImpresion = value;
            }
        }
        public string LineaImpresionNombre
        {
            get
            {
                return _lineaImpresionNombre;
            }

            set
            {
                _lineaImpresionNombre = value;
            }
        }
        #endregion Propiedades
    }
}
