/*
 * Carries the parameter set for a report as one serializable object: a name, a start and end date,
 * integer codes for content and ordering, two boolean break flags, a currency flag, a detail flag
 * and many string filters. Every property is a plain field accessor with no validation, defaults
 * or links between members. The consumer alone gives meaning to the integer codes and string
 * filters. All members except StrOrdeyBy are DataMembers, so that one string is dropped when the
 * object is passed through DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptComisionesLinea
    {
        public rptComisionesLinea()
        {
        }

        /// <summary>
        /// Booleans default to false, so a new instance starts with DetComAnt, MonedaNacional,
        /// SaltoEmpresa and SaltoSucursal all off.
        /// </summary>
        private bool _detComAnt;
        private string _nombreReporte;
        /// <summary>
        /// FechaInicio and FechaFin are not checked against each other; an end before the start is
        /// stored as given. Unset, both are DateTime.MinValue.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, Orden, OrdenadoPor and OrdenadoPor2 are bare Int32 codes with no enum or
        /// range check. Their default is 0, so a consumer must treat 0 as either a valid choice or
        /// "not chosen".
        /// </summary>
        private Int32 _contenido;
        private bool _monedaNacional;
        private Int32 _orden;
        private Int32 _ordenadoPor;
        private Int32 _ordenadoPor2;
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        /// <summary>
        /// Filter strings default to null. Null and empty are distinct values here; nothing
        /// normalizes one into the other.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _serie;
        private string _folio;
        /// <summary>
        /// EstadoSAT is a string in this class, while rptVerificadorComprobantesTesoreria keeps a
        /// member of the same name as Int32. Code moving values between the two must convert.
        /// </summary>
        private string _estadoSAT;
        private string _cliente;
        private string _nivelSocioEconomico;
        private string _moneda;
        private string _vendedor;
        private string _trabajador;
        private string _categoriaArticulo;
        private string _tipoArticulo;
        private string _usuarioElabora;
        /// <summary>
        /// StrWhere, RangoFechas and StrOrdeyBy are free text kept as given. No property here
        /// builds or parses them from the other members.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// RangoFechas is not derived from FechaInicio and FechaFin. If the dates change, the
        /// caller must update this text too or the two will disagree.
        /// </summary>
        private string _rangoFechas;
        private string _strOrdeyBy;        

        [DataMember]
        public bool DetComAnt
       {
               get
               {
                  return _detComAnt;
               }

               set
               {
                  _detComAnt = value;
               }
       }

        [DataMember]
        public string NombreReporte
       {
               get
               {
                  return _nombreReporte;
               }

               set
               {
                  _nombreReporte = value;
               }
       }

        [DataMember]
        public DateTime FechaInicio
       {
               get
               {
                  return _fechaInicio;
               }

               set
               {
                  _fechaInicio = value;
               }
       }

        [DataMember]
        public DateTime FechaFin
       {
               get
               {
                  return _fechaFin;
               }

               set
               {
                  _fechaFin = value;
               }
       }

        /// <summary>
        /// Plain Int32 code; any value, including negative ones, is stored.
        /// </summary>
        [DataMember]
        public Int32 Contenido
       {
               get
               {
                  return _contenido;
               }

               set
               {
                  _contenido = value;
               }
       }

        [DataMember]
        public bool MonedaNacional
       {
               get
               {
                  return _monedaNacional;
               }

               set
               {
                  _monedaNacional = value;
               }
       }

        [DataMember]
        public Int32 Orden
       {
               get
               {
                  return _orden;
               }

               set
               {
                  _orden = value;
               }
       }

        [DataMember]
        public Int32 OrdenadoPor
       {
               get
               {
                  return _ordenadoPor;
               }

               set
               {
                  _ordenadoPor = value;
               }
       }

        /// <summary>
        /// A second ordering code beside OrdenadoPor. The class does not require it to differ from
        /// the first or to be set only when the first is.
        /// </summary>
        [DataMember]
        public Int32 OrdenadoPor2
       {
               get
               {
                  return _ordenadoPor2;
               }

               set
               {
                  _ordenadoPor2 = value;
               }
       }

        [DataMember]
        public bool SaltoEmpresa
       {
               get
               {
                  return _saltoEmpresa;
               }

               set
               {
                  _saltoEmpresa = value;
               }
       }

        [DataMember]
        public bool SaltoSucursal
       {
               get
               {
                  return _saltoSucursal;
               }

               set
               {
                  _saltoSucursal = value;
               }
       }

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
        public string TipoComprobante
       {
               get
               {
                  return _tipoComprobante;
               }

               set
               {
                  _tipoComprobante = value;
               }
       }

        [DataMember]
        public string Serie
       {
               get
               {
                  return _serie;
               }

               set
               {
                  _serie = value;
               }
       }

        /// <summary>
        /// Folio is kept as text here, so leading zeros or ranges survive; any numeric meaning is
        /// up to the consumer.
        /// </summary>
        [DataMember]
        public string Folio
       {
               get
               {
                  return _folio;
               }

               set
               {
                  _folio = value;
               }
       }

        [DataMember]
        public string EstadoSAT
       {
               get
               {
                  return _estadoSAT;
               }

               set
               {
                  _estadoSAT = value;
               }
       }

        [DataMember]
        public string Cliente
       {
               get
               {
                  return _cliente;
               }

               set
               {
                  _cliente = value;
               }
       }

        [DataMember]
        public string NivelSocioEconomico
       {
               get
               {
                  return _nivelSocioEconomico;
               }

               set
               {
                  _nivelSocioEconomico = value;
               }
       }

        [DataMember]
        public string Moneda
       {
               get
               {
                  return _moneda;
               }

               set
               {
                  _moneda = value;
               }
       }

        [DataMember]
        public string Vendedor
       {
               get
               {
                  return _vendedor;
               }

               set
               {
                  _vendedor = value;
               }
       }

        [DataMember]
        public string Trabajador
       {
               get
               {
                  return _trabajador;
               }

               set
               {
                  _trabajador = value;
               }
       }

        [DataMember]
        public string CategoriaArticulo
       {
               get
               {
                  return _categoriaArticulo;
               }

               set
               {
                  _categoriaArticulo = value;
               }
       }

        [DataMember]
        public string TipoArticulo
       {
               get
               {
                  return _tipoArticulo;
               }

               set
               {
                  _tipoArticulo = value;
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
        /// Serialized verbatim like the other filters; the class does no escaping or checking of
        /// its content.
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

        [DataMember]
        public string RangoFechas
       {
               get
               {
                  return _rangoFechas;
               }

               set
               {
                  _rangoFechas = value;
               }
       }

        /// <summary>
        /// The only member of this class without DataMember. A serialized copy arrives with
        /// StrOrdeyBy null, so a receiver that needs it must set it again.
        /// </summary>
        public string StrOrdeyBy
       {
               get
               {
                  return _strOrdeyBy;
               }

               set
               {
                  _strOrdeyBy = value;
               }
       }
    }
}
