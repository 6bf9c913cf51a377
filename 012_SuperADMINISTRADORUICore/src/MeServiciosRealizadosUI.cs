/*
 * A bindable record of one service performed on a vehicle, holding a nullable date, references to
 * ServicioVehiculo and Vehiculo objects, int readings, a decimal cost and free text. Every stored
 * property raises a change notification on set. The Render properties turn those values into
 * display text on each read and do not notify on their own. ListaServicioVehiculoRealizado holds
 * these records in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ServicioVehiculoRealizado : PropertyChange
    {
        #region Variables
        private long _id;
        /// <summary>
        /// The date is nullable, so a record can exist without one. FechaRender then shows an empty
        /// string.
        /// </summary>
        private Nullable<DateTime> _fecha;
        private ServicioVehiculo _tipoServicioVehiculo;
        private int _odometro;
        private int _horometro;
        private decimal _costo;
        private string _observaciones;
        /// <summary>
        /// This is a reference to a Vehiculo object and is null until it is assigned.
        /// </summary>
        private Vehiculo _vehiculo;
        #endregion

        #region Propiedades
        public long Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public Nullable<DateTime> Fecha
        {
            get
            {
                return _fecha;
            }

            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public ServicioVehiculo TipoServicioVehiculo
        {
            get
            {
                return _tipoServicioVehiculo;
            }

            set
            {
                _tipoServicioVehiculo = value;
                RaisePropertyChange("TipoServicioVehiculo");
            }
        }

        public int Odometro
        {
            get
            {
                return _odometro;
            }

            set
            {
                _odometro = value;
                RaisePropertyChange("Odometro");
            }
        }

        public int Horometro
        {
            get
            {
                return _horometro;
            }

            set
            {
                _horometro = value;
                RaisePropertyChange("Horometro");
            }
        }

        public decimal Costo
        {
            get
            {
                return _costo;
            }

            set
            {
                _costo = value;
                RaisePropertyChange("Costo");
            }
        }

        public string Observaciones
        {
            get
            {
                return _observaciones;
            }

            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }

        public Vehiculo Vehiculo
        {
            get
            {
                return _vehiculo;
            }

            set
            {
                _vehiculo = value;
                RaisePropertyChange("Vehiculo");
            }
        }
            /// <summary>
            /// This returns "" when Fecha is null, otherwise the date as two-digit day, two-digit
            /// month and four-digit year. In the format, "/" is replaced by the current culture's
            /// date separator.
            /// </summary>
            public string FechaRender
            {
                get
                {
                    String regresa = "";
                    if (Fecha != null)
                        regresa = Fecha.Value.ToString("dd/MM/yyyy");
                    return regresa;
                }
                // This setter has an empty body, so any value assigned to it is ignored, and
                // reading the property always follows Fecha.
                set
                {
                }
            }
            public string TipoServicioRender
            {
                get
                {
                    String Regresa = "";
                    // If TipoServicioVehiculo is null, the result is an empty string. Otherwise it
                    // is that object's Nombre, which may itself be null.
                    if (this.TipoServicioVehiculo != null)
                        Regresa = this.TipoServicioVehiculo.Nombre;
                    return Regresa;
                }
                set
                {

                }
            }
            public string OdometroRender
            {
                get
                {
                    // Odometro is an int, but the format still adds two decimals, for example
                    // 12345 becomes "12,345.00".
                    return Odometro.ToString("#,##0.00");
                }
                set
                {
                }
            }
            /// <summary>
            /// This property has only a getter, so it cannot be assigned, unlike the other Render
            /// properties that have empty setters.
            /// </summary>
            public string HorometroRender
            {
                get
                {
                    return Horometro.ToString("#,##0.00");
                }
            }
            public string CostoRender
            {
                get
                {
                    // This formats with grouped thousands and two decimals, for example 1500.5
                    // becomes "1,500.50".
                    return Costo.ToString("#,##0.00");
                }
                set
                {

                }
            }
            #endregion
        #region Constructores
        public ServicioVehiculoRealizado() { }
        #endregion
    }

    public class ListaServicioVehiculoRealizado : ObservableCollection<ServicioVehiculoRealizado>
    { }
}
