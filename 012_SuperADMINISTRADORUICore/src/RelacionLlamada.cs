/*
 * Plain record of an Id, a Clave and a Nombre with no change notification. ListaRelacionLlamada
 * groups them in an ObservableCollection, which reports adds and removals but not edits to an
 * item.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RelacionLlamada
    {
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;


        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }


        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    public class ListaRelacionLlamada : ObservableCollection<RelacionLlamada>
    {
    }
}
