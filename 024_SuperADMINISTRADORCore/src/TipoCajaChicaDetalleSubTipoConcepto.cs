/*
 * Defines a TipoCajaChicaDetalleSubTipoConcepto item, identified by Id, Clave and Nombre and
 * linked to a TipoCajaChicaDetalleSubTipo, plus an observable list of such items for binding. Id,
 * Clave and Nombre are DataMembers, but the linked TipoCajaChicaDetalleSubTipo is not. After
 * data-contract serialization the receiver therefore gets the concept with that property null
 * until reassigned.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.Runtime.Serialization;
    using System.Linq.Expressions;
    using VelleLio.Infraestructure;
    using System.Collections.ObjectModel;

    [DataContractAttribute]
    public class TipoCajaChicaDetalleSubTipoConcepto
    {
        #region Attributes
        
        private int _id;
        
        private int _clave;
        
        private string _nombre;
        
        private TipoCajaChicaDetalleSubTipo _tipoCajaChicaDetalleSubTipo;
        #endregion
        
        #region Constructor
        
        public TipoCajaChicaDetalleSubTipoConcepto()
        {
        }
        #endregion
        
        #region Properties
        [DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        
        [DataMemberAttribute()]
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }
        
        public TipoCajaChicaDetalleSubTipo TipoCajaChicaDetalleSubTipo
        {
            get
            {
                return _tipoCajaChicaDetalleSubTipo;
            }
            set
            {
                _tipoCajaChicaDetalleSubTipo = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged for adds, removes and replacements. The item
    /// class has no property-change notification, so edits to an item's fields do not reach bound
    /// views.
    /// </summary>
    public class ListaTipoCajaChicaDetalleSubTipoConcepto : ObservableCollection<TipoCajaChicaDetalleSubTipoConcepto>
    {
        #region Constructor
        public ListaTipoCajaChicaDetalleSubTipoConcepto()
            : base()
        {

        }
        #endregion
    }
}
