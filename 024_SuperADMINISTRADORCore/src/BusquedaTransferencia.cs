/*
 * Groups the criteria of a transfer search: company, branch, folio and transfer as text, a layout
 * file number, a payment type, an optional date range and a free-form condition string. Every
 * property is a data-contract member backed by its own field, and nothing links the fields to one
 * another.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BusquedaTransferencia
    {
        public BusquedaTransferencia()
	    {

	    }

        #region Propiedades
        private string _empresa;
        [DataMember]
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private string _sucursal;
        [DataMember]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private string _folio;
        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }


        private string _transferencia;
        [DataMember]
        public string Transferencia
        {
            get { return _transferencia; }
            set { _transferencia = value; }
        }

        /// <summary>
        /// ArchivoLayout and TipoPago are plain ints that default to zero, so an unset value reads
        /// as zero.
        /// </summary>
        private int _archivoLayout;
        [DataMember]
        public int ArchivoLayout
        {
            get { return _archivoLayout; }
            set { _archivoLayout = value; }
        }

        /// <summary>
        /// Nullable, so a missing start date can be told apart from DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaInicio;
        [DataMember]
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        /// <summary>
        /// Independent of FechaInicio: setting either one leaves the other unchanged, so callers
        /// that use both must keep them in step.
        /// </summary>
        private string _fechaInicioString;
        [DataMember]
        public string FechaInicioString
        {
            get { return _fechaInicioString; }
            set { _fechaInicioString = value; }
        }



        /// <summary>
        /// Follows the same pattern as the start date: null means no end date, and FechaFinString
        /// is stored separately.
        /// </summary>
        private DateTime? _fechaFin;
        [DataMember]
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        private string _fechaFinString;
        [DataMember]
        public string FechaFinString
        {
            get { return _fechaFinString; }
            set { _fechaFinString = value; }
        }


        /// <summary>
        /// Raw text stored as given; the class neither builds nor checks it.
        /// </summary>
        private string _strWhere;
        [DataMember]
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        private int _tipoPago;
        [DataMember]
        public int TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; }
        }

        #endregion
    }
}
