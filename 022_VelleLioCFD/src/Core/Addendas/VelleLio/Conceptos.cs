namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    #region Namespaces


    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// clase que representa la Lista de Conceptos
    /// </summary>
    [System.Serializable]
    public class Conceptos : List<Concepto>
    {
    }
}
