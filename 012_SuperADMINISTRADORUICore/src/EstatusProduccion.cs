/*
 * Holds one production status as an id, a numeric key, a name and a description, with each setter
 * calling RaisePropertyChange with its property name. No member derives or checks anything.
 * ListaEstatusProduccion is an ObservableCollection of these statuses, so adding or removing
 * entries raises collection-change notifications.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class EstatusProduccion : PropertyChange
    {
        private int _id;
        private int _clave;
        private String _nombre;
        private String _descripcion;

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public String Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; RaisePropertyChange("Descripcion"); }
        }
        
    }

    public class ListaEstatusProduccion : ObservableCollection<EstatusProduccion>
    {
        public ListaEstatusProduccion() : base() { }
    }
}
