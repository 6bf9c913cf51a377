/*
 * Holds an Id, a Version string, a ContratoIntermediacion string and separate Ganancia and Perdida
 * amounts as a bindable object; each setter stores the value and then calls RaisePropertyChange
 * with the property's name.
 */
using System;
using System.Windows;

using SIE.Base.Log;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RetencionEnajenaciondeAcciones : PropertyChange
    {
        #region Constructor
        /// <summary>
        /// Version is set through its setter, so a change is raised while the object is being built
        /// and Version starts as "1.0" instead of null.
        /// </summary>
        public RetencionEnajenaciondeAcciones()
        {
            Version = "1.0";
        }
        #endregion


        private int _id;
        private string _version;
        private string _contratoIntermediacion;
        /// <summary>
        /// Ganancia and Perdida are independent decimals; neither setter checks the sign or clears
        /// the other value.
        /// </summary>
        private decimal _ganancia;
        private decimal _perdida;


        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
                RaisePropertyChange("Version");
            }
        }

        public string ContratoIntermediacion
        {
            get
            {
                return _contratoIntermediacion;
            }
            set
            {
                _contratoIntermediacion = value;
                RaisePropertyChange("ContratoIntermediacion");
            }
        }

        public decimal Ganancia
        {
            get
            {
                return _ganancia;
            }
            set
            {
                _ganancia = value;
                RaisePropertyChange("Ganancia");
            }
        }

        public decimal Perdida
        {
            get
            {
                return _perdida;
            }
            set
            {
                _perdida = value;
                RaisePropertyChange("Perdida");
            }
        }
    }
}
