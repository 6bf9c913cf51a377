/*
 * Records one change made to a global cash cut: when it happened, what kind it was, which user
 * made it, and the cut and general cash cut it touches. Most setters store the value and then
 * raise a notification with the property's name. Two Render properties produce display text: the
 * user's name, and the timestamp as day/month/year with 24-hour hours and minutes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CorteGlobalModificacion : PropertyChange
    {
        int id;
        DateTime _fechaModificacion;
        string _tipoModificacion;
        UsuarioDTO _usuario;
        CorteGlobal _corteGlobal;
        CorteCajaGeneral _corteCajaGeneral;

        #region Propiedades Principales

        public int Id
        {
            get { return id; }
            set
            {
                id = value;
                RaisePropertyChange("Id");
            }
        }

        public DateTime FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                _fechaModificacion = value;
                RaisePropertyChange("FechaModificacion");
            }
        }

        public string TipoModificacion
        {
            get { return _tipoModificacion; }
            set
            {
                _tipoModificacion = value;
                RaisePropertyChange("TipoModificacion");
            }
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }

        public CorteGlobal CorteGlobal
        {
            get { return _corteGlobal; }
            set
            {
                _corteGlobal = value;
                RaisePropertyChange("CorteGlobal");
            }
        }

        public CorteCajaGeneral CorteCajaGeneral
        {
            get { return _corteCajaGeneral; }

            set { _corteCajaGeneral = value; }
        }

        #endregion

        #region Render

        public String UsuarioRender
        {
            get
            {
                // Reads Usuario.Nombre directly, so Usuario must be assigned before the row is
                // shown.
                return Usuario.Nombre;
            }
        }

        public String FechaModificacionRender
        {
            get
            {
                // HH is the 24-hour clock, so a change at half past three in the afternoon shows
                // 15:30. The time of day is kept here, unlike the date-only formats used by the
                // cut detail rows.
                return FechaModificacion.ToString("dd/MM/yyyy HH:mm");
            }
        }

        #endregion
    }
}
