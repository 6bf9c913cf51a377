/*
 * Yearly bonus definition for a company and branch. Its Detalle starts with twelve monthly
 * entries, which the constructor builds with keys 1 to 12, each holding an empty detail list.
 * Setters raise change notifications under their own names.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class BonoAnual : PropertyChange
    {
        private int _id;        private int _clave;         private string _nombre;        private EmpresaDTO _empresa;        private SucursalDTO _sucursal;
        private ListaBonoMensual _detalle;       

        public BonoAnual()
        {
            // Always true here, because the field is null when the constructor begins.
            if (Detalle == null)
            {
                Detalle = new ListaBonoMensual();
                // i runs from 1 through 12, so the entries get Clave 1 to 12 in order, and index 0
                // holds Clave 1.
                for(int i = 1; i < 13; i++)
                {
                    Detalle.Add(new BonoMensual { Clave = i, Detalle = new ListaBonoMensualDetalle() });
                }
            }
        }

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
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        /// <summary>
        /// Assigning replaces the whole monthly list, including the twelve built by the
        /// constructor, so a list set here need not have twelve entries.
        /// </summary>
        public ListaBonoMensual Detalle
        {
            get { return _detalle; }
            set { _detalle = value; RaisePropertyChange("Detalle"); }
        }
    }

    public class ListaBonoAnual : ObservableCollection<BonoAnual>
    {
        public ListaBonoAnual()
        {
        }
    }
}
