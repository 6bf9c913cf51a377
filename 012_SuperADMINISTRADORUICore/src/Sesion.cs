/*
 * Groups a list of databases under a group name for choosing in a combo box. EtiquetaCombo is an
 * alias of grupo: reading returns it, and writing goes through grupo's setter, so both paths raise
 * the "grupo" notification.
 */
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class GrupoBaseDatos : PropertyChange
    {

        private string _grupo;
        public string grupo { get { return _grupo; } set { _grupo = value; RaisePropertyChange("grupo"); } }

        private ListaBaseDatos _basesdedatos;
        public ListaBaseDatos basesdedatos { get { return _basesdedatos; } set { _basesdedatos = value; RaisePropertyChange("BaseDatos"); } }

        public string EtiquetaCombo
        {
            get { return this.grupo; }
            set { this.grupo = value; }
        }

    }

    public class ListaGrupoBaseDatos : ObservableCollection<GrupoBaseDatos>
    {

    }
}
