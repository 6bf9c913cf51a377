namespace SuperADMINISTRADOR.Core
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// la clase <c>ListarptHistoricoPreciosEnt</c> guarda
    /// una colección de objetos <c>rptHistoricoPreciosEnt</c>,
    /// este objeto es requerido para usar las clases 
    /// del proveedor, por ejemplo ListView o ComboBox.
    /// El objerto es heredado de la clase genérica ObservableCollection.
    /// </summary>
    /// <remarks>
    /// Cuando se agregue se debe de utilizar el metodo Add.
    /// </remarks>
    /// <example>
    /// Está clase se debe de utilizar de la siguiente manera.
    /// <example-code>
    ///     ListarptHistoricoPreciosEnt list = new ListarptHistoricoPreciosEnt();
    ///     
    ///     list.Add(new rptHistoricoPreciosEnt(1));
    ///     list.Add(new rptHistoricoPreciosEnt(2));
    /// </example-code>
    /// </example>
    public class ListarptHistoricoPreciosEnt : ObservableCollection<rptHistoricoPreciosEnt>
    {
        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public ListarptHistoricoPreciosEnt()
        {
        }
    }
}
