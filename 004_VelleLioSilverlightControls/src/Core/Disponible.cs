/*
 * Defines a bindable item with Id, Nombre, Tipo and Orden, plus a collection type for it. Each
 * setter stores the value first and then calls the inherited RaisePropertyChange with the
 * property's name, even when the value is unchanged.
 */
using System.Collections.ObjectModel;

namespace VelleLio.Silverlight.Controls.Core
{
    /// <summary>
    /// Clase para la opciones de prdenamiento Disponible
    /// </summary>
    public class Disponible : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        private int _tipo;
        public int Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }
        private int _orden;

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
    }

    /// <summary>
    /// Adds no members; it gives an ObservableCollection of Disponible its own type name.
    /// </summary>
    public class ListaDisponible: ObservableCollection<Disponible>
    {

    }
}
