/*
 * Holds one row of a commission table keyed by DiasVencido. It stores a PorcentajeAPagar and a
 * PorcentajeMinimoUtilidad as fractions, along with Clave and free-text Observaciones. Most
 * setters pass the property name to RaisePropertyChange. The two Render properties turn the
 * fractions into percentage text, and ListaComisionesRangosDiasConfiguracion collects the rows.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// DTO para la Configuracion de Comisiones por Rangos de Días
    /// por Vencimiento
    /// </summary>
    public class ComisionesRangosDiasConfiguracion : PropertyChange
    {
        #region Variables Miembro

        private Int32 _id;
        private Int32 _clave;
        private Int32 _diasVencido;
        /// <summary>
        /// Both percentages are stored as fractions, because the "%" in the render format
        /// multiplies by 100. A stored 0.15 therefore displays as 15 percent.
        /// </summary>
        private Decimal _porcentajeAPagar;
        private String _observaciones;
        private Decimal _porcentajeMinimoUtilidad;
        #endregion Variables Miembro
        #region Propiedades del DTO
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        public Int32 DiasVencido
        {
            get { return _diasVencido; }
            set { _diasVencido = value; RaisePropertyChange("DiasVencido"); }
        }
        public Decimal PorcentajeAPagar
        {
            get { return _porcentajeAPagar; }
            // This setter only stores the value; it is the one property in the class that does not
            // call RaisePropertyChange.
            set { _porcentajeAPagar = value; }
        }
        public Decimal PorcentajeMinimoUtilidad
        {
            get { return _porcentajeMinimoUtilidad; }
            set { _porcentajeMinimoUtilidad = value; RaisePropertyChange("PorcentajeMinimoUtilidad"); }
        }
        public String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }
        public String PorcentajeAPagarRender
        {
            // Values of zero or below give an empty string. Positive values are multiplied by 100
            // and shown with two to four decimals, a space and a percent sign, so 0.15 becomes
            // "15.00 %" and 0.1234567 becomes "12.3457 %".
            get { return _porcentajeAPagar > 0 ? _porcentajeAPagar.ToString("#,##0.00## %") : ""; }
        }
        public String PorcentajeMinimoUtilidadRender
        {
            // Applies the same rule as PorcentajeAPagarRender to the minimum-utility fraction; 0.3
            // becomes "30.00 %".
            get { return _porcentajeMinimoUtilidad > 0 ? _porcentajeMinimoUtilidad.ToString("#,##0.00## %") : ""; }
        }

        #endregion
    }
    /// <summary>
    /// An ObservableCollection of ComisionesRangosDiasConfiguracion with only a parameterless
    /// constructor.
    /// </summary>
    public class ListaComisionesRangosDiasConfiguracion : System.Collections.ObjectModel.ObservableCollection<ComisionesRangosDiasConfiguracion>
    {
        public ListaComisionesRangosDiasConfiguracion()
        { }
    }
}
