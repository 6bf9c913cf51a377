/*
 * Holds the extra options of a quote: an id, a format string, a payment-forms string, a signature
 * string, one ArticuloDTO and a list of CotizadorOtrasOpcionesDetalle lines. Every property is
 * marked [DataMember], so DataContractSerializer writes each one under its property name.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;



namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public  class CotizadorOtrasOpciones
    {
        #region Declaration de variables
        int _id = 0;
        [DataMember]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        string _formatoCFD;
        [DataMember]
        public string FormatoCFD
        {
            get { return this._formatoCFD; }
            set { this._formatoCFD = value; }
        }
        ArticuloDTO _articulo;
        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return this._articulo; }
            set { this._articulo = value; }
        }
        /// <summary>
        /// The list is not created here, so Detalle stays null until a caller or the serializer
        /// assigns one. Check it for null before enumerating it.
        /// </summary>
        IList<CotizadorOtrasOpcionesDetalle> _detalle;
        [DataMember]
        public IList<CotizadorOtrasOpcionesDetalle> Detalle
        {
            get { return this._detalle; }
            set { this._detalle = value; }
        }
        string _formasPago;
        [DataMember]
        public string FormasPago
        {
            get { return this._formasPago; }
            set { this._formasPago = value; }
        }
        string _firma;
        [DataMember]
        public string Firma
        {
            get { return this._firma; }
            set { this._firma = value; }
        }
        #endregion
    }

}
