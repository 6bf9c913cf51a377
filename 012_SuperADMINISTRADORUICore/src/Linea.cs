/*
 * Extends Nivel with the values a product line needs: a parent Linea for building a tree, a
 * ClaseLinea, a CentroCosto, a c_ClaveProdServ key, a child count and nine LineaNivel values plus
 * LineaNivelId1. Setters store the value and call RaisePropertyChange with the property name. The
 * constructors give Centro, and in the id case Clase, an empty object so bindings reach a non-null
 * target. LineaVenta is a separate name and amount pair without change notification. ListaLinea
 * and ListaLineaVenta give both types a named ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class Linea : Nivel
    {
        /// <summary>
        /// Sets the inherited Id, then fills Clase and Centro with new empty objects if they are
        /// unset, so views reading their members find an object rather than null.
        /// </summary>
        public Linea(int id)
        {
            this.Id = id;
            if (this.Clase == null)
            {
                this.Clase = new ClaseLinea();
            }

            if (this.Centro == null)
            {
                this.Centro = new CentroCosto();
            }

        }
        /// <summary>
        /// Unlike the id constructor, this one fills only Centro; Clase stays null, so code reading
        /// Clase members after this constructor must check it first.
        /// </summary>
        public Linea()
        {
            if (this.Centro == null)
            {
                this.Centro = new CentroCosto();
            }
        }

        /// <summary>
        /// Padre points to the parent line, so lines can form a tree; nothing here keeps it in step
        /// with NumeroHijos or with the LineaNivel values.
        /// </summary>
        private Linea _padre;
        public Linea Padre
        {
            set 
            {
                this._padre = value;
                RaisePropertyChange("Padre");
            }
            get { return this._padre; }
        }

        private ClaseLinea _claseLinea;
        public ClaseLinea Clase
        {
            set
            {
                this._claseLinea = value;
                RaisePropertyChange("Clase");
            }
            get
            {
                return this._claseLinea;
            }
        }

        private CentroCosto _centro;
        public CentroCosto Centro
        {
            set
            {
                this._centro = value;
                RaisePropertyChange("Centro");
            }
            get
            {
                return this._centro;
            }
        }

        /// <summary>
        /// Neither constructor fills this key, so it is null until a caller sets it.
        /// </summary>
        private c_ClaveProdServ _claveProductoServicioSAT;
        public c_ClaveProdServ ClaveProductoServicioSAT
        {
            set
            {
                this._claveProductoServicioSAT = value;
                RaisePropertyChange("ClaveProductoServicioSAT");
            }
            get
            {
                return this._claveProductoServicioSAT;
            }
        }

        /// <summary>
        /// A stored count set by callers; it is not computed from any collection in this class, so
        /// it changes only when assigned.
        /// </summary>
        private int _numeroHijos;
        public int NumeroHijos
        {
            set
            {
                this._numeroHijos = value;
                RaisePropertyChange("NumeroHijos");
            }
            get { return this._numeroHijos; }
        }

        /// <summary>
        /// LineaNivel1 to LineaNivel9 and LineaNivelId1 are independent ints, each zero until set
        /// and each calling RaisePropertyChange with its own name; no rule here ties one level to
        /// another.
        /// </summary>
        private int _lineaNivel1;
        public int LineaNivel1
        {
            get
            {
                return this._lineaNivel1;
            }
            set
            {
                this._lineaNivel1 = value;
                RaisePropertyChange("LineaNivel1");
            }
        }

        private int _lineaNivel2;
        public int LineaNivel2
        {
            get
            {
                return this._lineaNivel2;
            }
            set
            {
                this._lineaNivel2 = value;
                RaisePropertyChange("LineaNivel2");
            }
        }

        private int _lineaNivel3;
        public int LineaNivel3
        {
            get
            {
                return this._lineaNivel3;
            }
            set
            {
                this._lineaNivel3 = value;
                RaisePropertyChange("LineaNivel3");
            }
        }

        private int _lineaNivel4;
        public int LineaNivel4
        {
            get
            {
                return this._lineaNivel4;
            }
            set
            {
                this._lineaNivel4 = value;
                RaisePropertyChange("LineaNivel4");
            }
        }

        private int _lineaNivel5;
        public int LineaNivel5
        {
            get
            {
                return this._lineaNivel5;
            }
            set
            {
                this._lineaNivel5 = value;
                RaisePropertyChange("LineaNivel5");
            }
        }

        private int _lineaNivel6;
        public int LineaNivel6
        {
            get
            {
                return this._lineaNivel6;
            }
            set
            {
                this._lineaNivel6 = value;
                RaisePropertyChange("LineaNivel6");
            }
        }

        private int _lineaNivel7;
        public int LineaNivel7
        {
            get
            {
                return this._lineaNivel7;
            }
            set
            {
                this._lineaNivel7 = value;
                RaisePropertyChange("LineaNivel7");
            }
        }

        private int _lineaNivel8;
        public int LineaNivel8
        {
            get
            {
                return this._lineaNivel8;
            }
            set
            {
                this._lineaNivel8 = value;
                RaisePropertyChange("LineaNivel8");
            }
        }

        private int _lineaNivel9;
        public int LineaNivel9
        {
            get
            {
                return this._lineaNivel9;
            }
            set
            {
                this._lineaNivel9 = value;
                RaisePropertyChange("LineaNivel9");
            }
        }

        private int _lineaNivelId1;
        public int LineaNivelId1
        {
            get
            {
                return this._lineaNivelId1;
            }
            set
            {
                this._lineaNivelId1 = value;
                RaisePropertyChange("LineaNivelId1");
            }
        }
    }

    /// <summary>
    /// Name and amount pair with no base class and no RaisePropertyChange calls, so later edits to
    /// Nombre or Importe raise no property change events from this class.
    /// </summary>
    public class LineaVenta
    {
        private string  _nombre;
        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }

        /// <summary>
        /// Importe is a decimal and starts at zero until assigned.
        /// </summary>
        private decimal _importe;
        public decimal Importe
        {
            get { return this._importe; }
            set { this._importe = value; }
        }
    }

    /// <summary>
    /// Named ObservableCollection of LineaVenta; adding or removing items raises collection events,
    /// while edits inside an item do not.
    /// </summary>
    public class ListaLineaVenta : System.Collections.ObjectModel.ObservableCollection<LineaVenta>
    {
        public ListaLineaVenta()
        {
        }
    }

    /// <summary>
    /// Named ObservableCollection of Linea for binding lists of lines.
    /// </summary>
    public class ListaLinea : System.Collections.ObjectModel.ObservableCollection<Linea>
    {
        public ListaLinea()
        {
        }
    }
}
