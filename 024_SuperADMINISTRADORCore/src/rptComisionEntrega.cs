/*
 * Flat row for a delivery commission report. Each row copies ids, keys and names for company,
 * branch, driver, vendor, client, article, line, subline and foreign destination, along with
 * invoice data, dispatch data, quantities and commission figures. Nothing here loads related
 * objects or computes anything: every property returns exactly what was stored, so totals,
 * percentages and per-participant splits come from the code that fills the rows. EsPorTonelada,
 * SerieFolio, PorcentajePagado, ComisionPorTonelada, EntradaId, EntradaFolio and
 * TipoChoferAyudante carry no [DataMember] and drop out of data-contract serialization.
 * rptComisionTotalesPorcentajes holds a per-vendor summary and has no serialization attributes.
 */
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptComisionEntrega
    {
        /// <summary>
        /// Fields have no access modifier, so they are private. The row holds only numbers,
        /// strings, dates and one enumTipoChoferAyudante value, never references to other report or
        /// entity objects.
        /// </summary>
        int _empresaId;
        int _empresaClave;
        string _empresaNombre;
        int _sucursalId;
        int _sucursalClave;
        string _sucursalNombre;
        int _choferId;
        int _choferClave;
        string _choferNombre;
        int _folioSalida;
        /// <summary>
        /// Most ids are int, but FacturaId, ArticuloId and EntradaId are long, so the query or
        /// mapping that fills them must supply matching types.
        /// </summary>
        long _facturaId;
        string _facturaSerie;
        int _facturaFolio;
        DateTime _facturaFecha;
        decimal _facturaImporte;
        int _clienteId;
        int _clienteClave;
        string _clienteNombre;
        long _articuloId;
        /// <summary>
        /// ArticuloClave, LineaClave and SubLineaClave are strings, while the company, branch,
        /// driver, client, destination and vendor keys are int, so only the article and line keys
        /// can hold non-numeric codes.
        /// </summary>
        string _articuloClave;
        string _articuloNombre;
        decimal _comision;
        decimal _cantidad;
        decimal _importe;
        /// <summary>
        /// A count stored as given; no property here divides by it or splits Comision among
        /// participants.
        /// </summary>
        int _participantes;
        int _destinoForaneoId;
        int _destinoForaneoClave;
        string _destinoForaneoNombre;
        decimal _destinoForaneoComision;

        /// <summary>
        /// Kept apart from FacturaFecha, so a row can carry a dispatch date that differs from its
        /// invoice date.
        /// </summary>
        DateTime _fechaSalida;
        long _entradaId;
        long _entradaFolio;
        enumTipoChoferAyudante _tipoChoferAyudante;

        int _lineaId;
        string _lineaClave;
        string _lineaNombre;
        int _subLineaId;
        string _subLineaClave;
        string _subLineaNombre;
        /// <summary>
        /// Kilos and Margen are stored decimals; nothing in this class converts, totals or relates
        /// them to Importe.
        /// </summary>
        decimal _kilos;
        decimal _margen;
        decimal _comisionPorcentaje;

        /// <summary>
        /// The vendor triple sits beside the driver triple, so one row can name both a vendor and a
        /// driver.
        /// </summary>
        int _vendedorId;
        int _vendedorClave;
        string _vendedorNombre;

        /// <summary>
        /// A plain flag; no getter switches between ComisionPorTonelada and ComisionPorcentaje
        /// based on it, so that choice is made where the row is filled.
        /// </summary>
        public bool EsPorTonelada { get; set; }
        public string SerieFolio { get; set; }
        /// <summary>
        /// Serialized with the row, but no getter in this class reads it.
        /// </summary>
        [DataMember]
        public bool Resumen { get; set; }

        [DataMember]
        public int LineaId
        {
            get
            {
                return _lineaId;
            }

            set
            {
                _lineaId = value;
            }
        }

        [DataMember]
        public string LineaClave
        {
            get
            {
                return _lineaClave;
            }

            set
            {
                _lineaClave = value;
            }
        }
        [DataMember]
        public string LineaNombre
        {
            get
            {
                return _lineaNombre;
            }

            set
            {
                _lineaNombre = value;
            }
        }

        [DataMember]
        public int SubLineaId
        {
            get
            {
                return _subLineaId;
            }

            set
            {
                _subLineaId = value;
            }
        }

        [DataMember]
        public string SubLineaClave
        {
            get
            {
                return _subLineaClave;
            }

            set
            {
                _subLineaClave = value;
            }
        }


        [DataMember]
        public string SubLineaNombre
        {
            get
            {
                return _subLineaNombre;
            }

            set
            {
                _subLineaNombre = value;
            }
        }

        [DataMember]
        public decimal Kilos
        {
            get
            {
                return _kilos;
            }

            set
            {
                _kilos = value;
            }
        }


        [DataMember]
        public decimal Margen
        {
            get
            {
                return _margen;
            }

            set
            {
                _margen = value;
            }
        }

        /// <summary>
        /// Not serialized and independent of ComisionPorcentaje; both are stored as given.
        /// </summary>
        public decimal PorcentajePagado { get; set; }

        [DataMember]
        public decimal ComisionPorcentaje
        {
            get
            {
                return _comisionPorcentaje;
            }

            set
            {
                _comisionPorcentaje = value;
            }
        }

        /// <summary>
        /// Not serialized; nothing here relates it to Kilos or Comision.
        /// </summary>
        public decimal ComisionPorTonelada { get; set; }




        [DataMember]
        public int VendedorId
        {
            get
            {
                return _vendedorId;
            }

            set
            {
                _vendedorId = value;
            }
        }
        [DataMember]
        public int VendedorClave
        {
            get
            {
                return _vendedorClave;
            }

            set
            {
                _vendedorClave = value;
            }
        }
        [DataMember]
        public string VendedorNombre
        {
            get
            {
                return _vendedorNombre;
            }

            set
            {
                _vendedorNombre = value;
            }
        }


        [DataMember]
        public int EmpresaId
        {
            get
            {
                return _empresaId;
            }

            set
            {
                _empresaId = value;
            }
        }

        [DataMember]
        public int EmpresaClave
        {
            get
            {
                return _empresaClave;
            }

            set
            {
                _empresaClave = value;
            }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }

            set
            {
                _empresaNombre = value;
            }
        }

        [DataMember]
        public int SucursalId
        {
            get
            {
                return _sucursalId;
            }

            set
            {
                _sucursalId = value;
            }
        }

        [DataMember]
        public int SucursalClave
        {
            get
            {
                return _sucursalClave;
            }

            set
            {
                _sucursalClave = value;
            }
        }

        [DataMember]
        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }

            set
            {
                _sucursalNombre = value;
            }
        }

        [DataMember]
        public int ChoferId
        {
            get
            {
                return _choferId;
            }

            set
            {
                _choferId = value;
            }
        }

        [DataMember]
        public int ChoferClave
        {
            get
            {
                return _choferClave;
            }

            set
            {
                _choferClave = value;
            }
        }

        [DataMember]
        public string ChoferNombre
        {
            get
            {
                return _choferNombre;
            }

            set
            {
                _choferNombre = value;
            }
        }

        [DataMember]
        public int FolioSalida
        {
            get
            {
                return _folioSalida;
            }

            set
            {
                _folioSalida = value;
            }
        }

        [DataMember]
        public long FacturaId
        {
            get
            {
                return _facturaId;
            }

            set
            {
                _facturaId = value;
            }
        }

        [DataMember]
        public string FacturaSerie
        {
            get
            {
                return _facturaSerie;
            }

            set
            {
                _facturaSerie = value;
            }
        }

        [DataMember]
        public int FacturaFolio
        {
            get
            {
                return _facturaFolio;
            }

            set
            {
                _facturaFolio = value;
            }
        }

        [DataMember]
        public DateTime FacturaFecha
        {
            get
            {
                return _facturaFecha;
            }

            set
            {
                _facturaFecha = value;
            }
        }

        [DataMember]
        public decimal FacturaImporte
        {
            get
            {
                return _facturaImporte;
            }

            set
            {
                _facturaImporte = value;
            }
        }

        [DataMember]
        public int ClienteId
        {
            get
            {
                return _clienteId;
            }

            set
            {
                _clienteId = value;
            }
        }

        [DataMember]
        public int ClienteClave
        {
            get
            {
                return _clienteClave;
            }

            set
            {
                _clienteClave = value;
            }
        }

        [DataMember]
        public string ClienteNombre
        {
            get
            {
                return _clienteNombre;
            }

            set
            {
                _clienteNombre = value;
            }
        }

        [DataMember]
        public long ArticuloId
        {
            get
            {
                return _articuloId;
            }

            set
            {
                _articuloId = value;
            }
        }

        [DataMember]
        public string ArticuloClave
        {
            get
            {
                return _articuloClave;
            }

            set
            {
                _articuloClave = value;
            }
        }

        [DataMember]
        public string ArticuloNombre
        {
            get
            {
                return _articuloNombre;
            }

            set
            {
                _articuloNombre = value;
            }
        }

        /// <summary>
        /// Comision, Cantidad and Importe are independent stored values; no getter derives one from
        /// another.
        /// </summary>
        [DataMember]
        public decimal Comision
        {
            get
            {
                return _comision;
            }

            set
            {
                _comision = value;
            }
        }

        [DataMember]
        public decimal Cantidad
        {
            get
            {
                return _cantidad;
            }

            set
            {
                _cantidad = value;
            }
        }

        [DataMember]
        public decimal Importe
        {
            get
            {
                return _importe;
            }

            set
            {
                _importe = value;
            }
        }

        [DataMember]
        public int Participantes
        {
            get
            {
                return _participantes;
            }

            set
            {
                _participantes = value;
            }
        }

        [DataMember]
        public int DestinoForaneoId
        {
            get
            {
                return _destinoForaneoId;
            }

            set
            {
                _destinoForaneoId = value;
            }
        }

        [DataMember]
        public int DestinoForaneoClave
        {
            get
            {
                return _destinoForaneoClave;
            }

            set
            {
                _destinoForaneoClave = value;
            }
        }

        [DataMember]
        public string DestinoForaneoNombre
        {
            get
            {
                return _destinoForaneoNombre;
            }

            set
            {
                _destinoForaneoNombre = value;
            }
        }

        /// <summary>
        /// A destination commission kept separate from Comision; this class never adds the two.
        /// </summary>
        [DataMember]
        public decimal DestinoForaneoComision
        {
            get
            {
                return _destinoForaneoComision;
            }

            set
            {
                _destinoForaneoComision = value;
            }
        }

        [DataMember]
        public DateTime FechaSalida
        {
            get
            {
                return _fechaSalida;
            }

            set
            {
                _fechaSalida = value;
            }
        }

        /// <summary>
        /// EntradaId, EntradaFolio and TipoChoferAyudante are not serialized, so they exist only on
        /// the side that filled the row.
        /// </summary>
        public long EntradaId
        {
            get
            {
                return _entradaId;
            }

            set
            {
                _entradaId = value;
            }
        }

        public long EntradaFolio
        {
            get
            {
                return _entradaFolio;
            }

            set
            {
                _entradaFolio = value;
            }
        }

        public enumTipoChoferAyudante TipoChoferAyudante
        {
            get
            {
                return _tipoChoferAyudante;
            }

            set
            {
                _tipoChoferAyudante = value;
            }
        }
    }

    /// <summary>
    /// Per-vendor summary with auto-properties only; every value is set by the caller.
    /// </summary>
    public class rptComisionTotalesPorcentajes
    {


        public int ClaveVendedor { get;set; }
        public string NombreVendedor { get; set; }
        /// <summary>
        /// A text label, not a day count or a date.
        /// </summary>
        public string NombreDias { get; set; }
     
        public decimal Pagos { get; set; }
        public decimal Comision { get; set; }

        public decimal Salario { get; set; }
        /// <summary>
        /// Stored rather than computed from Pagos, Comision and Salario, so the code that fills the
        /// row keeps it consistent with them.
        /// </summary>
        public decimal DiferenciaPagar { get; set; }

    }
}
