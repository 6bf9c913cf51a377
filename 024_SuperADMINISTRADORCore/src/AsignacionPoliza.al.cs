/*
 * Holds one assignment record keyed by a year and a Mes value, with its list of
 * AsignacionPolizaDetalle lines. Only members marked DataMember are serialized, so the derived
 * RendeAnioClave label is not sent and is rebuilt from Anio and Clave wherever it is read.
 * ListaAsignacionPoliza wraps the type in a change-notifying ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsignacionPoliza
    {
        private Int32 _id;
        private Int32 _anio;
        private Mes _clave;
        private IList<AsignacionPolizaDetalle> _AsignacionPolizaDetalles;

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public Int32 Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public Mes Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public String RendeAnioClave
        {
            // Joins the year digits and Clave.Nombre with no separator, e.g. Anio 7 and Nombre
            // "abc" give "7abc"; Clave must be set first, because a null Clave makes this getter
            // throw.
            get { return Anio + Clave.Nombre; }
        }

        [DataMember]
        public IList<AsignacionPolizaDetalle> AsignacionPolizaDetalles
        {
            get { return _AsignacionPolizaDetalles; }
            set { _AsignacionPolizaDetalles = value; }
        }
    }

    public class ListaAsignacionPoliza : ObservableCollection<AsignacionPoliza> { }
}
