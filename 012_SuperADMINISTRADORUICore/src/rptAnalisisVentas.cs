/*
 * Carries the options for a sales analysis report: a report name, a date, six grouping flags, and
 * company, branch and client as text. Each setter passes its property name to RaisePropertyChange.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptAnalisisVentas : PropertyChange
    {
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        /// <summary>
        /// Not nullable, so until it is set it holds DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        /// <summary>
        /// The six flags are stored independently; nothing here limits how many may be true at once
        /// or sets an order between them.
        /// </summary>
        private bool _agrupado1;
        public bool Agrupado1
        {
            get { return _agrupado1; }
            set { _agrupado1 = value; RaisePropertyChange("Agrupado1"); }
        }

        private bool _agrupado2;
        public bool Agrupado2
        {
            get { return _agrupado2; }
            set { _agrupado2 = value; RaisePropertyChange("Agrupado2"); }
        }

        private bool _agrupado3;
        public bool Agrupado3
        {
            get { return _agrupado3; }
            set { _agrupado3 = value; RaisePropertyChange("Agrupado3"); }
        }

        private bool _agrupado4;
        public bool Agrupado4
        {
            get { return _agrupado4; }
            set { _agrupado4 = value; RaisePropertyChange("Agrupado4"); }
        }

        private bool _agrupado5;
        public bool Agrupado5
        {
            get { return _agrupado5; }
            set { _agrupado5 = value; RaisePropertyChange("Agrupado5"); }
        }

        /// <summary>
        /// Raised under the name Agrupado16, which is the name a binding must use.
        /// </summary>
        private bool _agrupado16;
        public bool Agrupado16
        {
            get { return _agrupado16; }
            set { _agrupado16 = value; RaisePropertyChange("Agrupado16"); }
        }

        /// <summary>
        /// Empresa, Sucursal and Cliente are free strings rather than DTOs, so they hold whatever
        /// text the caller assigns, null included.
        /// </summary>
        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
    }
}
