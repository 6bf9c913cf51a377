/*
 * Represents a sector catalogue entry with an id, a string key, a description and a validity
 * period, and wraps such entries in an observable list; every setter stores the value and notifies
 * through RaisePropertyChange.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_SectorCOFEPRIS : PropertyChange
    {
        private Int32 _id;
        /// <summary>
        /// Clave is a String here, unlike the Int32 keys of other classes in this namespace.
        /// </summary>
        private String _clave;
        private String _descripcion;
        /// <summary>
        /// Both validity dates are non-nullable and default to DateTime.MinValue; nothing checks
        /// that the start comes before the end.
        /// </summary>
        private DateTime _fechaInicioVigencia;
        private DateTime _fechaFinVigencia;

        public cp_SectorCOFEPRIS() { }

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public String Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public String Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; RaisePropertyChange("Descripcion"); }
        }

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
    }

    public class Listacp_SectorCOFEPRIS : System.Collections.ObjectModel.ObservableCollection<cp_SectorCOFEPRIS> { }
}
