/*
 * Binds an Estructura entry per company to a grid, keeping the company key and name apart and
 * joining them for display, plus a constant label for the edit column.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class EstructuraActivoFijo: PropertyChange
    {
        public EstructuraActivoFijo() { }

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _empresaId;
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; RaisePropertyChange("EmpresaId"); }
        }


        private int _empresaClave;
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; RaisePropertyChange("EmpresaClave"); }
        }

        private string _empresaNombre;
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; RaisePropertyChange("EmpresaNombre"); }
        }

        /// <summary>
        /// Joins key and name with a space, so key 3 and name Norte give 3 Norte, and a null name
        /// gives 3 followed by a space. The empty setter drops any assigned value, and changes to
        /// EmpresaClave or EmpresaNombre raise no notice under this name.
        /// </summary>
        public string Empresa
        {
            get { return string.Format("{0} {1}", EmpresaClave, EmpresaNombre); }
            set { }
        }


        private string _estructura;
        public string Estructura
        {
            get { return _estructura; }
            set { _estructura = value; RaisePropertyChange("Estructura"); }
        }

        /// <summary>
        /// Always returns the text Modificar; assignments are ignored.
        /// </summary>
        public string ModificarRender
        {
            get { return "Modificar"; }
            set { }
        }

    }

    public class ListaEstructuraActivoFijo : ObservableCollection<EstructuraActivoFijo>
    {

    }
}
