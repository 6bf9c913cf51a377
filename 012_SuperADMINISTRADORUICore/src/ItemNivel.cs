/*
 * Models one node of a bindable tree: its identity, level, type and print line, its parent in
 * ItemPadre and its children in Detalle. Views drive it through properties. Setting IsExpanded
 * raises Expanded or Collapsed, and setting CargoHijos to true raises ExpandedEnd once and then
 * drops those handlers, which lets a caller run work after children are loaded. Setting
 * Seleccionado pushes the same value through every descendant, and IsSelected switches the text
 * color. ImgSourceRender picks an icon from Tipo, the width properties shrink with tree depth,
 * Clonar makes a shallow copy, and ObtenerPadreMayor walks to the root while marking the path.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ItemNivel : PropertyChange
    {
        #region Propiedades

        #region RootEvent
        //************* Inicio - RootEvent ****************
        public event RoutedEventHandler Expanded;
        /// <summary>
        /// One-shot event. The next time CargoHijos is set to true these handlers run and the list
        /// is cleared, so a handler must be added again for each load.
        /// </summary>
        public event RoutedEventHandler ExpandedEnd;
        /// <summary>
        /// Raised from the IsExpanded setter whenever false is assigned, even if the node was
        /// already collapsed.
        /// </summary>
        public event RoutedEventHandler Collapsed;
        //************* Fin - RootEvent ****************
        #endregion

        #region Id
        private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        #endregion

        #region Clave
        private int _clave;
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        #endregion

        #region Nombre
        private string _nombre;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        #endregion

        #region NumeroNivel
        private int _numeroNivel;
        public int NumeroNivel
        {
            get
            {
                return _numeroNivel;
            }
            set
            {
                _numeroNivel = value;
                RaisePropertyChange("NumeroNivel");
            }
        }
        #endregion

        #region NumeroHijos
        private int _numeroHijos;
        public int NumeroHijos
        {
            get
            {
                return _numeroHijos;
            }
            set
            {
                _numeroHijos = value;
                RaisePropertyChange("NumeroHijos");
            }
        }
        #endregion

        #region IdEmpresa
        private int _idEmpresa;
        public int IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }
            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }
        #endregion

        #region IdSucursal
        private int _idSucursal;
        public int IdSucursal
        {
            get
            {
                return _idSucursal;
            }
            set
            {
                _idSucursal = value;
                RaisePropertyChange("IdSucursal");
            }
        }
        #endregion

        #region IdPadre
        private int _idPadre;
        public int IdPadre
        {
            get
            {
                return _idPadre;
            }
            set
            {
                _idPadre = value;
                RaisePropertyChange("IdPadre");
            }
        }
        #endregion

        #region Detalle
        /// <summary>
        /// Children of this node, created empty by the constructor. Seleccionado recurses through
        /// this list, so the tree formed through Detalle must have no cycles. Clonar shares this
        /// same list instance with the copy.
        /// </summary>
        private ListaItemNivel _detalle;
        public ListaItemNivel Detalle
        {
            get
            {
                return _detalle;
            }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }
        #endregion

        #region Tipo
        /// <summary>
        /// Tipo raises no change notification, so a view bound to ImgSourceRender does not refresh
        /// when Tipo changes after binding.
        /// </summary>
        private enumTipoNivel _tipo;
        public enumTipoNivel Tipo
        {
            get
            {
                return _tipo;
            }
            set
            {
                _tipo = value;
            }
        }
        #endregion

        #region ImgSourceRender
        public string ImgSourceRender
        {
            get
            {
                // Relative WPF pack URI of the icon folder inside the SuperADMINISTRADOR.UI
                // assembly. The switch below appends a file name to it.
                string imgSourceRender = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/ctrlNivelTree/";

                // Several types share icons. Linea uses CuentaContable.png, the three types ending
                // in Encabezado use Empresa.png, and AsientoContablePoliza uses PolizaGenerar.png.
                // A Tipo with no case returns only the folder path.
                switch (Tipo)
                {
                    case enumTipoNivel.Empresa:
                        imgSourceRender = imgSourceRender + "Empresa.png";
                        break;
                    case enumTipoNivel.Usuario:
                        imgSourceRender = imgSourceRender + "Usuario.png";
                        break;
                    case enumTipoNivel.Sucursal:
                        imgSourceRender = imgSourceRender + "Sucursal.png";
                        break;
                    case enumTipoNivel.CuentaContable:
                        imgSourceRender = imgSourceRender + "CuentaContable.png";
                        break;
                    case enumTipoNivel.ActivoFijo:
                        imgSourceRender = imgSourceRender + "ActivoFijo.png";
                        break;
                    case enumTipoNivel.LineaComision:
                        imgSourceRender = imgSourceRender + "LineaComision.png";
                        break;
                    case enumTipoNivel.Linea:
                        imgSourceRender = imgSourceRender + "CuentaContable.png";
                        break;
                    case enumTipoNivel.CentroCosto:
                        imgSourceRender = imgSourceRender + "CentroCosto.png";
                        break;
                    case enumTipoNivel.CuentaTesoreriaNivel:
                        imgSourceRender = imgSourceRender + "CuentaTesoreriaNivel.png";
                        break;
                    case enumTipoNivel.PolizaGenerarEncabezado:
                        imgSourceRender = imgSourceRender + "Empresa.png";
                        break;
                    case enumTipoNivel.PolizaGenerar:
                        imgSourceRender = imgSourceRender + "PolizaGenerar.png";
                        break;
                    case enumTipoNivel.AsientoContableEncabezado:
                        imgSourceRender = imgSourceRender + "Empresa.png";
                        break;
                    case enumTipoNivel.AsientoContablePoliza:
                        imgSourceRender = imgSourceRender + "PolizaGenerar.png";
                        break;
                    case enumTipoNivel.LineaComisionEncabezado:
                        imgSourceRender = imgSourceRender + "Empresa.png";
                        break;
                }
                return imgSourceRender;
            }
            set { }
        }
        #endregion

        #region IsExpanded
        private bool _isExpanded;
        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                // The field and its notification are updated first, then Expanded or Collapsed is
                // raised, so handlers see the new state. This happens on every assignment,
                // including a repeat of the current value.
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
        #endregion

        #region CargoHijos
        private bool _cargoHijos;
        public bool CargoHijos
        {
            get
            {
                return _cargoHijos;
            }
            set
            {
                // Only a true assignment fires ExpandedEnd. Because the event is set to null after
                // the call, later true assignments fire nothing until new handlers are added. The
                // event runs before the CargoHijos notification.
                _cargoHijos = value;
                if (value)
                {
                    if (ExpandedEnd != null)
                    {
                        ExpandedEnd(this, new RoutedEventArgs());
                        ExpandedEnd = null;
                    }
                }
                RaisePropertyChange("CargoHijos");
            }
        }
        #endregion

        #region LineaImpresion
        private string _lineaImpresion;
        public string LineaImpresion
        {
            get
            {
                return _lineaImpresion;
            }
            set
            {
                _lineaImpresion = value;
                RaisePropertyChange("LineaImpresion");
            }
        }
        #endregion

        #region ToolTipRender
        public string ToolTipRender
        {
            get
            {
                // Joins LineaImpresion and Nombre with one space. A null part formats as empty, so
                // with no LineaImpresion the text starts with a space.
                return string.Format("{0} {1}", LineaImpresion, Nombre);
            }
            set
            {
                // The setter ignores its value and only raises the notification, so assigning
                // anything refreshes the tooltip.
                RaisePropertyChange("ToolTipRender");
            }
        }
        #endregion

        #region ItemPadre
        private ItemNivel _itemPadre;
        public ItemNivel ItemPadre
        {
            get
            {
                return _itemPadre;
            }
            set
            {
                _itemPadre = value;
                RaisePropertyChange("ItemPadre");
            }
        }
        #endregion

        #region _itemHijoExpandir
        private ItemNivel _itemHijoExpandir;
        public ItemNivel ItemHijoExpandir
        {
            get
            {
                return _itemHijoExpandir;
            }
            set
            {
                // Set by ObtenerPadreMayor to the child on the path toward the node it was called
                // on.
                _itemHijoExpandir = value;
                RaisePropertyChange("ItemHijoExpandir");
            }
        }
        #endregion

        #region WidthTextBox
        public double WidthTextBox
        {
            get
            {
                // Starts at 290 and subtracts 15 per tree level, so NivelTree 2 gives 260. From
                // NivelTree 20 the result is negative (290 - 300 = -10).
                double width = 290;
                width -= (15 * NivelTree);
                return width;
            }
            set
            {

            }
        }
        public double WidthTextBoxFecha
        {
            get
            {
                // Same rule starting from 190: NivelTree 3 gives 190 - 45 = 145.
                double width = 190;
                width -= (15 * NivelTree);
                return width;
            }
            set { }
        }
        #endregion

        #region NivelTree
        private int _nivelTree;
        public int NivelTree
        {
            get
            {
                return _nivelTree;
            }
            set
            {
                _nivelTree = value;
                RaisePropertyChange("NivelTree");
            }
        }
        #endregion

        #region IsSelected
        private bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                // The color is set before the IsSelected notification, so one assignment publishes
                // both changes.
                ColorLetra = _isSelected ? "Red" : "Black";
                RaisePropertyChange("IsSelected");
            }
        }
        #endregion

        #region Seleccionado
        private bool _seleccionado;
        public bool Seleccionado
        {
            get
            {
                return _seleccionado;
            }
            set
            {
                // Cascades the value down the subtree, and each child's own setter repeats the
                // cascade for its descendants.
                _seleccionado = value;
                RaisePropertyChange("Seleccionado");
                if (Detalle != null)
                {
                    SeleccionarDetalle(_seleccionado, Detalle);
                }
            }
        }
        #endregion

        #region SeleccionarDetalle
        /// <summary>
        /// Sets Seleccionado on each item of the list and then descends into that item's Detalle,
        /// so every node beneath the starting list receives the value.
        /// </summary>
        void SeleccionarDetalle(bool selecciona, ListaItemNivel lista)
        {
            foreach (ItemNivel item in lista)
            {
                item.Seleccionado = selecciona;
                if (item.Detalle != null)
                {
                    SeleccionarDetalle(selecciona, item.Detalle);
                }
            }
        }
        #endregion

        #region ColorLetra
        private string _colorLetra;
        public string ColorLetra
        {
            get
            {
                return _colorLetra;
            }
            set
            {
                _colorLetra = value;
                RaisePropertyChange("ColorLetra");
            }
        }
        #endregion

        #region Fecha
        private DateTime? _fecha;
        public DateTime? Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }


        public string FechaRender
        {
            get
            {
                // A null date renders as empty text. Otherwise the day and month get two digits
                // and the year four, and "/" is replaced by the current culture's date separator.
                if (Fecha == null)
                    return "";
                else
                    return Fecha.Value.ToString("dd/MM/yyyy");
            }
            set
            {
            }
        }


        #endregion

        #endregion

        #region Constructor
        public ItemNivel()
        {
            // Creates the empty child list for the new node. ColorLetra starts as "Black" to match
            // an unselected node.
            if (this.Detalle == null)
            {
                this.Detalle = new ListaItemNivel();
            }

            ColorLetra = "Black";
        }
        #endregion

        #region ClonarItem

        /// <summary>
        /// Se clona el item
        /// </summary>
        /// <returns>Devuelve el Item clonado</returns>
        public ItemNivel Clonar()
        {
            // Makes a shallow copy: Detalle is the same list instance, so children added to or
            // removed from the clone's list also change this node's. ItemPadre, IsExpanded,
            // IsSelected, Seleccionado, Fecha and the ExpandedEnd and Collapsed handlers are not
            // copied. Setting CargoHijos inside the initializer raises nothing, because the new
            // object has no ExpandedEnd handlers yet.
            ItemNivel clon = new ItemNivel()
            {
                Id = this.Id,
                Clave = this.Clave,
                Detalle = this.Detalle,
                Nombre = this.Nombre,
                NumeroHijos = this.NumeroHijos,
                NumeroNivel = this.NumeroNivel,
                Tipo = this.Tipo,
                NivelTree = this.NivelTree,
                IdEmpresa = this.IdEmpresa,
                IdSucursal = this.IdSucursal,
                CargoHijos = this.CargoHijos,
                LineaImpresion = this.LineaImpresion
            };

            if (Expanded != null)
            {
                // Assigns the same delegate chain, so handlers attached to the original's Expanded
                // also run when the clone expands.
                clon.Expanded = this.Expanded;
            }
            return clon;
        }
        #endregion

        #region EncontrarPadreMayor

        public ItemNivel ObtenerPadreMayor()
        {
            // Recurses up ItemPadre, and on the way each parent records the child it came from in
            // ItemHijoExpandir. For C under B under A, B.ItemHijoExpandir becomes C,
            // A.ItemHijoExpandir becomes B, and A is returned. A node without a parent returns
            // itself and changes nothing. The ItemPadre chain must end, or the recursion never
            // stops.
            ItemNivel padre = null;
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
        #endregion
    }
}
