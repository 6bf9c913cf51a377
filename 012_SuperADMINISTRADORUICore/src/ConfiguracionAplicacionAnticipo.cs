/*
 * Holds one advance-application setting as six int values: an Id plus account, concept and
 * policy-type ids. Each is exposed through a property whose setter stores the value and then calls
 * RaisePropertyChange, inherited from PropertyChange, with that property's name. No value is
 * checked, so zero or negative ids pass through as given.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionAplicacionAnticipo : PropertyChange
    {
        #region Declaraciones
        private int _id;
        private int _idCuentaFactura;
        private int _idCuentaAnticipo;
        private int _idConceptoCargoAnticipo;
        private int _idConceptoAbonoFactura;
        private int _idTipoPoliza;
        #endregion

        #region Propiedades

        public int Id
        {
            get { return _id; }
            // The name handed to RaisePropertyChange is a plain string literal, so renaming a
            // property here does not update it.
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public int IdCuentaFactura
        {
            get { return _idCuentaFactura; }
            set { _idCuentaFactura = value; RaisePropertyChange("IdCuentaFactura"); }
        }

        public int IdCuentaAnticipo
        {
            get { return _idCuentaAnticipo; }
            set { _idCuentaAnticipo = value; RaisePropertyChange("IdCuentaAnticipo"); }
        }

        public int IdConceptoCargoAnticipo
        {
            get { return _idConceptoCargoAnticipo; }
            set { _idConceptoCargoAnticipo = value; RaisePropertyChange("IdConceptoCargoAnticipo"); }
        }

        public int IdConceptoAbonoFactura
        {
            get { return _idConceptoAbonoFactura; }
            set { _idConceptoAbonoFactura = value; RaisePropertyChange("IdConceptoAbonoFactura"); }
        }

        public int IdTipoPoliza
        {
            get { return _idTipoPoliza; }
            set { _idTipoPoliza = value; RaisePropertyChange("IdTipoPoliza"); }
        }

        #endregion
        #region Constructores

        /// <summary>
        /// Leaves every id at 0 until a caller assigns it.
        /// </summary>
        public ConfiguracionAplicacionAnticipo()
        {
        }

      

        #endregion

    }
}
