namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    #region Namespaces


    using System.Collections.Generic;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// clase que representa la Lista de Documentos Fuente
    /// </summary>
    [System.Serializable]
    public class DocumentosFuente : List<DocumentoFuente>
    {
    }
}
