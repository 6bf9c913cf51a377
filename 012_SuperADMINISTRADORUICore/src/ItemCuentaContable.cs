/*
 * Models one node of an account tree for a bound view. Each node holds its identity fields, a
 * child list in Detalle and a back link to its parent in ItemPadre, and every stored-property
 * setter raises PropertyChanged. Display values are computed on each read: the icon and the text
 * brush come from Tipo, and the text box width shrinks with NivelTree. Setting IsExpanded notifies
 * and then fires Expanded or Collapsed. ObtenerPadreMayor climbs the parent links to the root and
 * records the path back down in ItemHijoExpandir.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ItemCuentaContable : INotifyPropertyChanged
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        private int _numeroNivel;
        public int NumeroNivel
        {
            get { return _numeroNivel; }
            set { _numeroNivel = value; RaisePropertyChange("NumeroNivel"); }
        }

        private ListaItemCuentaContable _detalle;
        public ListaItemCuentaContable Detalle
        {
            get { return _detalle; }
            set { _detalle = value; RaisePropertyChange("Detalle"); }
        }
   
        private string _toolTipRender;
        public string ToolTipRender
        {
            get { return _toolTipRender; }
            set { _toolTipRender = value; RaisePropertyChange("ToolTipRender"); }
        }

        /// <summary>
        /// Builds a new BitmapImage on every read from a relative component path chosen by Tipo; a
        /// Tipo outside the three cases leaves the URI as the bare folder path.
        /// </summary>
        public ImageSource ImgSourceRender
        {
            get
            {
                string img = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/CambiarCatalogo/";
                switch (this.Tipo)
                {
                    case enumTipoItemCuentaContable.Empresa:
                        img += "Empresa.png";
                        break;
                    case enumTipoItemCuentaContable.CuentaContable:
                        img += "CuentaContable"+(this.IdEmpresa==9999?"_Nuevo":"")+".png"; //Mandamos el img de nuevo, cuando el registro sea nuevo
                        break;
                    case enumTipoItemCuentaContable.CuentaContableRelacionada:
                        img += "CuentaContableCambio.png";
                        break;
                    default:
                        break;
                }
                return new BitmapImage(new System.Uri(img, UriKind.Relative));
            }
            set
            {                
            }
        }

        private enumTipoItemCuentaContable _tipo;
        public enumTipoItemCuentaContable Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        private int _numeroHijos;
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; RaisePropertyChange("NumeroHijos"); }
        }

        /// <summary>
        /// Returns 305 minus 15 per tree level, so NivelTree 0 gives 305 and NivelTree 3 gives 260;
        /// the result stays positive only up to NivelTree 20.
        /// </summary>
        public double WidthTextBox 
        {
            get
            {
                double width = 305;
                width = width - (15 * this.NivelTree);
                return width;
            }
            set
            {

            }
        }

        /// <summary>
        /// Returns a new black brush unless Tipo is CuentaContableRelacionada, in which case the
        /// brush is built from the hex string through Tools.ObtenerColorPorHexa.
        /// </summary>
        public System.Windows.Media.Brush ColorLetra
        {
            
            get
            {
                System.Windows.Media.Brush brush = new SolidColorBrush(Colors.Black);
                if (this.Tipo == enumTipoItemCuentaContable.CuentaContableRelacionada)
                {
                    brush = new SolidColorBrush(Tools.ObtenerColorPorHexa("#DC143C"));
                }
                return brush;
            }
            set
            {
            }
        }

        private int _nivelTree;
        public int NivelTree
        {
            get { return _nivelTree; }
            set { _nivelTree = value; RaisePropertyChange("NivelTree"); }
        }

        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; RaisePropertyChange("IdEmpresa"); }
        }

        #region Variables 

        private ItemCuentaContable _itemPadre;
        public ItemCuentaContable ItemPadre
        {
            get { return _itemPadre; }
            set 
            { 
                _itemPadre = value;
                RaisePropertyChange("ItemPadre");
            }
        }

        /// <summary>
        /// Set by ObtenerPadreMayor to the child the walk came from, so after a walk each ancestor
        /// points one step down toward the starting item.
        /// </summary>
        private ItemCuentaContable _itemHijoExpandir;

        public ItemCuentaContable ItemHijoExpandir
        {
            get { return _itemHijoExpandir; }
            set { _itemHijoExpandir = value; RaisePropertyChange("ItemHijoExpandir"); }
        }

        /// <summary>
        /// Starts false from the constructor and is copied by Clonar; nothing in this class sets it
        /// to true.
        /// </summary>
        private bool _cargoHijos;
        public bool CargoHijos
        {
            get { return _cargoHijos; }
            set { _cargoHijos = value; RaisePropertyChange("CargoHijos"); }
        }

        private bool _isExpanded;
        public bool IsExpanded
        {
            get { return _isExpanded; }
            // Every assignment, even of the current value, first raises PropertyChanged and then
            // fires Expanded for true or Collapsed for false, so handlers already read the new
            // value.
            set 
            { 
                _isExpanded = value;
                RaisePropertyChange("IsExpanded");
                if (_isExpanded)
                {
                    if (Expanded != null)
                    {
                        Expanded(this, new RoutedEventArgs());
                    }
                }
                else
                {
                    if (Collapsed != null)
                    {
                        Collapsed(this, new RoutedEventArgs());
                    }
                }
            }
        }

        #endregion Variables 

        #region Eventos

        public ItemCuentaContable()
        {
            // Goes through the setter, but no handler can be attached yet, so no notification is
            // raised.
            this.CargoHijos = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event RoutedEventHandler Expanded, Collapsed;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void RaisePropertyChange(string Propiedad)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(Propiedad));
            }
        }

        #endregion Eventos

        /// <summary>
        /// Copies the scalar fields and CargoHijos but shares the same Detalle list instance.
        /// ItemPadre, ItemHijoExpandir and IsExpanded stay at their defaults. Of the events, only
        /// Expanded handlers carry over; PropertyChanged and Collapsed subscribers do not.
        /// </summary>
        public ItemCuentaContable Clonar()
        {
            ItemCuentaContable clone = new ItemCuentaContable()
            {
                Id = this.Id,
                Clave = this.Clave,
                Detalle = this.Detalle,
                Nombre = this.Nombre,
                NumeroHijos = this.NumeroHijos,
                NumeroNivel = this.NumeroNivel,
                Tipo = this.Tipo,
                ToolTipRender = this.ToolTipRender,
                NivelTree = this.NivelTree,
                IdEmpresa = this.IdEmpresa,
                CargoHijos = this.CargoHijos
            };
            if (this.Expanded != null)
            {
                clone.Expanded = this.Expanded;
            }
            return clone;
        }

        /// <summary>
        /// Recurses up through ItemPadre until it reaches an item with no parent, and returns that
        /// root. On the way, each parent's ItemHijoExpandir is set to the child below it. For a
        /// chain A, B, C with C at the bottom, calling it on C sets B's link to C and A's link to
        /// B, then returns A. The ItemPadre links must not form a cycle, or the recursion never
        /// ends.
        /// </summary>
        public ItemCuentaContable ObtenerPadreMayor() //Forma Recursiva
        {
            ItemCuentaContable padre = null;
            if (this.ItemPadre != null)
            {
                this.ItemPadre.ItemHijoExpandir = this;
                padre = this.ItemPadre.ObtenerPadreMayor();
            }
            else
            {
                padre = this;
            }
            return padre;
        }
    }
}
