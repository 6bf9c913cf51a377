namespace SuperADMINISTRADOR.Core
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// la clase <c>ListaTarea</c> guarda
    /// una colección de objetos <c>Tarea</c>,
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
    ///     ListaTarea list = new ListaTarea();
    ///     
    ///     list.Add(new Tarea());
    /// </example-code>
    /// </example>
    public class ListaTarea : ObservableCollection<Tarea>
    {
        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public ListaTarea()
        {
        }
    }

    /// <summary>
    /// Bindable list of task priorities, for combos.
    /// </summary>
    public class ListaPrioridadTarea : ObservableCollection<PrioridadTarea>
    {
        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public ListaPrioridadTarea()
        {
        }
    }

    /// <summary>
    /// Bindable list of task states, for combos.
    /// </summary>
    public class ListaEstadoTarea : ObservableCollection<EstadoTarea>
    {
        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public ListaEstadoTarea()
        {
        }
    }
}
