/*
 * Holds one policy-assignment detail row for data binding: each settable property stores its value
 * and then raises a change notification under its own name through PropertyChange, while the two
 * Render properties turn the dates into short date text on every read. AsignacionPoliza points
 * back to the owning assignment, and ListaAsignacionPolizaDetalle gives an observable list of
 * these rows.
 */
using System.Collections.ObjectModel;
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AsignacionPolizaDetalle : PropertyChange
    {
        private long _id;
        private int _numeroPoliza;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private AsignacionPoliza _asignacionPoliza;

        public long Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get
            {

                return _id;
            }
        }

        public int NumeroPoliza
        {
            set
            {
                _numeroPoliza = value;
                RaisePropertyChange("NumeroPoliza");
            }
            get
            {

                return _numeroPoliza;
            }
        }

        public DateTime FechaInicio
        {
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
            get
            {
                return _fechaInicio;
            }
        }

        public String FechaInicioRender
        {
            get
            {
                // Uses the current culture's short date pattern, so a never-set date
                // (DateTime.MinValue) renders as 1/1/0001 under en-US; setting FechaInicio raises
                // only "FechaInicio", not this name, so the text is rebuilt only when it is read
                // again.
                return FechaInicio.ToShortDateString();
            }
        }

        public DateTime FechaFin
        {
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
            get
            {
                return _fechaFin;
            }
        }

        public String FechaFinRender
        {
            get
            {
                return FechaFin.ToShortDateString();
            }
        }

        public AsignacionPoliza AsignacionPoliza
        {
            set
            {
                _asignacionPoliza = value;
                RaisePropertyChange("AsignacionPoliza");
            }
            get
            {

                return _asignacionPoliza;
            }
        }

    }

    public class ListaAsignacionPolizaDetalle : ObservableCollection<AsignacionPolizaDetalle> { }


}
