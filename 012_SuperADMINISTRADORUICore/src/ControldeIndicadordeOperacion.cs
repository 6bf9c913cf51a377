/*
 * Records, for one IndicadordeOperacion, a year and month with annual and monthly accumulated
 * decimals and a last-modified time, plus an ObservableCollection-based list of such records.
 * Every setter stores its value and then calls RaisePropertyChange with the property's name.
 * AcumuladoAnual and AcumuladoMes are independent fields: setting one does not update the other,
 * so the code that fills them keeps them consistent.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ControldeIndicadordeOperacion : PropertyChange
    {
        #region Declaraciones

        private int _id;
        /// <summary>
        /// Stays null until assigned; neither constructor creates an IndicadordeOperacion.
        /// </summary>
        private IndicadordeOperacion _indicadordeOperacion;
        /// <summary>
        /// Anio and Mes accept any int; nothing here limits Mes to 1 through 12 or Anio to a range.
        /// </summary>
        private int _anio;
        private int _mes;
        /// <summary>
        /// Defaults to DateTime.MinValue, since neither constructor sets it.
        /// </summary>
        private DateTime _modificado;
        private decimal _acumuladoAnual;
        private decimal _acumuladoMes;
        #endregion

        #region Propiedades


        /// <summary>
        /// Propiedad Id
        /// </summary>
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Propiedad IndicadordeOperacion
        /// </summary>
        public IndicadordeOperacion IndicadordeOperacion
        {
            get
            {
                return this._indicadordeOperacion;
            }
            set
            {
                this._indicadordeOperacion = value;
                RaisePropertyChange("IndicadordeOperacion");
            }
        }

        /// <summary>
        /// Propiedad Anio
        /// </summary>
        public int Anio
        {
            get
            {
                return this._anio;
            }
            set
            {
                this._anio = value;
                RaisePropertyChange("Anio");
            }
        }

        /// <summary>
        /// Propiedad Mes
        /// </summary>
        public int Mes
        {
            get
            {
                return this._mes;
            }
            set
            {
                this._mes = value;
                RaisePropertyChange("Mes");
            }
        }

        /// <summary>
        /// Propiedad Modificado
        /// </summary>
        public DateTime Modificado
        {
            get
            {
                return this._modificado;
            }
            set
            {
                this._modificado = value;
                RaisePropertyChange("Modificado");
            }
        }

        /// <summary>
        /// Propiedad AcumuladoAnual
        /// </summary>
        public decimal AcumuladoAnual
        {
            get
            {
                return this._acumuladoAnual;
            }
            set
            {
                this._acumuladoAnual = value;
                RaisePropertyChange("AcumuladoAnual");
            }
        }

        /// <summary>
        /// Propiedad AcumuladoMes
        /// </summary>
        public decimal AcumuladoMes
        {
            get
            {
                return this._acumuladoMes;
            }
            set
            {
                this._acumuladoMes = value;
                RaisePropertyChange("AcumuladoMes");
            }
        }


        #endregion

        #region Constructores

        public ControldeIndicadordeOperacion()
        { }

        /// <summary>
        /// Goes through the Id setter rather than the field, so RaisePropertyChange is called with
        /// "Id" during construction. Every other member keeps its default: 0, null or
        /// DateTime.MinValue.
        /// </summary>
        public ControldeIndicadordeOperacion(int id)
        {
            Id = id;
        }

        #endregion
    }

    /// <summary>
    /// The ObservableCollection base raises CollectionChanged when records are added or removed,
    /// but not when a property of a record already in the list changes.
    /// </summary>
    public class ListaControldeIndicadordeOperacion : ObservableCollection<ControldeIndicadordeOperacion>
    {

        public ListaControldeIndicadordeOperacion()
            : base()
        { }

    }

   
}
