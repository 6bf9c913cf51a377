/*
 * Holds one yearly bonus-percentage record tied to a company and branch, with its monthly detail
 * list in Detalle. Every setter passes its own property name to RaisePropertyChange.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core 
{
    public class BonoAnualPorcentaje : PropertyChange
    {
        public BonoAnualPorcentaje()
        { }

        int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        int _clave;
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Not created by the constructor, so Detalle is null until assigned. Replacing the list
        /// raises "Detalle", but adding to or removing from it is reported only by the collection
        /// itself.
        /// </summary>
        ListaBonoMensualPorcentaje _detalle;
        public ListaBonoMensualPorcentaje Detalle
        {
            get { return _detalle; }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }
    }

    public class ListaBonoAnualPorcentaje : ObservableCollection<BonoAnualPorcentaje>
    { }
}
