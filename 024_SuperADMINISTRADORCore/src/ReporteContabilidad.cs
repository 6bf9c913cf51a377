/*
 * Describes one accounting report definition: its identity, a Reporte text, a flag for whether it
 * takes a date range, and four detail lists for contents, first ordering, secondary ordering and
 * filters. The constructor gives every list an empty List, so a new instance can be filled with
 * Add straight away. ListaReporteContabilidad is an ObservableCollection of these definitions, so
 * it raises change events when items are added, removed or replaced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ReporteContabilidad
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _reporte;
        private Boolean _tieneRangoFechas;

        private IList<ContenidoDetalleContabilidad> _contenidoDetalle;
        private IList<OrdenadoPrimeroDetalleContabilidad> _ordenadoPrimeroDetalle;
        private IList<DespuesPorDetalleContabilidad> _despuesPorDetalle;
        private IList<FiltrosDetalleContabilidad> _filtrosDetalle;

        /// <summary>
        /// On a freshly built object all four properties are null, so each check passes and each
        /// list becomes empty. DataContractSerializer does not run constructors, so a deserialized
        /// instance keeps null for any list that is missing from the payload.
        /// </summary>
        public ReporteContabilidad()
        {
            if (ContenidoDetalle == null) ContenidoDetalle = new List<ContenidoDetalleContabilidad>();
            if (OrdenadoPrimeroDetalle == null) OrdenadoPrimeroDetalle = new List<OrdenadoPrimeroDetalleContabilidad>();
            if (DespuesPorDetalle == null) DespuesPorDetalle = new List<DespuesPorDetalleContabilidad>();
            if (FiltrosDetalle == null) FiltrosDetalle = new List<FiltrosDetalleContabilidad>();
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string Reporte
        {
            get { return _reporte; }
            set { _reporte = value; }
        }
        [DataMember]
        public Boolean TieneRangoFechas
        {
            get { return _tieneRangoFechas; }
            set { _tieneRangoFechas = value; }
        }
        /// <summary>
        /// The list setters accept null or any IList and replace the constructor's empty list. A
        /// fixed-size list such as an array throws on Add.
        /// </summary>
        [DataMember]
        public IList<ContenidoDetalleContabilidad> ContenidoDetalle
        {
            get { return _contenidoDetalle; }
            set { _contenidoDetalle = value; }
        }
        [DataMember]
        public IList<OrdenadoPrimeroDetalleContabilidad> OrdenadoPrimeroDetalle
        {
            get { return _ordenadoPrimeroDetalle; }
            set { _ordenadoPrimeroDetalle = value; }
        }

        [DataMember]
        public IList<DespuesPorDetalleContabilidad> DespuesPorDetalle
        {
            get { return _despuesPorDetalle; }
            set { _despuesPorDetalle = value; }
        }

        [DataMember]
        public IList<FiltrosDetalleContabilidad> FiltrosDetalle
        {
            get { return _filtrosDetalle; }
            set { _filtrosDetalle = value; }
        }
    }

    public class ListaReporteContabilidad : ObservableCollection<ReporteContabilidad>
    {
    }
}
