/*
 * Pairs an inventory account with a decimal stock figure and a final cost, and turns the account
 * and stock into display text. Almacen and Existencia raise change notifications through the
 * PropertyChange base when set. CostoFinal is a bare field that raises none.
 * ListaAlmacenExistencia holds these rows in an ObservableCollection so bound lists see rows being
 * added or removed.
 */
using System.Windows;
using System.ServiceModel.DomainServices.Client;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Data;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Support;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    // almacen con su existencia asociada
    public class AlmacenExistencia : PropertyChange
    {
        private CuentaInventarioDTO _almacen;

        private decimal _existencia;

        /// <summary>
        /// The CostoFinal setter raises no notification, so a binding on it is not told when it is
        /// reassigned, unlike Almacen and Existencia.
        /// </summary>
        private decimal _costoFinal;
        public AlmacenExistencia()
        {

        }
        [DataMember]
        public CuentaInventarioDTO Almacen
        {
            get
            {
                return _almacen;
            }
            set
            {
                _almacen = value;
                RaisePropertyChange("Almacen");
            }
        }

        [DataMember]
        public decimal Existencia
        {
            get
            {
                return _existencia;
            }
            set
            {
                _existencia = value;
                RaisePropertyChange("Existencia");
            }
        }
        public decimal CostoFinal
        {
            get { return _costoFinal; }
            set { _costoFinal = value; }
        }

        public string NombreRender
        {
            get
            {
                // Needs Almacen to be set, because a null Almacen throws when this is read. The
                // key is padded to at least four digits, so key 7 with name "Central" gives "0007
                // - Central".
                return Almacen.Clave.ToString("0000") + " - " + Almacen.Nombre;
            }

        }
        public string ExistenciaRender
        {
            get
            {
                // Uses group separators and two decimals in the current culture, so 1234.5 becomes
                // "1,234.50" where the comma is the group separator. Setting Existencia raises
                // only "Existencia", not this name.
                return Existencia.ToString("#,##0.00");
            }

        }
    }
    public class ListaAlmacenExistencia : ObservableCollection<AlmacenExistencia>
    {
    }
}
