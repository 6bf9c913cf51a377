/*
 * A log entry for a sales-configuration change: the Usuario, when it happened, the before and
 * after states as strings, and the company and branch it applies to.
 */
using System;

namespace SuperADMINISTRADOR.Core
{  
    public class BitacoraConfiguracionVenta
    {
        private int _id;
        private Usuario _usuario;
        /// <summary>
        /// Fecha defaults to DateTime.MinValue if never assigned, because DateTime is a value type.
        /// </summary>
        private DateTime _fecha;
        /// <summary>
        /// Antes and Despues are free text with no set format here, so comparing them depends on
        /// whoever wrote both.
        /// </summary>
        private string _antes;
        private string _despues;
        private int _idEmpresa;
        private int _idSucursal;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Usuario Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string Antes
        {
            get { return _antes; }
            set { _antes = value; }
        }

        public string Despues
        {
            get { return _despues; }
            set { _despues = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        
    }
}
