/*
 * Holds one configuration record as six integer identifiers. Each one is exposed through a
 * property whose setter stores the value and then calls the inherited RaisePropertyChange with
 * that property's name, so every assignment is announced.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Each identifier stays 0 until it is set. Nothing here checks that it matches an existing
    /// record, and a setter notifies even when the new value equals the old one.
    /// </summary>
    public class ConfiguracionAplicacionAnticipoCXP : PropertyChange
    {                
        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        private int _idCuentaFactura;
        public int IdCuentaFactura { get { return _idCuentaFactura; } set { _idCuentaFactura = value; RaisePropertyChange("IdCuentaFactura"); } }
        private int _idCuentaAnticipo;
        public int IdCuentaAnticipo { get { return _idCuentaAnticipo; } set { _idCuentaAnticipo = value; RaisePropertyChange("IdCuentaAnticipo"); } }
        private int _idConceptoAbonoAnticipo;
        public int IdConceptoAbonoAnticipo { get { return _idConceptoAbonoAnticipo; } set { _idConceptoAbonoAnticipo = value; RaisePropertyChange("IdConceptoAbonoAnticipo"); } }
        private int _idConceptoCargoFactura;
        public int IdConceptoCargoFactura { get { return _idConceptoCargoFactura; } set { _idConceptoCargoFactura = value; RaisePropertyChange("IdConceptoCargoFactura"); } }
        private int _idTipoPoliza;
        public int IdTipoPoliza { get { return _idTipoPoliza; } set { _idTipoPoliza = value; RaisePropertyChange("IdTipoPoliza"); } }
    }
}
