/*
 * Holds a serializable row that links a PostProduccionDetalle to a CalificadordeProductoTerminado
 * and records a decimal value, an order, reference text, notes and a date. An observable list type
 * holds groups of these rows. The constructor keeps a new row from starting with a null
 * CalificadordeProductoTerminado. Only members marked DataMember are serialized, so the
 * PostProduccionDetalle link stays in memory.
 */
using System;
using System.Xml.XPath;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

using VelleLio.Base.Data;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CalificaPostProduccionDetalle
    {
        /// <summary>
        /// On a new instance the backing field is still null, so the check passes and a fresh
        /// CalificadordeProductoTerminado is assigned. DataContractSerializer does not run
        /// constructors when it deserializes, so a received row holds whatever the sender
        /// serialized for that member.
        /// </summary>
        public CalificaPostProduccionDetalle()
        {

            if (this.CalificadordeProductoTerminado == null)
            {
                this.CalificadordeProductoTerminado = new CalificadordeProductoTerminado();
            }
        }



        #region Campos

        private long _id;
        private PostProduccionDetalle _postProduccionDetalle;
        private CalificadordeProductoTerminado _calificadordeProductoTerminado;
        private string _observaciones;
        private string _referencia;
        private decimal _valor;
        private int _orden;
        /// <summary>
        /// FechaCalidad is non-nullable and reads DateTime.MinValue until it is set.
        /// </summary>
        private DateTime _fechaCalidad;

        #endregion Campos

        #region <Propiedades>

        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Without DataMember this link is dropped by serialization and comes back null on the
        /// receiving side.
        /// </summary>
        public PostProduccionDetalle PostProduccionDetalle
        {
            get { return _postProduccionDetalle; }
            set { _postProduccionDetalle = value; }
        }

        [DataMember()]
        public CalificadordeProductoTerminado CalificadordeProductoTerminado
        {
            get { return _calificadordeProductoTerminado; }
            set { _calificadordeProductoTerminado = value; }
        }

        [DataMember()]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember()]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [DataMember()]
        public decimal Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember()]
        public DateTime FechaCalidad
        {
            get { return _fechaCalidad; }
            set { _fechaCalidad = value; }
        }

        #endregion </Propiedades>
    }

    public class ListaCalificaPostProduccionDetalle : System.Collections.ObjectModel.ObservableCollection<CalificaPostProduccionDetalle>
    {

    }

}
