namespace SuperADMINISTRADOR.Core
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// la clase <c>ListaTipodeIndicador</c> guarda
    /// una colección de objetos <c>TipodeIndicador</c>,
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
    ///     ListaTipodeIndicador list = new ListaTipodeIndicador();
    ///     
    ///     list.Add(new TipodeIndicador(1));
    ///     list.Add(new TipodeIndicador(2));
    /// </example-code>
    /// </example>
    public class ListaTipodeIndicador : ObservableCollection<TipodeIndicador>
    {
        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public ListaTipodeIndicador()
        {
        }
    }
}
