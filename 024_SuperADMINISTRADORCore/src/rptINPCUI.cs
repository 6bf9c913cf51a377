/*
 * Holds the parameters of a report as a data contract: report name, content and order codes,
 * company and branch text, date ranges for creation, change and removal, the user who prepares the
 * report and a where string. Every member serializes, and each property simply stores its field.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptINPCUI
    {
        private string _nombreReporte;
        /// <summary>
        /// Contenido and Orden are plain ints whose values this class does not limit.
        /// </summary>
        private int _contenido;
        private int _orden;
        private string _empresa;
        private string _sucursal;
        /// <summary>
        /// Each date bound is nullable, so any of the six may be left unset, and nothing checks
        /// that an Inicio comes before its Fin.
        /// </summary>
        private DateTime? _fechaAltaInicio;
        private DateTime? _fechaAltaFin;
        private DateTime? _fechaCambioInicio;
        private DateTime? _fechaCambioFin;
        /// <summary>
        /// Declared before its Inicio partner. Without an Order on DataMember,
        /// DataContractSerializer writes members alphabetically, so declaration order does not
        /// change the serialized form.
        /// </summary>
        private DateTime? _fechaBajaFin;
        private DateTime? _fechaBajaInicio;
        private string _usuarioElabora;
        /// <summary>
        /// Free text stored exactly as set; this class neither builds nor inspects it.
        /// </summary>
        private string _strWhere;

        [DataMember]
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        [DataMember]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// Company and branch are strings here, not the int ids used in rptGenerarPolizaUI.
        /// </summary>
        [DataMember]
        public string Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }

        [DataMember]
        public string Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
            }
        }

        [DataMember]
        public DateTime? FechaAltaInicio
        {
            get
            {
                return _fechaAltaInicio;
            }
            set
            {
                _fechaAltaInicio = value;
            }
        }

        [DataMember]
        public DateTime? FechaAltaFin
        {
            get
            {
                return _fechaAltaFin;
            }
            set
            {
                _fechaAltaFin = value;
            }
        }

        [DataMember]
        public DateTime? FechaCambioInicio
        {
            get
            {
                return _fechaCambioInicio;
            }
            set
            {
                _fechaCambioInicio = value;
            }
        }

        [DataMember]
        public DateTime? FechaCambioFin
        {
            get
            {
                return _fechaCambioFin;
            }
            set
            {
                _fechaCambioFin = value;
            }
        }

        [DataMember]
        public DateTime? FechaBajaFin
        {
            get
            {
                return _fechaBajaFin;
            }
            set
            {
                _fechaBajaFin = value;
            }
        }

        [DataMember]
        public DateTime? FechaBajaInicio
        {
            get
            {
                return _fechaBajaInicio;
            }
            set
            {
                _fechaBajaInicio = value;
            }
        }

        [DataMember]
        public string UsuarioElabora
        {
            get
            {
                return _usuarioElabora;
            }
            set
            {
                _usuarioElabora = value;
            }
        }

        /// <summary>
        /// Returns null until a value is set.
        /// </summary>
        [DataMember]
        public string StrWhere
        {
            get
            {
                return _strWhere;
            }
            set
            {
                _strWhere = value;
            }
        }
    }

}
