/*
 * Carries the result of a taxpayer lookup as a data contract: key, name, RFC and status, a record
 * count, related client and supplier text, raw XML, a match flag, and UUIDs and URLs held as
 * single strings. Each property is a DataMember named after the property, so renaming one changes
 * the serialized contract. ListaConsultaContribuyente gives a change-notifying collection of these
 * results.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConsultaContribuyente
    {
        public ConsultaContribuyente() { }

        #region Declarations
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private String _rFC;

        private String _situacion;

        /// <summary>
        /// A stored count, set independently of how many items a ListaConsultaContribuyente holds.
        /// </summary>
        private Int32 _totalRegistros;

        private String _clientes;
        private String _proveedores;

        private String _xML;

        /// <summary>
        /// Defaults to false, so a result counts as no match until this is set.
        /// </summary>
        private Boolean _coincidencia;
        
        /// <summary>
        /// UUIDs and URLs are each one string; any separator between entries is chosen by the
        /// writer, and this class does not split them.
        /// </summary>
        private String _uUIds;

        private String _uRLs;

        #endregion

        #region Properties
        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }



        [DataMember]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public String RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }

        [DataMember]
        public String Situacion
        {
            get { return _situacion; }
            set { _situacion = value; }
        }

        [DataMember]
        public Int32 TotalRegistros
        {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        [DataMember]
        public String Clientes
        {
            get { return _clientes; }
            set { _clientes = value; }
        }

        [DataMember]
        public String Proveedores
        {
            get { return _proveedores; }
            set { _proveedores = value; }
        }

        [DataMember]
        public String XML
        {
            get { return _xML; }
            set { _xML = value; }
        }

        [DataMember]
        public Boolean Coincidencia
        {
            get { return _coincidencia; }
            set { _coincidencia = value; }
        }


        [DataMember]
        public String UUIDs
        {
            get { return _uUIds; }
            set { _uUIds = value; }
        }

        [DataMember]
        public String URLs
        {
            get { return _uRLs; }
            set { _uRLs = value; }
        }


        #endregion

    }

    public class ListaConsultaContribuyente : ObservableCollection<ConsultaContribuyente>
    {
    }
}
