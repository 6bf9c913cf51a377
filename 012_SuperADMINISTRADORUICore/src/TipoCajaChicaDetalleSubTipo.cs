/*
 * Models a sub-type under a TipoCajaChicaDetalle, holding an id, key, name, display order and
 * accounting account. Each setter stores the value and then calls RaisePropertyChange with the
 * property's name, so bound views refresh on every assignment, even when the new value equals the
 * old one.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.Collections.ObjectModel;

    public class TipoCajaChicaDetalleSubTipo : PropertyChange
    {
        public TipoCajaChicaDetalleSubTipo()
        {
        }

        #region _id
        private int _id;

        public int Id
        {
            get { return this._id; }
            set 
            {
                this._id = value;
                // The string passed must match the property name exactly; if the property is
                // renamed and the string is not, the notification goes out under the old name.
                RaisePropertyChange("Id");
            }
        }
        #endregion

        #region _clave
        private int _clave;
        public int Clave
        {
            get { return this._clave; }
            set 
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        #endregion

        #region _nombre
        private string _nombre;

        public string Nombre
        {
            get { return this._nombre; }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        #endregion

        #region _orden
        /// <summary>
        /// Orden is stored as given; nothing here keeps it unique among sibling sub-types.
        /// </summary>
        private int _orden;
        public int Orden
        {
            get { return this._orden; }
            set 
            {
                this._orden = value;
                RaisePropertyChange("Orden");
            }
        }
        #endregion

        #region _tipoCajaChicaDetalle
        /// <summary>
        /// Holds a reference to the parent object; changes to the parent's own properties are not
        /// relayed through this class's notifications.
        /// </summary>
        private TipoCajaChicaDetalle _tipoCajaChicaDetalle;

        public TipoCajaChicaDetalle TipoCajaChicaDetalle
        {
            get { return this._tipoCajaChicaDetalle; }
            set 
            {
                this._tipoCajaChicaDetalle = value;
                RaisePropertyChange("TipoCajaChicaDetalle");
            }
        }
        #endregion


        #region _cuentaContable
        private string _cuentaContable;

        public string CuentaContable
        {
            get { return this._cuentaContable; }
            set 
            {
                this._cuentaContable = value;
                RaisePropertyChange("CuentaContable");
            }
        }
        #endregion

    }

    /// <summary>
    /// Raises events only when items are added, removed or replaced; edits to an item reach views
    /// through that item's own notifications.
    /// </summary>
    public class ListaTipoCajaChicaDetalleSubTipo : ObservableCollection<TipoCajaChicaDetalleSubTipo>
    {
        public ListaTipoCajaChicaDetalleSubTipo() { }
    }
}
