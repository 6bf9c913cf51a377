using System;
using VelleLio.CFD.Core;
using System.Reflection;

namespace VelleLio.CFD.Documentos
{
    /// <summary>
    /// Implementación del contenedor de datos del documento fiscal.
    /// </summary>
    public class DatosDocumento : IDatosDocumento
    {
        /// <summary>
        /// Contador de los renglones, detalles o conceptos de la póliza.
        /// </summary>
        protected int _iContadorFilas;

        /// <summary>
        /// Identificador único del Documento Fiscal.
        /// </summary>
        protected long _iIdDoc;

        /// <summary>
        /// Identificador del tipo de Documento Fiscal que representa.
        /// </summary>
        protected int _iIdTipoDoc;

        /// <summary>
        /// Indica si el documento ha sido timbrado o no.
        /// </summary>
        protected bool _bTieneFirma;

        /// <summary>
        /// Objeto que contiene los datos del CFD(I).
        /// </summary>
        protected internal Comprobante _oComprobante;

        /// <summary>
        /// Objeto que contiene los datos del Emisor del CFD(I).
        /// </summary>
        protected internal Emisor _oEmisor;

        /// <summary>
        /// Constructor a partir del comprobante.
        /// </summary>
        public DatosDocumento(Comprobante oComprobante)
        {
            this._oComprobante = oComprobante;
            this._oEmisor = oComprobante.Emisor;
            this._iIdDoc = oComprobante.Id;

            // With no Conceptos list the row count stays at its default of 0.
            if (oComprobante.Conceptos != null)
            {
                this._iContadorFilas = oComprobante.Conceptos.Count;
            }

            this._iIdTipoDoc = oComprobante.IdTipoDocumento;

            // The signed flag is fixed here from Sello. Replacing the receipt through
            // ComprobanteFiscal later does not update it, nor the id, type or row count.
            if (string.IsNullOrEmpty(oComprobante.Sello))
            {
                this._bTieneFirma = false;
            }
            else
            {
                this._bTieneFirma = true;
            }
        }

        #region Atributos Públicos

        /// <summary>
        /// Regresa el número de renglones o detalles que tiene el documento.
        /// </summary>
        public int Renglones
        {
            get { return this._iContadorFilas; }
        }

        /// <summary>
        /// Regresa el id del documento.
        /// </summary>
        public long IdDocumento
        {
            get { return this._iIdDoc; }
        }

        /// <summary>
        /// Indica si el documento tiene la firma electrónica (Sello) o no.
        /// </summary>
        public bool TieneFirma
        {
            get { return this._bTieneFirma; }
        }

        /// <summary>
        /// Indica si el documento tiene una dirección para expedición o no.
        /// </summary>
        public bool TieneDireccionEmision
        {
            // This reads through the current receipt, so unlike the cached fields it follows a
            // receipt set via ComprobanteFiscal.
            get { return (this._oComprobante.Emisor.ExpedidoEn != null); }
        }

        /// <summary>
        /// Indica el Tipo de Documento al que pertenece el Comprobante que se desea procesar.
        /// </summary>
        public int IdTipoDocumento
        {
            get { return this._iIdTipoDoc; }
        }

        /// <summary>
        /// Indica la fecha en la que se emite el comprobante.
        /// </summary>
        public DateTime FechaDocumento
        {
            get
            {
                return _oComprobante.Fecha;
            }
        }

        /// <summary>
        /// Obtiene o especifica el Comprobante Fiscal que se usará para su impresión.
        /// </summary>
        public Comprobante ComprobanteFiscal
        {
            get { return _oComprobante; }
            set { _oComprobante = value; }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Devuelve el valor de la propiedad indicada.
        /// </summary>
        /// <param name="strName">Recibe la cadena de la propiedad que se desea.</param>
        /// <param name="oObj">Recibe el objeto del cual se toma la propiedad.</param>
        private object GetPropValue(string strName, object oObj)
        {
            // Walks a dotted path one property at a time, e.g. "Emisor.Rfc" reads Emisor, then its
            // Rfc. Only public instance properties are matched, by exact case.
            foreach (string subPath in strName.Split('.'))
            {
                // A null part of the path gives null for the whole path, while a misspelled
                // property name gives an empty string (next branch), so callers can tell the two
                // apart.
                if (oObj == null) { return null; }
                if (oObj.GetType().GetProperty(subPath) != null)
                {
                    oObj = oObj.GetType().GetProperty(subPath).GetValue(oObj, null);
                }
                else 
                {
                    return ""; 
                }
            }

            return oObj;
        }

       

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Obtiene el valor del campo que recibe en el renglón indicado.
        /// </summary>
        /// <param name="strCampo">Campo del cual se desea obtener el valor.</param>
        /// <param name="iRenglon">Número de concepto del que se desea obtener el valor.</param>
        public object ObtenerValorCampo(string strCampo, int iRenglon)
        {
            object oValor = null;

            // Renglon numbers are 1-based: 0 or any negative number reads from the receipt itself,
            // and 1 reads Conceptos[0]. A value above Renglones throws from the list indexer.
            if (iRenglon > 0)
            {
                oValor = GetPropValue(strCampo, this._oComprobante.Conceptos[iRenglon - 1]);
            }
            else
            {
                oValor = GetPropValue(strCampo, this._oComprobante);
            }

            return oValor;
        }

        #endregion
    }
}
