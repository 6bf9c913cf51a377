/*
 * Holds the options for a commission detail report: the date range with its display strings,
 * layout choices (content, order, page breaks by company or branch), a text filter, and selections
 * for company, branch, seller, excluded customer and five line levels. Every member is plain
 * storage with no logic, so the code that builds the report must keep related fields consistent.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class rptComisionesDetalleUI
    {
        /// <summary>
        /// The render strings are separate from _fechaInicio and _fechaFin, and no code here
        /// formats one from the other, so setting only the DateTime values leaves the text null.
        /// </summary>
        string _fechaInicioRender;
        string _fechaFinRender;
        string _nombreReporte;
        DateTime _fechaInicio;
        DateTime _fechaFin;
        /// <summary>
        /// Contenido and Orden are ints whose codes are not defined in this class, and both default
        /// to 0.
        /// </summary>
        int _contenido;
        int _orden;
        /// <summary>
        /// Both default to false, so there is no break per company or branch unless a caller sets
        /// one.
        /// </summary>
        bool _saltoEmpresa;
        bool _saltoSucursal;
        /// <summary>
        /// _strWhere is held verbatim as text, and this class neither builds nor checks it.
        /// </summary>
        string _strWhere;
        string _rangoFechas;

        /// <summary>
        /// Company, branch, seller and excluded customer are plain strings, so how several
        /// selections are written into one value is left to the caller.
        /// </summary>
        string _empresa;
        string _sucursal;
        string _vendedor;
        string _excluirCliente;
        /// <summary>
        /// These are five separate line-level strings, with no rule that a lower level be set only
        /// after a higher one.
        /// </summary>
        string _lineaNivel1;
        string _lineaNivel2;
        string _lineaNivel3;
        string _lineaNivel4;
        string _lineaNivel5;
        
        /// <summary>
        /// These auto-properties have no fields declared above; ComisionPorTonelada, Resumen and
        /// EsExcel default to false.
        /// </summary>
        [DataMember]
        public bool ComisionPorTonelada { get; set; }
        /// <summary>
        /// ClaveVendedor is a string alongside the Vendedor string below, and nothing links the
        /// two.
        /// </summary>
        [DataMember]
        public string ClaveVendedor
        {
            get;
            set;
        }
        
        [DataMember]
        public bool Resumen
        {
            get;
            set;
        }


        [DataMember]
        public string FechaInicioRender
        {
            get
            {
                return _fechaInicioRender;
            }
            set
            {
                _fechaInicioRender = value;
            }
        }

        [DataMember]
        public bool EsExcel
        {
            get;
            set;
        }
        

        [DataMember]
        public string FechaFinRender
        {
            get
            {
                return _fechaFinRender;
            }
            set
            {
                _fechaFinRender = value;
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

        /// <summary>
        /// FechaInicio and FechaFin default to DateTime.MinValue when never set, and nothing checks
        /// that the start precedes the end.
        /// </summary>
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
        
        [DataMember]
        public int Contenido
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
        public int Orden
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

        /// <summary>
        /// RangoFechas is a third text form of the range and is also independent of the DateTime
        /// bounds.
        /// </summary>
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
        public string ExcluirCliente
        {
            get
            {
                return _excluirCliente;
            }
            set
            {
                _excluirCliente = value;
            }
        }

        [DataMember]
        public string LineaNivel1
        {
            get
            {
                return _lineaNivel1;
            }
            set
            {
                _lineaNivel1 = value;
            }
        }

        [DataMember]
        public string LineaNivel2
        {
            get
            {
                return _lineaNivel2;
            }
            set
            {
                _lineaNivel2 = value;
            }
        }

        [DataMember]
        public string LineaNivel3
        {
            get
            {
                return _lineaNivel3;
            }
            set
            {
                _lineaNivel3 = value;
            }
        }

        [DataMember]
        public string LineaNivel4
        {
            get
            {
                return _lineaNivel4;
            }
            set
            {
                _lineaNivel4 = value;
            }
        }

        [DataMember]
        public string LineaNivel5
        {
            get
            {
                return _lineaNivel5;
            }
            set
            {
                _lineaNivel5 = value;
            }
        }
    }
}
