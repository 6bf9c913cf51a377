/*
 * Holds data about one XML document, identified by NombreXml: an EsCFD flag, a Status code, the
 * RfcEmisor and RfcReceptor strings, Serie, Folio, FechaEmision and a list of CFDDetalleValidacion
 * entries. Every settable property stores its value and then passes its own name to the inherited
 * RaisePropertyChange, so the field already holds the new value when that call runs.
 * StatusRenderGridUI is not stored; it is worked out from Status each time it is read and turns
 * the code into an icon path.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CFDResultadoValidacion : PropertyChange
    {
        #region Propiedades
        private bool _esCFD;
        public bool EsCFD
        {
            get
            {
                return _esCFD;
            }
            set
            {
                _esCFD = value;
                RaisePropertyChange("EsCFD");
            }
        }

        private string _status;
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                RaisePropertyChange("Status");
            }
        }
        /// <summary>
        /// Maps Status to an icon path. "OK" gives the accept icon and "NO" gives the equis icon.
        /// Any other value falls through the switch and returns an empty string; that includes null
        /// and a different case such as "ok". It has no setter and raises no notification of its
        /// own.
        /// </summary>
        public string StatusRenderGridUI
        {
            get
            {
                String url = "";
                switch (Status)
                {
                    case "OK":
                        url = "Content/css/iconos/accept.png";
                        break;
                    case "NO":
                        url = "Content/css/iconos/equis.png";
                        break;
                }
                return url;
            }
        }

        private string _rfcEmisor;
        public string RfcEmisor
        {
            get
            {
                return _rfcEmisor;
            }
            set
            {
                _rfcEmisor = value;
                RaisePropertyChange("RfcEmisor");
            }
        }

        private string _nombreXml;
        public string NombreXml
        {
            get
            {
                return _nombreXml;
            }
            set
            {
                _nombreXml = value;
                RaisePropertyChange("NombreXml");
            }
        }
        
        /// <summary>
        /// DetalleValidacion is assigned as a whole. Replacing the list raises a change, but adding
        /// to or removing from the existing list goes through no setter in this class.
        /// </summary>
        private IList<CFDDetalleValidacion> _detalleValidacion;
        public IList<CFDDetalleValidacion> DetalleValidacion
        {
            get
            {
                return _detalleValidacion;
            }
            set
            {
                _detalleValidacion = value;
                RaisePropertyChange("DetalleValidacion");
            }
        }

        private string _rfcReceptor;
        public string RfcReceptor
        {
            get
            {
                return _rfcReceptor;
            }
            set
            {
                _rfcReceptor = value;
                RaisePropertyChange("RfcReceptor");
            }
        }

        private string _serie;
        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }

        private string _folio;
        public string Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        private DateTime _fechaEmision;
        public DateTime FechaEmision
        {
            get
            {
                return _fechaEmision;
            }
            set
            {
                _fechaEmision = value;
                RaisePropertyChange("FechaEmision");
            }
        }
        #endregion
    }
}
