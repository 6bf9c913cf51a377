/*
 * Plain data holder for one commission line: who or what it applies to, a percentage, a minimum
 * amount, a link back to its Comision and two display strings. Unlike Comision, it reports no
 * property changes.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComisionDetalle
    {
        private Int32 _id;
        private UsuarioDTO _usuario;
        private Perfil _perfil;
        private TipoArticulo _tipoArticulo;
        private decimal _porcentajeComision;
        private Comision _comision;
        private decimal _importeMinimo;

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        public Perfil Perfil
        {
            get { return _perfil; }
            set { _perfil = value; }
        }
        public TipoArticulo TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }
        public decimal PorcentajeComision
        {
            get { return _porcentajeComision; }
            set { _porcentajeComision = value; }
        }
        public Comision Comision
        {
            get { return _comision; }
            set { _comision = value; }
        }

        public decimal ImporteMinimo
        {
            get { return _importeMinimo; }
            set { _importeMinimo = value; }
        }

        /// <summary>
        /// Shows the stored number as it is with a percent sign, without scaling by 100. For
        /// example, 12.5 becomes "12.50 %", with group and decimal marks taken from the current
        /// culture.
        /// </summary>
        public String PorcentajeComisionRender
        {
            get { return this.PorcentajeComision.ToString("#,##0.00") + " %"; }            
        }

        public String ImporteMinimoRender
        {
            get { return this.ImporteMinimo.ToString("#,##0.00"); }
            // Assigned values are discarded, and the text always comes from ImporteMinimo.
            set {  }
        }


    }
}
