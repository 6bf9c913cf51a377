/*
 * Describes the Addenda_Pemex element: nine string fields, each written as an upper-case child
 * element in the order the properties are declared. It derives from BaseEntity, so SerializeObject
 * gives it the pm prefix table and then strips a pago10 declaration from the result.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Pemex
{
    [Serializable]
    [XmlRoot(ElementName = "Addenda_Pemex")]
    public class AddendaPemex : BaseEntity
    {
        /// <summary>
        /// No setter validates or trims its value. A null field is left out of the output, and an
        /// empty string gives an empty element.
        /// </summary>
        private string _nAcreedor;
        private string _ejercicio;
        private string _claveTransp;
        private string _aRelacion;
        private string _idAnalitico;
        private string _tipoProducto;
        private string _cedula;
        private string _contratoSiic;
        private string _analitico;
        
        /// <summary>
        /// Element names differ from property names; NAcreedor, for example, is written as
        /// N_ACREEDOR. Renaming a property leaves the XML unchanged, but moving one changes the
        /// element order.
        /// </summary>
        [XmlElement("N_ACREEDOR")]
        public string NAcreedor
        {
            get { return this._nAcreedor; }
            set { this._nAcreedor = value; }
        }

        [XmlElement("EJERCICIO")]
        public string Ejercicio
        {
            get { return this._ejercicio; }
            set { this._ejercicio = value; }
        }

        [XmlElement("CLAVE_TRANSP")]
        public string ClaveTransp
        {
            get { return this._claveTransp; }
            set { this._claveTransp = value; }
        }

        [XmlElement("A_RELACION")]
        public string ARelacion
        {
            get { return this._aRelacion; }
            set { this._aRelacion = value; }
        }

        [XmlElement("ID_ANALITICO")]
        public string IdAnalitico
        {
            get { return this._idAnalitico; }
            set { this._idAnalitico = value; }
        }

        [XmlElement("TIPO_PRODUCTO")]
        public string TipoProducto
        {
            get { return this._tipoProducto; }
            set { this._tipoProducto = value; }
        }

        [XmlElement("CEDULA")]
        public string Cedula
        {
            get { return this._cedula; }
            set { this._cedula = value; }
        }

        [XmlElement("CONTRATO_SIIC")]
        public string ContratoSiic
        {
            get { return this._contratoSiic; }
            set { this._contratoSiic = value; }
        }

        [XmlElement("ANALITICO")]
        public string Analitico
        {
            get { return this._analitico; }
            set { this._analitico = value; }
        }
    }
}
