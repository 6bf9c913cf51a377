/*
 * Describes the setup of one report: its identity (Id, Clave, Nombre), three yes/no layout
 * options, and four option lists for content, first ordering, secondary ordering and filters. The
 * constructor fills each list with defaults, and every setter stores the value and passes its
 * property name to the inherited RaisePropertyChange. The read-only Render properties turn the
 * flags into "Si"/"No" text and give fixed captions for the lists. ListaReporteUtileria collects
 * configurations in an ObservableCollection.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Clase ReporteUtileria: Configuración de un reporte
    /// </summary>
    public class ReporteUtileria : PropertyChange
    {


        /// <summary>
        /// Each list is built only if it is still null, which is the case on a fresh object. A new
        /// configuration therefore starts with two content choices, two ordering choices, one
        /// secondary choice and an empty filter list, each assigned through its setter.
        /// </summary>
        public ReporteUtileria()
        {
            if (ContenidoDetalle == null)
            {
                ListaContenidoDetalle listaContenido = new ListaContenidoDetalle();
                // The content choices are Clave 1, labelled for totals, and Clave 2, labelled for
                // detail.
                listaContenido.Add(new ContenidoDetalle {Clave = 1,Nombre = "A Totales"});
                listaContenido.Add(new ContenidoDetalle { Clave = 2, Nombre = "A Detalle" });
                ContenidoDetalle = listaContenido;
            }

            if (OrdenadoPrimeroDetalle == null)
            {
                ListaOrdenadoPrimeroDetalle listaOrdenadoPrimero = new ListaOrdenadoPrimeroDetalle();
                // The first ordering offers Clave 1 ascending and Clave 2 descending.
                listaOrdenadoPrimero.Add(new OrdenadoPrimeroDetalle() { Clave = 1, Nombre = "Ascendente" });
                listaOrdenadoPrimero.Add(new OrdenadoPrimeroDetalle() { Clave = 2, Nombre = "Descendente" });
                OrdenadoPrimeroDetalle = listaOrdenadoPrimero;
            }

            if (DespuesPorDetalle == null)
            {
                ListaDespuesPorDetalle listaDespuesPor = new ListaDespuesPorDetalle();
                // The secondary ordering starts with only the "Ninguno" entry at Clave 1.
                listaDespuesPor.Add(new DespuesPorDetalle() { Clave = 1, Nombre = "Ninguno" });
                DespuesPorDetalle = listaDespuesPor;
            }


            if (FiltrosDetalle == null)
            {
                // Filters start as an empty list rather than null, so callers can add to or count
                // FiltrosDetalle without a null check.
                FiltrosDetalle = new ListaFiltrosDetalle();
            }
        }
        #region Propiedades
        int _id;
        int _clave;
        string _nombre;
        bool _tieneRangoFechas;
        bool _tieneSaltoEmpresaSucursal;
        bool _horizontal;
        ListaContenidoDetalle _contenidoDetalle;
        ListaOrdenadoPrimeroDetalle _ordenadoPrimeroDetalle;
        ListaDespuesPorDetalle _despuesPorDetalle;
        ListaFiltrosDetalle _filtrosDetalle;
       
        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        [DataMember()]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        [DataMember()]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        [DataMember()]
        public bool TieneRangoFechas
        {
            get { return _tieneRangoFechas; }
            set { _tieneRangoFechas = value; RaisePropertyChange("TieneRangoFechas"); }
        }
        [DataMember()]
        public bool TieneSaltoEmpresaSucursal
        {
            get { return _tieneSaltoEmpresaSucursal; }
            set { _tieneSaltoEmpresaSucursal = value; RaisePropertyChange("TieneSaltoEmpresaSucursal"); }
        }
        [DataMember()]
        public bool Horizontal
        {
            get { return _horizontal; }
            set { _horizontal = value; RaisePropertyChange("Horizontal"); }
        }
        /// <summary>
        /// Replacing a list through this setter discards the constructor's defaults. Adding to or
        /// removing from the list itself is reported by the ObservableCollection, not by this
        /// property.
        /// </summary>
        [DataMember()]
        public ListaContenidoDetalle ContenidoDetalle
        {
            get { return _contenidoDetalle; }
            set { _contenidoDetalle = value; RaisePropertyChange("ContenidoDetalle"); }
        }
        [DataMember()]
        public ListaOrdenadoPrimeroDetalle OrdenadoPrimeroDetalle
        {
            get { return _ordenadoPrimeroDetalle; }
            set { _ordenadoPrimeroDetalle = value; RaisePropertyChange("OrdenadoPrimeroDetalle"); }
        }
        [DataMember()]
        public ListaDespuesPorDetalle DespuesPorDetalle
        {
            get { return _despuesPorDetalle; }
            set { _despuesPorDetalle = value; RaisePropertyChange("DespuesPorDetalle"); }
        }
        [DataMember()]
        public ListaFiltrosDetalle FiltrosDetalle
        {
            get { return _filtrosDetalle; }
            set { _filtrosDetalle = value; RaisePropertyChange("FiltrosDetalle"); }
        }
        /// <summary>
        /// Turns the flag into text: false gives "No" and true gives "Si". It reads the field, so
        /// setting TieneRangoFechas raises only "TieneRangoFechas", not this property's name.
        /// </summary>
        public string TieneRangoFechasRender
        {
            get 
            {
                if (!_tieneRangoFechas)
                    return "No";
                else
                    return "Si"; 
                }
            set { }
        }
        public string TieneSaltoEmpresaSucursalRender
        {
            get
            {
                if (!_tieneSaltoEmpresaSucursal)
                    return "No";
                else
                    return "Si";
            }
            set { }
        }
        public string HorizontalRender
        {
            get {
                if (!_horizontal)
                    return "No";
                else
                    return "Si";
            }
            set { }
        }
        /// <summary>
        /// Returns the same fixed caption whatever the list holds, and the empty setter ignores any
        /// written value.
        /// </summary>
        public string ContenidoDetalleRender
        {
            get { return "Contenido"; }
            set { }
        }
        public string OrdenadoPrimeroDetalleRender
        {
            get { return "Ordenado"; }
            set { }
        }
        public string DespuesPorDetalleRender
        {
            get { return "DespuesPor"; }
            set { }
        }
        public string FiltrosDetalleRender
        {
            get { return "Filtros"; }
            set { }
        }
        #endregion
    }
    #region Collection
    /// <summary>
    /// Clase para una lista de ReporteUtileria
    /// </summary>
    public class ListaReporteUtileria : ObservableCollection<ReporteUtileria>
    {
    }
    #endregion
}
