/*
 * Holds one expense line of a project as bindable state, each setter storing the value and calling
 * RaisePropertyChange with the property's name. Its Render and Nombre properties compute display
 * text on each read and hide empty values. A missing budget line, an unset date or a non-positive
 * cost all show as an empty string. Their setters are empty, so anything written to them is
 * discarded.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProyectoGastoDetalle : PropertyChange
    {
        private long _id;

        public long Id
        {
            get { return _id; }
            set 
            { 
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        private AsignacionPresupuestoProyectoDetalle _presupuestoDetalle;

        public AsignacionPresupuestoProyectoDetalle PresupuestoDetalle
        {
            get { return _presupuestoDetalle; }
            set 
            { 
                _presupuestoDetalle = value;
                RaisePropertyChange("PresupuestoDetalle");
            }
        }

        public string PresupuestoDetalleNombre
        {
            get
            {
                string detalle = "";
                // Falls back to "" both when no budget line is attached and when its
                // PresupuestoDetalleNombreGrid is null or empty, so the getter never returns null.
                if (PresupuestoDetalle != null && !string.IsNullOrEmpty(PresupuestoDetalle.PresupuestoDetalleNombreGrid))
                    detalle = PresupuestoDetalle.PresupuestoDetalleNombreGrid;
                return detalle;
            }
            set { }
        }
        private DateTime _fecha;

        public DateTime Fecha
        {
            get { return _fecha; }
            set 
            { 
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public string FechaRender
        {
            get
            {
                string fecha = "";
                // DateTime.MinValue is the default of an unassigned DateTime, so this test blanks
                // dates that were never set. The "0#" format zero-pads day and month (day 5 gives
                // "05"), and the separator is a literal "/" that culture does not change. The year
                // is written as its plain number.
                if (Fecha != DateTime.MinValue)
                    fecha = string.Format("{0}/{1}/{2}", Fecha.Day.ToString("0#"), Fecha.Month.ToString("0#"), Fecha.Year);
                return fecha;
            }
            set { }
        }
        private string _concepto;

        public string Concepto
        {
            get { return _concepto; }
            set 
            { 
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }
        private decimal _costo;

        public decimal Costo
        {
            get { return _costo; }
            set 
            { 
                _costo = value;
                RaisePropertyChange("Costo");
            }
        }

        public string CostoRender
        {
            get 
            { 
                string costo ="";
                // Only positive costs are shown: 1500 gives "1,500.00", while 0 and negative
                // values give "".
                if (Costo > 0)
                costo = Costo.ToString("#,##0.00");
                return costo;
            }
            set { }
        }

        private ProyectoGasto _proyectoGasto;

        public ProyectoGasto ProyectoGasto
        {
            get { return _proyectoGasto; }
            set 
            { 
                _proyectoGasto = value;
                RaisePropertyChange("ProyectoGasto");
            }
        }


    }

    public class ListaProyectoGastoDetalle : ObservableCollection<ProyectoGastoDetalle>
    {
    }
}
