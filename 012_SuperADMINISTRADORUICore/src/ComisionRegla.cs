/*
 * Plain data holder for one commission rule: an article type, a period kept as free text, a
 * percentage to apply and a back-reference to the owning Comision. It reports no property changes.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComisionRegla
    {
        private Int32 _id;
        private TipoArticulo _tipoArticulo;
        private String _periodo;
        private decimal _porcentajeAplicar;
        private Comision _comision;

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public TipoArticulo TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }
        public String Periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
        }
        public decimal PorcentajeAplicar
        {
            get { return _porcentajeAplicar; }
            set { _porcentajeAplicar = value; }
        }

        /// <summary>
        /// Same format as PorcentajeComisionRender: 5 gives "5.00 %", the stored number itself, not
        /// multiplied by 100.
        /// </summary>
        public String PorcentajeAplicarRender
        {
            get { return this.PorcentajeAplicar.ToString("#,##0.00") + " %"; }            
        }
        
        public Comision Comision
        {
            get { return _comision; }
            set { _comision = value; }
        }



    }
}
