/*
 * Hashtable of DocumentoConfig entries keyed by short name, with a linear lookup by Id.
 */
using System;
using System.Collections;

using VelleLio.CFD.Documentos;
namespace VelleLio.CFD.Handlers
{
    /// <summary>
    /// Summary description for DocumentoConfigCollection.
    /// </summary>
    public class DocumentoConfigCollection : Hashtable
    {
        public DocumentoConfig ItemById(int iId)
        {
            // Scans every entry and returns the first with a matching id, or null; with duplicate
            // ids, which entry wins depends on Hashtable order.
            foreach (string strNombreCorto in this.Keys)
            {
                if (((DocumentoConfig)this[strNombreCorto]).Id.Equals(iId))
                {
                    return (DocumentoConfig)this[strNombreCorto];
                }
            }
            return null;
        }
    }
}
