/*
 * Holds one time entry of a project as bindable state: date, activity, quantity, cost, amount and
 * the linked budget line. Each setter stores the value and calls RaisePropertyChange with the
 * property's name. The Render properties and PresupuestoDetalleNombre derive display text on every
 * read, and their empty setters discard writes. Importe is stored as set and nothing here derives
 * it from Cantidad and Costo, so any relation between the three is up to the code that assigns
 * them. ListaProyectoTiempoDetalle groups entries in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProyectoTiempoDetalle : PropertyChange
    {
        #region Variables Privadas
        private long _id;
        private DateTime _fecha;
        private string _actividad;
        private decimal _cantidad;
        private decimal _costo;
        private decimal _importe;
        private ProyectoTiempo _proyectoTiempo;
        private AsignacionPresupuestoProyectoDetalle _presupuestoDetalle;
        #endregion

        public long Id
        {
            get { return _id; }
            set 
            { 
                _id = value;
                RaisePropertyChange("Id");
            }
        }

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
                // An unset Fecha (DateTime.MinValue) renders as "". Otherwise day and month are
                // padded to two digits and joined with literal slashes, so day 7 of month 11 gives
                // "07/11/" followed by the year.
                if (Fecha != DateTime.MinValue)
                    fecha = string.Format("{0}/{1}/{2}", Fecha.Day.ToString("0#"), Fecha.Month.ToString("0#"), Fecha.Year);
                return fecha; 
            }
            set { }
        }

        public string Actividad
        {
            get { return _actividad; }
            set 
            { 
                _actividad = value;
                RaisePropertyChange("Actividad");
            }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set 
            { 
                _cantidad = value;
                RaisePropertyChange("Cantidad");
            }
        }

        public string CantidadRender
        {
            get
            {
                string cantidad = "";
                // Zero and negative quantities render as "", so Cantidad 0 shows blank text rather
                // than "0.00". A Cantidad of 2.5 gives "2.50".
                if (Cantidad > 0)
                    cantidad = Cantidad.ToString("#,##0.00");
                return cantidad;
            }
            set { }
        }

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
                string costo = "";
                // Same positive-only rule as CantidadRender: 350 gives "350.00", and 1234.567
                // rounds to "1,234.57".
                if (Costo > 0)
                    costo = Costo.ToString("#,##0.00");
                return costo;
            }
            set { }
        }

        public decimal Importe
        {
            get { return _importe; }
            set 
            { 
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        public string ImporteRender
        {
            get
            {
                string importe = "";
                // Also positive-only, so a negative Importe is hidden just like zero.
                if (Importe > 0)
                    importe = Importe.ToString("#,##0.00");
                return importe;
            }
            set { }
        }

        public ProyectoTiempo ProyectoTiempo
        {
            get { return _proyectoTiempo; }
            set 
            { 
                _proyectoTiempo = value;
                RaisePropertyChange("ProyectoTiempo");
            }
        }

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
                string prepuestoDetalle = "";
                // A null budget line or a null or empty name both give "", so the getter never
                // returns null.
                if(PresupuestoDetalle != null && !string.IsNullOrEmpty(PresupuestoDetalle.PresupuestoDetalleNombreGrid))
                    prepuestoDetalle = PresupuestoDetalle.PresupuestoDetalleNombreGrid;
                return prepuestoDetalle;
            }
            set { }
        }



    }

    public class ListaProyectoTiempoDetalle : ObservableCollection<ProyectoTiempoDetalle>
    {
    }
}
