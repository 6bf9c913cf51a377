/*
 * Stores one change-log entry for a sales configuration: who (Usuario), when, and the before and
 * after texts. It has no change notification; the Render properties give grid text.
 */
using System;
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class BitacoraConfiguracionVenta
    {
        int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }



        Usuario _usuario;
        public Usuario Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        string _antes;
        public string Antes
        {
            get { return _antes; }
            set { _antes = value; }
        }

        string _despues;
        public string Despues
        {
            get { return _despues; }
            set { _despues = value; }
        }

        /// <summary>
        /// Fixed labels that do not depend on Antes or Despues.
        /// </summary>
        public string AntesRender {  get { return "Antes"; } }
        public string DespuesRender { get { return "Después"; } }
        /// <summary>
        /// Gives the date and time to the second. An unset Fecha prints DateTime.MinValue, and the
        /// / and : in the custom format use the current culture's separators.
        /// </summary>
        public string FechaRender { get { return Fecha.ToString("dd/MM/yyyy HH:mm:ss"); } }

    }

    public class ListaBitacoraConfiguracionVenta : ObservableCollection<BitacoraConfiguracionVenta>
    { }

}
