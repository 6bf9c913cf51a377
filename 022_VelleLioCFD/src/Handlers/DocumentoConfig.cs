/*
 * Describes one configured document type: name, short name, numeric id and CLR type. It also
 * exposes the static registry loaded from the "documentos" configuration section. Lookups go by
 * short name or by id against that shared collection, CrearInstancia creates a new document of the
 * configured type, and instances sort by Id.
 */
using System;
using System.Configuration;
using VelleLio.CFD;
using VelleLio.CFD.Documentos;

namespace VelleLio.CFD.Handlers
{
    /// <summary>
    /// Summary description for DocumentoConfig.
    /// </summary>
    public class DocumentoConfig : IComparable
    {
        private string _nombre;
        private string _nombreCorto;
        private Type _tipo;
        private int _id;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }
        public Type Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Loaded once when the class is first used; the section object must be a
        /// DocumentoConfigCollection, like the one SeccionDocumentosHandler.Create returns, or the
        /// cast throws.
        /// </summary>
        static DocumentoConfigCollection config = (DocumentoConfigCollection)ConfigurationManager.GetSection("documentos");
        #region ObtenerDocumento
        public static DocumentoConfig ObtenerDocumento(string strNombreCorto)
        {
            if (!config.ContainsKey(strNombreCorto))
            {
                // The short name is passed as the exception's parameter name.
                throw new ArgumentException("No se encontró el tipo de Documento solicitado", strNombreCorto);
            }
            return (DocumentoConfig)config[strNombreCorto];
        }
        public static DocumentoConfig ObtenerDocumento(int iId)
        {
            // Returns null when no entry has this id, unlike the short-name lookup, which throws.
            return (DocumentoConfig)config.ItemById(iId);
        }
        public static DocumentoConfigCollection ObtenerDocumentos()
        {
            return config;
        }
        #endregion
        public DocumentoBase CrearInstancia()
        {
            // The configured type needs a public parameterless constructor and must derive from
            // DocumentoBase, or creation or the cast throws.
            return (DocumentoBase)Activator.CreateInstance(this._tipo);
        }
        public DocumentoConfig(string strNombre, string strNombreCorto, int iId, Type tTipo)
        {
            if (tTipo == null)
            {
                throw new ArgumentException("No se pudo cargar el tipo de documento " + strNombre);
            }
            this._nombre = strNombre;
            this._nombreCorto = strNombreCorto;
            this._tipo = tTipo;
            this._id = iId;
        }
        #region IComparable Members

        public int CompareTo(object oObj)
        {
            // Expects another DocumentoConfig; any other type throws InvalidCastException.
            DocumentoConfig oD = (DocumentoConfig)oObj;
            return this.Id.CompareTo(oD.Id);
        }
        #endregion
    }
}
