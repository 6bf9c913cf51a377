/*
 * Holds one catalog line as a serializable data object, with plain fields behind data-contract
 * properties and no logic of its own. A line can point to a parent line of the same type, and it
 * also stores nine level numbers plus LineaNivelId1 directly. The hierarchy is therefore carried
 * both as a parent chain and as flat values. Nothing here keeps those values, NumeroHijos or the
 * commission amounts consistent with each other, so whatever fills the object sets each one on its
 * own.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    
    using System.Runtime.Serialization;
    /// <summary>
    /// Under the data contract, only members marked with DataMemberAttribute are serialized. The
    /// private fields are never serialized directly and reach the output only through the
    /// properties below.
    /// </summary>
    [DataContractAttribute()]
    public class Linea : Nivel
    {
        /// <summary>
        /// Null until a parent is assigned, which is its value after either constructor.
        /// </summary>
        Linea _padre;
        ClaseLinea _claseLinea;
        String _codigoContable;
        String _abreviacion;
        bool _noGeneraCosto;
        decimal _comisionPorTonelada;
        decimal _comisionPorcentajeTonelada;
        String _etiquetaUnidadMedida;
        bool _calculaKilos;
        bool _acumulaTotales;
        c_ClaveProdServ _claveProductoServicioSAT;
        /// <summary>
        /// Stored as given rather than counted, since this class holds no collection of children.
        /// </summary>
        int _numeroHijos;
        decimal _comisionPorcentaje;
        /// <summary>
        /// Flat level values that stay zero until set. They are independent of Padre, so assigning
        /// a parent does not change them and changing them does not change Padre.
        /// </summary>
        int _lineaNivel1;
        int _lineaNivel2;
        int _lineaNivel3;
        int _lineaNivel4;
        int _lineaNivel5;
        int _lineaNivel6;
        int _lineaNivel7;
        int _lineaNivel8;
        int _lineaNivel9;
        int _lineaNivelId1;
        /// <summary>
        /// Both discount flags default to false until set.
        /// </summary>
        bool _noAplicaDescuentoFinanciero;
        bool _noAplicaDescuentoComercial;
        /// <summary>
        /// Sets only the Id inherited from Nivel. Every other member keeps its default: null for
        /// references, zero for numbers and false for flags.
        /// </summary>
        public Linea(int id)
        {
            this.Id = id;
        }
        /// <summary>
        /// Leaves every member at its default, Id included, so the object is filled afterwards
        /// property by property.
        /// </summary>
        public Linea()
        { }
        [DataMemberAttribute()]
        public Linea Padre
        {
            get { return _padre; }
            set { _padre = value; }
        }
        [DataMemberAttribute()]
        public ClaseLinea Clase
        {
            get
            {
                return _claseLinea;
            }
            set
            {
                _claseLinea = value;
            }
        }
        [DataMemberAttribute()]
        public String CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }
        [DataMemberAttribute()]
        public String Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; }
        }
        [DataMemberAttribute()]
        public bool NoGeneraCosto
        {
            get { return _noGeneraCosto; }
            set { _noGeneraCosto = value; }
        }
        [DataMemberAttribute()]
        public decimal ComisionPorTonelada
        {
            get { return _comisionPorTonelada; }
            set { _comisionPorTonelada = value; }
        }
        [DataMemberAttribute()]
        public decimal ComisionPorcentajeTonelada
        {
            get { return _comisionPorcentajeTonelada; }
            set { _comisionPorcentajeTonelada = value; }
        }
        [DataMemberAttribute()]
        public String EtiquetaUnidadMedida
        {
            get { return _etiquetaUnidadMedida; }
            set { _etiquetaUnidadMedida = value; }
        }
        [DataMemberAttribute()]
        public bool CalculaKilos
        {
            get { return _calculaKilos; }
            set { _calculaKilos = value; }
        }
        [DataMemberAttribute()]
        public bool AcumulaTotales
        {
            get { return _acumulaTotales; }
            set { _acumulaTotales = value; }
        }
        [DataMemberAttribute()]
        public c_ClaveProdServ ClaveProductoServicioSAT
        {
            get { return _claveProductoServicioSAT; }
            set { _claveProductoServicioSAT = value; }
        }
        /// <summary>
        /// Setting this has no effect on Padre or on the level values of any other line.
        /// </summary>
        [DataMemberAttribute()]
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }
        [DataMemberAttribute()]
        public decimal ComisionPorcentaje
        {
            get { return _comisionPorcentaje; }
            set { _comisionPorcentaje = value; }
        }
        [DataMemberAttribute()]
        public int LineaNivel1
        {
            get { return _lineaNivel1; }
            set { _lineaNivel1 = value; }
        }
        [DataMemberAttribute()]
        public int LineaNivel2
        {
            get { return _lineaNivel2; }
            set { _lineaNivel2 = value; }
        }
        [DataMemberAttribute()]
        public int LineaNivel3
        {
            get { return _lineaNivel3; }
            set { _lineaNivel3 = value; }
        }
        [DataMemberAttribute()]
        public int LineaNivel4
        {
            get { return _lineaNivel4; }
            set { _lineaNivel4 = value; }
        }
        [DataMemberAttribute()]
        public int LineaNivel5
        {
            get { return _lineaNivel5; }
            set { _lineaNivel5 = value; }
        }
        [DataMemberAttribute()]
        public int LineaNivel6
        {
            get { return _lineaNivel6; }
            set { _lineaNivel6 = value; }
        }
        [DataMemberAttribute()]
        public int LineaNivel7
        {
            get { return _lineaNivel7; }
            set { _lineaNivel7 = value; }
        }
        [DataMemberAttribute()]
        public int LineaNivel8
        {
            get { return _lineaNivel8; }
            set { _lineaNivel8 = value; }
        }
        [DataMemberAttribute()]
        public int LineaNivel9
        {
            get { return _lineaNivel9; }
            set { _lineaNivel9 = value; }
        }
        /// <summary>
        /// Kept separate from LineaNivel1, so setting one leaves the other unchanged.
        /// </summary>
        [DataMemberAttribute()]
        public int LineaNivelId1
        {
            get { return _lineaNivelId1; }
            set { _lineaNivelId1 = value; }
        }
        [DataMemberAttribute()]
        public bool NoAplicaDescuentoFinanciero
        {
            get { return _noAplicaDescuentoFinanciero; }
            set { _noAplicaDescuentoFinanciero = value; }
        }
        [DataMemberAttribute()]
        public bool NoAplicaDescuentoComercial
        {
            get { return _noAplicaDescuentoComercial; }
            set { _noAplicaDescuentoComercial = value; }
        }
    }
}
