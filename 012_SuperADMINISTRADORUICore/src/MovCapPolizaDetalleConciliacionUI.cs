/*
 * A bindable set of criteria: three int ids and a start and end DateTime. Each setter stores the
 * value and raises a change notification with the property's name.
 * ListaMovCapPolizaDetalleConciliacion holds these sets in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovCapPolizaDetalleConciliacion : PropertyChange
    {
        #region Variables

        private int _idCuenta;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Both dates are non-nullable and hold default(DateTime) until they are set. Nothing here
        /// checks that FechaInicio comes before FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;

        #endregion

        #region Propiedades
        public int IdCuenta
        {
            get
            {
                return _idCuenta;
            }

            set
            {
                _idCuenta = value;
                RaisePropertyChange("IdCuenta");
            }
        }

        public int IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }

            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }

        public int IdSucursal
        {
            get
            {
                return _idSucursal;
            }

            set
            {
                _idSucursal = value;
                RaisePropertyChange("IdSucursal");
            }
        }
        public DateTime FechaInicio
        {
            get
            {
                return _fechaInicio;
            }

            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        public DateTime FechaFin
        {
            get
            {
                return _fechaFin;
            }

            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }
        #endregion


        #region Constructores
        /// <summary>
        /// The parameterless constructor leaves every id at 0 and both dates at default(DateTime).
        /// </summary>
        public MovCapPolizaDetalleConciliacion() { }
        #endregion
    }

    /// <summary>
    /// An empty ObservableCollection subclass used as a named list type.
    /// </summary>
    public class ListaMovCapPolizaDetalleConciliacion : ObservableCollection<MovCapPolizaDetalleConciliacion>
    { }
}
