namespace SuperADMINISTRADOR.Core
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// la clase <c>ListaProduccionInsumos</c> guarda
    /// una colección de objetos <c>ProduccionInsumos</c>,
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
    ///     ListaProduccionInsumos list = new ListaProduccionInsumos();
    ///     
    ///     list.Add(new ProduccionInsumos());
    /// </example-code>
    /// </example>
    public class ListaProduccionInsumos : ObservableCollection<ProduccionInsumos>
    {
        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public ListaProduccionInsumos()
        {
        }
    }
}
