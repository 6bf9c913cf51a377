/*
 * Represents one phase of a Proyecto with its Orden, Nombre and start and end dates, and
 * ListaFaseProyecto keeps phases in an ObservableCollection. Each stored property assigns its
 * field and then passes its own name to RaisePropertyChange from the PropertyChange base. The two
 * date texts are built from the dates on every read and are never named in those calls.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class FaseProyecto : PropertyChange
    {
        #region Atributos
        int _id;
        Proyecto _proyecto;
        int _orden;
        string _nombre;
        /// <summary>
        /// DateTime.MinValue, the default on a new instance, marks a date that has not been set,
        /// and both render properties test for it.
        /// </summary>
        DateTime _fechaInicio;
        DateTime _fechaFin;
        #endregion

        #region Constructores
        public FaseProyecto()
        {}
        #endregion

        #region Propiedades
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                // The field is assigned before RaisePropertyChange is called, and there is no
                // check for an unchanged value, so setting the same Id again still makes the call.
                this._id = value;
                this.RaisePropertyChange("Id");
            }
        }

        public Proyecto Proyecto
        {
            get
            {
                return this._proyecto;
            }
            set
            {
                this._proyecto = value;
                this.RaisePropertyChange("Proyecto");
            }
        }

        public int Orden
        {
            get
            {
                return this._orden;
            }
            set
            {
                this._orden = value;
                this.RaisePropertyChange("Orden");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }

        public DateTime FechaInicio
        {
            get
            {
                return this._fechaInicio;
            }
            set
            {
                this._fechaInicio = value;
                this.RaisePropertyChange("FechaInicio");
            }
        }

        public string FechaInicioRender
        {
            get
            {
                string render = "";

                // An unset date yields an empty string instead of the text of the minimum date.
                if (FechaInicio != DateTime.MinValue)
                {
                    // Day and month are zero-padded to two digits and joined with slashes in
                    // day/month/year order, regardless of the current culture, so day 5 of month 3
                    // begins with 05/03.
                    render = string.Format("{0}/{1}/{2}",
                                            _fechaInicio.Day.ToString("0#"),
                                            _fechaInicio.Month.ToString("0#"),
                                            _fechaInicio.Year);
                }

                return render;
            }
            set
            {
                 
            }
        }

        public DateTime FechaFin
        {
            get
            {
                return this._fechaFin;
            }
            set
            {
                this._fechaFin = value;
                this.RaisePropertyChange("FechaFin");
            }
        }

        public string FechaFinRender
        {
            get
            {
                string render = "";

                // Uses the same rule as FechaInicioRender: the minimum value renders as an empty
                // string.
                if (FechaFin != DateTime.MinValue)
                {
                    render = string.Format("{0}/{1}/{2}",
                                            _fechaFin.Day.ToString("0#"),
                                            _fechaFin.Month.ToString("0#"),
                                            _fechaFin.Year);
                }

                return render;
            }
            set
            {
               
            }
        }
        #endregion
    }

    #region Lista
    public class ListaFaseProyecto : ObservableCollection<FaseProyecto>
    { }
    #endregion
}
