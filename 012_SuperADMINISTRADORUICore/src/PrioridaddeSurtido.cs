/*
 * Holds a priority number for a SucursalSesion together with an Id, Clave and Nombre, each setter
 * calling RaisePropertyChange. SucursalRender gives display text for the branch. The List class
 * collects these entries in an ObservableCollection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PrioridaddeSurtido : PropertyChange
    {
        public PrioridaddeSurtido()
        {
            
        }
        private int _id;
        private int _clave;
        private string _nombre;
        private SucursalSesion _sucursal;
        private int _prioridad;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public SucursalSesion Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Any int is accepted; nothing here checks range or duplicates across entries.
        /// </summary>
        public int Prioridad
        {
            get { return _prioridad; }
            set
            {
                _prioridad = value;
                RaisePropertyChange("Prioridad");
            }
        }

        /// <summary>
        /// Returns the branch's Nombre when the branch exists and its name is neither null nor
        /// empty, otherwise the fixed text "Sucursal", so the result is never empty. Replacing
        /// Sucursal raises a change only under "Sucursal", not for this property.
        /// </summary>
        public string SucursalRender
        {
            get
            {
                string retorno = "Sucursal"; ;
                if (this._sucursal != null)
                    if (!string.IsNullOrEmpty(this._sucursal.Nombre))
                    {
                        retorno = this._sucursal.Nombre;
                    }
                return retorno;
            }
        }
    }
    public class ListaPrioridaddeSurtido : ObservableCollection<PrioridaddeSurtido>
    {
    }

}
