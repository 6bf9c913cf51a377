/*
 * Models a shipment guide: a Guia with company, branch, address, carrier and a list of GuiaDetalle
 * rows, plus an ObservableCollection type for each class. Every setter in Guia and GuiaDetalle
 * stores its value and calls RaisePropertyChange. A GuiaDetalle points back to its Guia and to a
 * VentaBusqueda, and NombreReceptor reads the client name from that VentaBusqueda. The render
 * properties turn row values into display text. A new Guia creates empty EmpresaDTO and
 * SucursalDTO objects, so Empresa and Sucursal are not null right after construction.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Guia : PropertyChange
    {
        #region Propiedades
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _folio;
        private string _numeroGuia;
        /// <summary>
        /// Weight, dimensions and contents are kept as free text, so no unit or number format is
        /// enforced here.
        /// </summary>
        private string _peso;
        private string _dimensiones;
        private string _contenido;
        private DateTime _fecha;
        private Direccion _direccion;
        private Paqueteria _paqueteria;
        /// <summary>
        /// Detalle starts as null because the constructor does not create the list. Callers must
        /// assign a ListaGuiaDetalle before they add rows to it.
        /// </summary>
        private ListaGuiaDetalle _detalle;
        private InformacionGenerica _informacionGenerica;

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        public int Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        public string NumeroGuia
        {
            get { return _numeroGuia; }
            set { _numeroGuia = value; RaisePropertyChange("NumeroGuia"); }
        }

        public string Peso
        {
            get { return _peso; }
            set { _peso = value; RaisePropertyChange("Peso"); }
        }

        public string Dimensiones
        {
            get { return _dimensiones; }
            set { _dimensiones = value; RaisePropertyChange("Dimensiones"); }
        }

        public string Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; RaisePropertyChange("Direccion"); }
        }

        public Paqueteria Paqueteria
        {
            get { return _paqueteria; }
            set { _paqueteria = value; RaisePropertyChange("Paqueteria"); }
        }

        public ListaGuiaDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; RaisePropertyChange("Detalle"); }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); }
        }

        #endregion

        #region Constructores
        /// <summary>
        /// At construction Id is still 0 and both references are null, so both branches always run.
        /// Each new Guia therefore gets a fresh EmpresaDTO and SucursalDTO, and a change is raised
        /// for each one as it is set. Direccion, Paqueteria, Detalle and InformacionGenerica stay
        /// null.
        /// </summary>
        public Guia()
        {

            if(Id == 0)
            {
                if (Empresa == null)
                { Empresa = new EmpresaDTO(); }

                if (Sucursal == null)
                { Sucursal = new SucursalDTO(); }
            }
        }
        #endregion
    }

    public class GuiaDetalle : PropertyChange
        {
        #region Atributos
         private int _id;
         /// <summary>
         /// Holds the sale this row refers to; NombreReceptor reads the client from it.
         /// </summary>
         private VentaBusqueda _ventaDetalle;
         private Decimal _totalComprobante;
         private Guia _guia;
         #endregion

        #region Propiedades

            public int Id 
            {
                get { return _id; } 
                set { _id = value;
                RaisePropertyChange("Id");
                }
            }
             
            public VentaBusqueda VentaDetalle 
            {
                get { return _ventaDetalle; }
                set
                {
                    _ventaDetalle = value;
                    RaisePropertyChange("VentaDetalle");
                }
            }
             
            public Decimal TotalComprobante 
            {
                get { return _totalComprobante; }
                set { _totalComprobante = value;
                RaisePropertyChange("TotalComprobante");
                }
            }

            public Guia Guia
            {
                get { return _guia; }
                set { _guia = value;
                RaisePropertyChange("");
                }
            }

            #endregion

        #region Redener

            /// <summary>
            /// Reads VentaDetalle.Cliente.Nombre with no null checks. Reading it before
            /// VentaDetalle and its Cliente are set throws NullReferenceException. The property has
            /// no setter, and no change is raised for it when VentaDetalle changes.
            /// </summary>
            public string NombreReceptor
            {
                get {
                    return VentaDetalle.Cliente.Nombre;
                }
            }

            /// <summary>
            /// Returns the same fixed relative image path for every row.
            /// </summary>
            public string EliminarRender
            {
                get
                {
                    return "Content/Imagenes/Popup/salir.png";
                }
            }

            /// <summary>
            /// Formats TotalComprobante with two decimals and group separators; for example,
            /// 1234.567 gives "1,234.57". The text is recomputed on each read, but setting
            /// TotalComprobante raises a change only under "TotalComprobante", not under this
            /// property.
            /// </summary>
            public string TotalComprobanteRender
            {
                get
                {
                    return TotalComprobante.ToString("#,##0.00");
                }
            }

        #endregion
        #region Constructores
            public GuiaDetalle()
            {

            }
            #endregion
        }

    /// <summary>
    /// A bindable collection of Guia objects that adds no members of its own.
    /// </summary>
    public class ListaGuia : System.Collections.ObjectModel.ObservableCollection<Guia>
    {
        
    }

    public class ListaGuiaDetalle : System.Collections.ObjectModel.ObservableCollection<GuiaDetalle>
    {
        
    }
}
