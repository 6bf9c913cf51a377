/*
 * Links a Usuario to a ComisionLinea and adds an Orden, a Porcentaje, a PorcentajeImporte and an
 * integer Tipo. Settable properties write their field and then call the inherited
 * RaisePropertyChange with their name. The Render properties build display text from those values
 * on each read and ignore assignment through their empty setters.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel;
using Globalization = System.Windows.Globalization;
using Resources = System.Windows.Application;
using SuperADMINISTRADOR.UI;




namespace SuperADMINISTRADOR.UI.Core
{
    public class ComisionLineaUsuario : PropertyChange
    {
        #region Campos
        /// <summary>
        /// _id is an int here, unlike the long keys used by some other classes in this namespace.
        /// </summary>
        private int _id;
        private ComisionLinea _comisionLinea;
        private Usuario _usuario;
        private int _orden;
        private decimal _porcentaje;
        private decimal _porcentajeImporte;
        private int _tipo;
        #endregion


        #region Propiedades
        public int Id
        {
            get { return _id; }
            set 
            { 
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public ComisionLinea ComisionLinea
        {
            get { return _comisionLinea; }
            set
            {
                _comisionLinea = value;
                RaisePropertyChange("ComisionLinea");
            }
        }
        
        public Usuario Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }
        /// <summary>
        /// Returns the user's Nombre, or an empty string when no Usuario is set. If the user exists
        /// but its Nombre is null, null is returned.
        /// </summary>
        public string UsuarioRender
        {
            get
            {
                string usuario = "";
                if (this.Usuario != null)
                {
                    usuario = this.Usuario.Nombre;
                }
                return usuario;
            }
            set
            {              
            }
        }
        public int Orden
        {
            get { return _orden; }
            set 
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        
        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set
            {
                _porcentaje = value;
                RaisePropertyChange("Porcentaje");
            }
        }
        /// <summary>
        /// Uses two fixed decimals with group separators: 12.5 gives "12.50" and 1234.567 gives
        /// "1,234.57". The separators follow the current culture.
        /// </summary>
        public string PorcentajeRender
        {
            get
            {
                return Porcentaje.ToString("#,##0.00");
            }
            set { }
        }

        public decimal PorcentajeImporte
        { 
            get { return _porcentajeImporte; }
            set
            {
                _porcentajeImporte = value;
                RaisePropertyChange("PorcentajeImporte");
            }
        }
        /// <summary>
        /// Uses the same two-decimal format as PorcentajeRender, applied to PorcentajeImporte, so 0
        /// shows as "0.00" rather than blank.
        /// </summary>
        public string PorcentajeImporteRender
        {
            get
            {
                return PorcentajeImporte.ToString("#,##0.00");
            }
            set { }
        }
        /// <summary>
        /// Tipo is a bare int, and nothing in this class restricts its values.
        /// </summary>
        public int Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }
        #endregion

         #region Constructor
        public ComisionLineaUsuario()
        {

        }
        #endregion



    }
}
