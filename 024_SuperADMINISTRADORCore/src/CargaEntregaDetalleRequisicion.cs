/*
 * Links a load-and-delivery detail to one requisition. It records the requesting branch, the
 * requested quantity with its unit, the requisition series, folio and id, and whether delivery is
 * finished. Every property is a direct get/set over its field. Every property except
 * CargaEntregaDetalle is a data member, so the reference to the detail is not serialized.
 */
using System;
using System.Runtime.Serialization;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CargaEntregaDetalleRequisicion
    {

        #region Declaraciones

            private Int64 _id;
            private Boolean _entregaFinalizada;
            /// <summary>
            /// This is excluded from the data contract, so a deserialized copy arrives with this
            /// reference null, and callers must reattach the detail if they need it.
            /// </summary>
            private CargaEntregaDetalle _cargaEntregaDetalle;
            private SucursalDTO _sucursalRequisicion;
            /// <summary>
            /// The requisition quantity is kept as a decimal in the unit given by UnidadMedida, and
            /// no range is checked here.
            /// </summary>
            private Decimal _cantidadRequisicion;
            private String _serieRequisicion;
            /// <summary>
            /// Folio and IdRequisicion are separate 64-bit values, and nothing here ties one to the
            /// other.
            /// </summary>
            private Int64 _folioRequisicion;
            private UnidadMedida _unidadMedida;
            private Int64 _idRequisicion;

        #endregion

        #region Metodos

            public CargaEntregaDetalleRequisicion()
            {

            }

        #endregion

        #region Propiedades

            [DataMember]
            public Int64 Id
            {
                get { return _id; }
                set { _id = value; }
            }

            [DataMember]
            public Boolean EntregaFinalizada
            {
                get { return _entregaFinalizada; }
                set { _entregaFinalizada = value; }
            }

            public CargaEntregaDetalle CargaEntregaDetalle
            {
                get { return _cargaEntregaDetalle; }
                set { _cargaEntregaDetalle = value; }
            }

            [DataMember]
            public SucursalDTO SucursalRequisicion
            {
                get { return _sucursalRequisicion; }
                set { _sucursalRequisicion = value; }
            }

            [DataMember]
            public Decimal CantidadRequisicion
            {
                get { return _cantidadRequisicion; }
                set { _cantidadRequisicion = value; }
            }

            [DataMember]
            public String SerieRequisicion
            {
                get { return _serieRequisicion; }
                set { _serieRequisicion = value; }
            }

            [DataMember]
            public Int64 FolioRequisicion
            {
                get { return _folioRequisicion; }
                set { _folioRequisicion = value; }
            }

            [DataMember]
            public UnidadMedida UnidadMedida
            {
                get { return _unidadMedida; }
                set { _unidadMedida = value; }
            }

            [DataMember]
            public Int64 IdRequisicion
            {
                get { return _idRequisicion; }
                set { _idRequisicion = value; }
            }

        #endregion

    }
}
