/*
 * Record of one invoice entry with an id, a poliza text, a date and an invoice text. Each setter
 * stores the value and then calls RaisePropertyChange with the property's name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class FacturaRecuperacionIVA: PropertyChange
    {
        private int _id;
        private String _poliza;
        /// <summary>
        /// Non-nullable, so an unset date is DateTime.MinValue rather than empty.
        /// </summary>
        private DateTime _fecha;
        private String _factura;

        public FacturaRecuperacionIVA()
        {
        }

        public int Id
        {
            get 
            {
                return _id; 
            }
            set 
            { 
                _id = value;
                RaisePropertyChange("Id");

            }
        }
        
        public String Poliza
        {
            get
            {
                return _poliza;
            }
            set
            {
                _poliza = value;
                RaisePropertyChange("Poliza");
            }
        }

        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        /// <summary>
        /// Computed from Fecha as dd/MM/yyyy on every read. The empty setter drops any value
        /// assigned to it.
        /// </summary>
        public String FechaRender
        {
            get { return this.Fecha.ToString("dd/MM/yyyy"); }
            set  { }
        }

        public String Factura
        {
            get
            {
                return _factura;
            }
            set
            {
                _factura = value;
                RaisePropertyChange("Factura");

            }
        }

    }
}
