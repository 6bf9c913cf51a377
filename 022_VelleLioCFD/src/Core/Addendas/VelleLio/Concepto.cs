/*
 * Holds one concept line of an addenda as a flat set of XML attributes, each stored in a private
 * backing field with pass-through accessors and no checks. Most values are strings, so
 * XmlSerializer writes them exactly as set and skips any left null. The int, decimal and bool
 * properties are value types, so they are always written, even at their defaults. Reading an
 * element back sets each property from the attribute of the matching name, and a number or boolean
 * that cannot be parsed makes deserialization fail.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    [Serializable]
    [XmlRoot("The (DI)_CONCEPTO")]
    public class Concepto
    {
        /// <summary>
        /// This backing field alone has no leading underscore. It holds the row number that is
        /// written as the renglon attribute.
        /// </summary>
        private int renglonCfd;
        /// <summary>
        /// These value-typed fields start at false and 0, so an untouched Concepto still writes
        /// noImprimirEnFactura="false", subTotalQueGravaIva="0" and totalIeps="0".
        /// </summary>
        private bool _noImprimirEnFactura;
        private decimal _subTotalQueGravaIva;
        private decimal _totalIeps;
        private string _campoUno;
        private string _campoDos;
        private string _campoTres;
        private string _campoCuatro;
        /// <summary>
        /// The discount and price amounts below are kept as strings, so any rounding or number
        /// format must be applied by whoever sets them. The class never parses or checks them.
        /// </summary>
        private string _porcentajeDescuento;
        private string _precioAntesDescuento;
        private string _importeDescuento;
        private string _precioBaseConDescuentoIncluido;
        private string _subTotalConDescuentoIncluido;
        private string _pedimento;
        private string _nombreCorto;
        private string _totalCosto;
        private string _claveProdServ;
        private string _claveUnidad;
        private string _capacidad;
        private string _etiquetaEmbalaje;
        private string _costoConcepto;
        private string _subTotalAntesDescuento;
        private string _tipoIeps;
        private string _tipoIvaTrasladado;
        private string _campoCinco;
        private string _campoSeis;
        private string _campoSiete;
        private string _campoOcho;
        private string _campoNueve;
        private string _campoDiez;
        private string _campoOnce;
        private string _campoDoce;
        private string _campoTrece;
        private string _campoCatorce;
        private string _campoQuince;
        private string _linea;
        private string _lote;
        private string _claveArticulo;

        /// <summary>
        /// Property order differs from field order. Only the names in the XmlAttribute markings tie
        /// a property to its XML, so renaming a property leaves the output unchanged, while editing
        /// one of those names stops existing documents from being read into that property.
        /// </summary>
        [XmlAttribute("etiquetaEmbalaje")]
        public string EtiquetaEmbalaje
        {
            get { return _etiquetaEmbalaje; }
            set { _etiquetaEmbalaje = value; }
        }

        [XmlAttribute("capacidad")]
        public string Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; }
        }

        /// <summary>
        /// ClaveUnidad and ClaveProdServ are held as strings and passed through unvalidated, so any
        /// check against a code list belongs to the caller.
        /// </summary>
        [XmlAttribute("claveUnidad")]
        public string ClaveUnidad
        {
            get { return _claveUnidad; }
            set { _claveUnidad = value; }
        }

        [XmlAttribute("claveProdServ")]
        public string ClaveProdServ
        {
            get { return _claveProdServ; }
            set { _claveProdServ = value; }
        }

        [XmlAttribute("costoConcepto")]
        public string CostoConcepto
        {
            get { return _costoConcepto; }
            set { _costoConcepto = value; }
        }

        [XmlAttribute("totalCosto")]
        public string TotalCosto
        {
            get { return _totalCosto; }
            set { _totalCosto = value; }
        }

        [XmlAttribute("nombreCorto")]
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

        [XmlAttribute("pedimento")]
        public string Pedimento
        {
            get { return _pedimento; }
            set { _pedimento = value; }
        }

        /// <summary>
        /// This subtotal is a separately stored string, not derived from the price, discount and
        /// percentage properties, so keeping them consistent is up to whoever sets them.
        /// </summary>
        [XmlAttribute("subTotalConDescuentoIncluido")]
        public string SubTotalConDescuentoIncluido
        {
            get { return _subTotalConDescuentoIncluido; }
            set { _subTotalConDescuentoIncluido = value; }
        }

        [XmlAttribute("precioBaseConDescuentoIncluido")]
        public string PrecioBaseConDescuentoIncluido
        {
            get { return _precioBaseConDescuentoIncluido; }
            set { _precioBaseConDescuentoIncluido = value; }
        }

        [XmlAttribute("importeDescuento")]
        public string ImporteDescuento
        {
            get { return _importeDescuento; }
            set { _importeDescuento = value; }
        }

        [XmlAttribute("subTotalAntesDescuento")]
        public string SubTotalAntesDescuento
        {
            get { return _subTotalAntesDescuento; }
            set { _subTotalAntesDescuento = value; }
        }

        [XmlAttribute("precioAntesDescuento")]
        public string PrecioAntesDescuento
        {
            get { return _precioAntesDescuento; }
            set { _precioAntesDescuento = value; }
        }

        [XmlAttribute("porcentajeDescuento")]
        public string PorcentajeDescuento
        {
            get { return _porcentajeDescuento; }
            set { _porcentajeDescuento = value; }
        }

        /// <summary>
        /// The property name and attribute name differ: RenglonCfd = 3 is written as renglon="3",
        /// and reading renglon="3" sets RenglonCfd back to 3.
        /// </summary>
        [XmlAttribute("renglon")]
        public int RenglonCfd
        {
            get { return renglonCfd; }
            set { renglonCfd = value; }
        }

        [XmlAttribute("tipoIeps")]
        public string TipoIeps
        {
            get { return _tipoIeps; }
            set { _tipoIeps = value; }
        }

        /// <summary>
        /// Written with the invariant culture and the decimal's own scale, so 12.50m becomes
        /// totalIeps="12.50" whatever the machine's regional settings.
        /// </summary>
        [XmlAttribute("totalIeps")]
        public decimal TotalIeps
        {
            get { return _totalIeps; }
            set { _totalIeps = value; }
        }

        /// <summary>
        /// Unlike the discount amounts, this value is a decimal, so a non-numeric attribute value
        /// fails on read instead of being kept as text.
        /// </summary>
        [XmlAttribute("subTotalQueGravaIva")]
        public decimal SubTotalQueGravaIva
        {
            get { return _subTotalQueGravaIva; }
            set { _subTotalQueGravaIva = value; }
        }

        [XmlAttribute("tipoIvaTrasladado")]
        public string TipoIvaTrasladado
        {
            get { return _tipoIvaTrasladado; }
            set { _tipoIvaTrasladado = value; }
        }

        /// <summary>
        /// Always written, as "true" or "false". On read, the XML boolean forms "1" and "0" are
        /// accepted as well.
        /// </summary>
        [XmlAttribute("noImprimirEnFactura")]
        public bool NoImprimirEnFactura
        {
            get { return _noImprimirEnFactura; }
            set { _noImprimirEnFactura = value; }
        }

        /// <summary>
        /// CampoUno through CampoQuince are fifteen string slots with identical handling: each is
        /// written only when non-null, and nothing in this class reads or sets them.
        /// </summary>
        [XmlAttribute("campoUno")]
        public string CampoUno
        {
            get { return _campoUno; }
            set { _campoUno = value; }
        }

        [XmlAttribute("campoDos")]
        public string CampoDos
        {
            get { return _campoDos; }
            set { _campoDos = value; }
        }

        [XmlAttribute("campoTres")]
        public string CampoTres
        {
            get { return _campoTres; }
            set { _campoTres = value; }
        }

        [XmlAttribute("campoCuatro")]
        public string CampoCuatro
        {
            get { return _campoCuatro; }
            set { _campoCuatro = value; }
        }

        [XmlAttribute("campoCinco")]
        public string CampoCinco
        {
            get { return _campoCinco; }
            set { _campoCinco = value; }
        }

        [XmlAttribute("campoSeis")]
        public string CampoSeis
        {
            get { return _campoSeis; }
            set { _campoSeis = value; }
        }

        [XmlAttribute("campoSiete")]
        public string CampoSiete
        {
            get { return _campoSiete; }
            set { _campoSiete = value; }
        }

        [XmlAttribute("campoOcho")]
        public string CampoOcho
        {
            get { return _campoOcho; }
            set { _campoOcho = value; }
        }

        [XmlAttribute("campoNueve")]
        public string CampoNueve
        {
            get { return _campoNueve; }
            set { _campoNueve = value; }
        }

        [XmlAttribute("campoDiez")]
        public string CampoDiez
        {
            get { return _campoDiez; }
            set { _campoDiez = value; }
        }

        [XmlAttribute("campoOnce")]
        public string CampoOnce
        {
            get { return _campoOnce; }
            set { _campoOnce = value; }
        }

        [XmlAttribute("campoDoce")]
        public string CampoDoce
        {
            get { return _campoDoce; }
            set { _campoDoce = value; }
        }

        [XmlAttribute("campoTrece")]
        public string CampoTrece
        {
            get { return _campoTrece; }
            set { _campoTrece = value; }
        }

        [XmlAttribute("campoCatorce")]
        public string CampoCatorce
        {
            get { return _campoCatorce; }
            set { _campoCatorce = value; }
        }

        [XmlAttribute("campoQuince")]
        public string CampoQuince
        {
            get { return _campoQuince; }
            set { _campoQuince = value; }
        }

        /// <summary>
        /// Linea, Lote and ClaveArticulo follow the same pattern as the other strings, and each
        /// appears in the XML only when set to a non-null value.
        /// </summary>
        [XmlAttribute("linea")]
        public string Linea
        {
            get { return _linea; }
            set { _linea = value; }
        }

        [XmlAttribute("lote")]
        public string Lote
        {
            get { return _lote; }
            set { _lote = value; }
        }

        [XmlAttribute("claveArticulo")]
        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }
    }
}
