/*
 * Stores documents and other values in a per-request store. Inside an ASP.NET request every call
 * goes to HttpContext.Current.Items. Outside a request it uses one static HybridDictionary shared
 * by the whole process. Each IDictionary and ICollection member forwards to whichever store
 * GetDictionary picks at that moment, so values written during a request do not outlive it.
 * AgregarDocumento and ObtenerDocumento build keys from the docData prefix plus IdDocumento, which
 * gives a get-or-add cache of IDatosDocumento objects.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Web;
using VelleLio.CFD.Documentos;
namespace VelleLio.CFD
{
	/// <summary>
	/// Summary description for Contexto.
	/// </summary>
	public class Contexto : IDictionary
    {
        /// <summary>
        /// Key prefix for document entries; a document with IdDocumento 42 is stored under
        /// "docData42".
        /// </summary>
        public const String strDocumentPrefix = "docData";
        /// <summary>
        /// Instance returned by Current; since the fallback store is static, any other instance
        /// reads and writes the same data.
        /// </summary>
        private static Contexto oCurrent = new Contexto();
        protected static HybridDictionary dic = new HybridDictionary();
        #region Current
        /// <summary>
        /// Returns the current context.
        /// </summary>
        public static Contexto Current
        {
            get { return oCurrent; }
        }
        #endregion
        #region AgregarDocumento
        /// <summary>
        /// Agrega un documento al contexto actual
        /// </summary>
        public void AgregarDocumento(IDatosDocumento oDocData)
        {
            // Uses the indexer, not Add, so a document whose key already exists replaces the
            // earlier entry instead of throwing.
            this[strDocumentPrefix + oDocData.IdDocumento] = oDocData;
        }
        #endregion
        #region Documento
        /// <summary>
        /// Devuelve un Documento del contexto
        /// </summary>
        public IDatosDocumento ObtenerDocumento(IDatosDocumento oDocData)
        {
            // The stored object comes back only when its key exists and the id is not 0; otherwise
            // the argument is stored and returned. So id 0 always overwrites "docData0", while for
            // a cached id the argument is ignored.
            if (!(Contains(strDocumentPrefix + oDocData.IdDocumento)) || oDocData.IdDocumento == 0)
            {
                AgregarDocumento(oDocData);
                return oDocData;
            }
            return ((IDatosDocumento)this[strDocumentPrefix + oDocData.IdDocumento]);
        }
        #endregion

        #region IDictionary Members

        public void Add(object key, object value)
        {
            GetDictionary().Add(key, value);
        }

        public void Clear()
        {
            GetDictionary().Clear();
        }

        public bool Contains(object key)
        {
            return GetDictionary().Contains(key);
        }

        public IDictionaryEnumerator GetEnumerator()
        {
            return GetDictionary().GetEnumerator();
        }

        public bool IsFixedSize
        {
            get { return GetDictionary().IsFixedSize; }
        }

        public bool IsReadOnly
        {
            get { return GetDictionary().IsReadOnly; }
        }

        public ICollection Keys
        {
            get { return GetDictionary().Keys; }
        }

        public void Remove(object key)
        {
            GetDictionary().Remove(key);
        }

        public ICollection Values
        {
            get { return GetDictionary().Values; }
        }

        public object this[object key]
        {
            get
            {
                return GetDictionary()[key];
            }
            set
            {
                GetDictionary()[key] = value;
            }
        }

        #endregion

        /// <summary>
        /// Picks the store on every call: the current request's Items when an HttpContext exists,
        /// otherwise the static dic, which outlives requests and is shared by every caller without
        /// a context.
        /// </summary>
        protected IDictionary GetDictionary()
        {
            if (HttpContext.Current == null)
            {
                return dic;
            }
            return HttpContext.Current.Items;
        }

        #region ICollection Members

        public void CopyTo(Array array, int iIndex)
        {
            GetDictionary().CopyTo(array, iIndex);
        }

        public int Count
        {
            get { return GetDictionary().Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return GetDictionary().SyncRoot; }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetDictionary().GetEnumerator();
        }

        #endregion
    }
}
