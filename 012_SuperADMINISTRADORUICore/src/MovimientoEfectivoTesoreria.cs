/*
 * Holds one treasury cash movement as bindable state: each setter stores the value and then calls
 * RaisePropertyChange with the property's own name. The read-only Render properties have no
 * backing fields and no setters. On every read they turn the dates and total into display text and
 * pick icon paths from Clave. Changing Fecha, FechaInicio, FechaFin, Total or Clave raises a
 * notification only for that property, not for the text derived from it. Detalle carries the
 * movement's lines, and ListaMovimientoEfectivoTesoreria groups movements in an
 * ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoEfectivoTesoreria : PropertyChange
    {

        private Int64 _id;

        public Int64 Id
        {
            get { return _id; }
            set { 
                _id = value;
                // The literal passed is the property's own name, so renaming the property needs
                // the string changed too, or the notification goes out under the old name.
                RaisePropertyChange("Id");
            }
        }
        private EmpresaDTO _empresa;

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { 
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        private SucursalDTO _sucursal;

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { 
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        private CuentaTesoreriaNivel _ct; 

        public CuentaTesoreriaNivel CT  
        {
            get { return _ct; }
            set { 
                _ct = value;
                RaisePropertyChange("CT");
            }
        }
        private Int32 _clave;

        public Int32 Clave
        {
            get { return _clave; }
            set { 
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        private DateTime _fecha;

        public DateTime Fecha
        {
            get { return _fecha; }
            set { 
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public string FechaRender
        {
            // ToShortDateString follows the current culture's short date pattern, so the same
            // Fecha can render differently on machines with different regional settings.
            get { return this.Fecha.ToShortDateString(); }
        }

        private DateTime _fechaInicio;

        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { 
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        public string FechaInicioRender
        {
            get { return this.FechaInicio.ToShortDateString(); }
        }

        private DateTime _fechaFin;

        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { 
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        public string FechaFinRender
        {
            get { return this.FechaFin.ToShortDateString(); }
        }

        private decimal _total;

        public decimal Total
        {
            get { return _total; }
            set { 
                _total = value;
                RaisePropertyChange("Total");
            }
        }

        public string TotalRender
        {
            // Grouped two-decimal format: a Total of 1000 renders as "1,000.00" under a culture
            // with comma grouping.
            get { return this.Total.ToString("#,##0.00"); }
        }

        private string _idsMovCXP;

        public string IdsMovCXP
        {
            get { return _idsMovCXP; }
            set { 
                _idsMovCXP = value;
                RaisePropertyChange("IdsMovCXP");
            }
        }

        public string ImagenRender
        {
            get { 
                // Any nonzero Clave yields the icon path, including negative values. Clave 0, the
                // int default for a movement never given one, yields an empty string.
                if(this.Clave != 0)
                    return "Content/css/iconos/equis.png";
                return "";
            }
        }

        public string ImprimirRender
        {
            get
            {
                // Same test as ImagenRender, so both icon paths appear or disappear together for a
                // given Clave.
                if (this.Clave != 0)
                    return "Content/css/iconos/printer.png";
                return "";
            }
        }

        private ListaMovimientoEfectivoDetalleTesoreria _detalle;

        public ListaMovimientoEfectivoDetalleTesoreria Detalle
        {
            get { return _detalle; }
            set { 
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

    }

    public class ListaMovimientoEfectivoTesoreria : ObservableCollection<MovimientoEfectivoTesoreria>
    {
    }
}
