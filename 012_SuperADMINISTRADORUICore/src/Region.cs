/*
 * Holds a region's Id, integer Clave and Nombre, with each setter storing the value and then
 * raising a change notification named after the property. An observable list type for regions is
 * also declared.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Region : PropertyChange
    {

        int _id;
        int _clave;
        /// <summary>
        /// Stays null until assigned; the default constructor leaves it null.
        /// </summary>
        string _nombre;


        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public Region()
        {
        }

        public Region(int id)
        {
            // Goes through the setter, so an Id notification fires during construction.
            this.Id = id;
        }

    }

    public class ListaRegion : ObservableCollection<Region>
    {
    }
}
