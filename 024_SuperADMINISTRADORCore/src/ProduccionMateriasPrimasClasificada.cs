/*
 * Holds one classified raw-material entry for production: an id, an article key, an alternate key,
 * a numeric key, a name and notes. ListaProduccionMateriasPrimasClasificadas is an observable
 * collection of these entries. The properties only store their fields and carry no serialization
 * attributes.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.Core
{
    public class ProduccionMateriasPrimasClasificadas
    {
                #region "Atributos"

        private int _id;
        private string _claveArticulo;
        /// <summary>
        /// ClaveArticulo and ClaveAlterna are strings while Clave is an int. They are separate
        /// keys, and no link between them is kept here.
        /// </summary>
        private string _claveAlterna;
        private int _clave;
        private string _nombre;
        private string _observaciones;

        #endregion
            #region "Propiedades"
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }

        public string ClaveAlterna
        {
            get { return _claveAlterna; }
            set { _claveAlterna = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        #endregion
    
    }
    /// <summary>
    /// CollectionChanged fires on add, remove or replace. It does not fire on edits to an entry's
    /// properties.
    /// </summary>
    public class ListaProduccionMateriasPrimasClasificadas : ObservableCollection<ProduccionMateriasPrimasClasificadas>
    {

    }
}
