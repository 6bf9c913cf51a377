namespace VelleLio.CFD.Core.Addendas.Wellario
{
    #region Namespaces


    using System.Collections.ObjectModel;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Colección de taxes
    /// </summary>
    public partial class ListTaxes : ObservableCollection<tax>
    {
    }
}
