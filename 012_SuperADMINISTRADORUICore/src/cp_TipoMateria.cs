/*
 * Holds a catalog entry with an id, a string key, a description and a validity window, and defines
 * an observable list of them. Setters call RaisePropertyChange with the property name.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_TipoMateria : PropertyChange
    {

        #region Atributos
        private int _id;
        private string _clave;
        private string _descripcion;
        private DateTime _fechaInicioVigencia;
        private DateTime _fechaFinVigencia;
        #endregion

        #region Propiedades Adicionales
        #endregion
        public cp_TipoMateria() { }

        
        #region Propiedades 
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// Clave is a string, so keys with leading zeros keep them.
        /// </summary>
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; RaisePropertyChange("Descripcion"); }
        }

        /// <summary>
        /// Both validity dates are non-nullable and start at DateTime.MinValue. Nothing checks that
        /// the start is before the end or tests any date against the window.
        /// </summary>
        public DateTime FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; RaisePropertyChange("FechaInicioVigencia"); }
        }

        public DateTime FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; RaisePropertyChange("FechaFinVigencia"); }
        }

        #endregion

    }

    public class Listacp_TipoMateria : ObservableCollection<cp_TipoMateria>
    {
        public Listacp_TipoMateria()
        { }

    }

}
