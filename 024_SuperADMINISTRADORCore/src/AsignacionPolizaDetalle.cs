/*
 * Serializable record for one dated entry of an AsignacionPoliza. It holds an id, an integer
 * number, and start and end dates, plus a link to its parent. The two Render properties turn the
 * dates into short date strings for display. The class is marked DataContract, so only members
 * with DataMember are serialized. The render strings and the parent link are therefore not sent.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsignacionPolizaDetalle
    {
        private long _id;
        private int _numeroPoliza;
        private DateTime _fechaInicio; 
        private DateTime _fechaFin;
        private AsignacionPoliza _asignacionPoliza;


        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }




        /// <summary>
        /// Formatted with the current culture's short date pattern on every read. An unset date is
        /// DateTime.MinValue, so under en-US it shows as 1/1/0001.
        /// </summary>
        public string FechaInicioRender
        {
            get { return this.FechaInicio.ToShortDateString(); }
        }



        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        public string FechaFinRender
        {
            get { return this.FechaFin.ToShortDateString(); }
        }

        /// <summary>
        /// Has no DataMember, so the data contract serializer skips it and a deserialized detail
        /// arrives with a null parent.
        /// </summary>
        public AsignacionPoliza AsignacionPoliza
        {
            get { return _asignacionPoliza; }
            set { _asignacionPoliza = value; }
        }


      

    }



    /// <summary>
    /// ObservableCollection raises CollectionChanged on each add, remove or replace, so anything
    /// bound to this list sees the changes. The class adds no members of its own.
    /// </summary>
    public class ListaAsignacionPolizaDetalle : System.Collections.ObjectModel.ObservableCollection<AsignacionPolizaDetalle>
    {
    }
}
