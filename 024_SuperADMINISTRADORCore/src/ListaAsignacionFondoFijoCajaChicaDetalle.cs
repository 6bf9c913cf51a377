/*
 * Defines one serializable detail line of an AsignacionFondoFijoCajaChica, holding an id, an
 * amount, a start date and a link back to its parent assignment. It also defines an
 * ObservableCollection of such lines, which raises change notifications on add and remove.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsignacionFondoFijoCajaChicaDetalle
        {
            #region Atributos
            private long _id;
            private decimal _importe;
            private DateTime _fechaInicio;
            private AsignacionFondoFijoCajaChica _asignacionFondoFijoCajaChica;
            #endregion

            #region Propiedades
            [DataMember]
            public long Id
            {
                get { return _id; }
                set { _id = value; }
            }

            [DataMember]
            public decimal Importe
            {
                get { return _importe; }
                set { _importe = value; }
            }

            [DataMember]
            public DateTime FechaInicio
            {
                get { return _fechaInicio; }
                set { _fechaInicio = value; }
            }

            /// <summary>
            /// Read-only text built from FechaInicio with ToShortDateString on every read, so its
            /// pattern follows the current culture. It has no DataMember, so it is not serialized
            /// and is always recomputed from the transferred FechaInicio.
            /// </summary>
            public String FechaInicioRender
            {
                get { return (FechaInicio).ToShortDateString(); }
            }

            /// <summary>
            /// Back-reference to the parent with no [DataMember], so serialization does not follow
            /// it and a deserialized line has it null.
            /// </summary>
            public AsignacionFondoFijoCajaChica AsignacionFondoFijoCajaChica
            {
                get { return _asignacionFondoFijoCajaChica; }
                set { _asignacionFondoFijoCajaChica = value; }
            }
            #endregion
        }

        public class ListaAsignacionFondoFijoCajaChicaDetalle : ObservableCollection<AsignacionFondoFijoCajaChicaDetalle>
        {
            public ListaAsignacionFondoFijoCajaChicaDetalle()
            {

            }
        }
}
