/*
 * Represents one line of a commission report: company, branch, sale, client, product line and
 * sub-line, seller, and commission figures, stored as data-contract members. Most properties only
 * read and write a private field. SerieFolio, NoParcialidadesRender and ComisionParcialRender
 * instead build display strings from other properties and ignore assignments.
 * ListaComisionLineaReporte collects rows in an ObservableCollection. No amount is calculated
 * here: VentaNeta, PorcentajeComision, ComisionImporte and the partial figures are stored as
 * given.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionLineaReporte
    {
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// Nullable, so a row can have no payment date. FechaEmision and FechaVencimiento are
        /// nullable for the same reason, unlike the int and decimal fields, which default to 0.
        /// </summary>
        private DateTime? _fechaPago;
        private long _ventaId;
        private string _serie;
        /// <summary>
        /// Folio is numeric, so SerieFolio prints it without leading zeros: Folio 7 gives "7", not
        /// "0007".
        /// </summary>
        private long _folio;
        private DateTime? _fechaEmision;
        private int _clienteId;
        private int _clienteClave;
        private string _clienteNombre;
        private int _lineaId;
        private string _lineaClave;
        private string _lineaNombre;
        private int _subLineaId;
        private string _subLineaClave;
        private string _subLineaNombre;
        /// <summary>
        /// VentaNeta, PorcentajeComision and ComisionImporte are independent: changing the
        /// percentage does not recompute the amount.
        /// </summary>
        private decimal _ventaNeta;
        private decimal _porcentajeComision;
        private decimal _comisionImporte;
        private int _usuarioId;
        private int _usuarioClave;
        private string _usuarioNombre;
        private int _comisionLineaTipoClave;
        private string _comisionLineaTipoNombre;
        private string _tipoVendedorTrabajador;
        private decimal _totalComprobante;
        private DateTime? _fechaVencimiento;
        private int _idEsquema;
        /// <summary>
        /// This is a decimal rather than an int, so a fractional count is kept and
        /// NoParcialidadesRender can show it with up to two decimals.
        /// </summary>
        private decimal _noParcialidades;
        private decimal _comisionParcial;
        /// <summary>
        /// Backs ParcialSiguienteMes, the only stored figure without a [DataMember].
        /// </summary>
        private decimal _parcialSiguienteMes;

        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        [DataMember]
        public DateTime? FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }

        [DataMember]
        public long VentaId
        {
            get { return _ventaId; }
            set { _ventaId = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public DateTime? FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMember]
        public int ClienteId
        {
            get { return _clienteId; }
            set { _clienteId = value; }
        }

        [DataMember]
        public int ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }

        [DataMember]
        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }

        [DataMember]
        public int LineaId
        {
            get { return _lineaId; }
            set { _lineaId = value; }
        }

        [DataMember]
        public string LineaClave
        {
            get { return _lineaClave; }
            set { _lineaClave = value; }
        }

        [DataMember]
        public string LineaNombre
        {
            get { return _lineaNombre; }
            set { _lineaNombre = value; }
        }

        [DataMember]
        public int SubLineaId
        {
            get { return _subLineaId; }
            set { _subLineaId = value; }
        }

        [DataMember]
        public string SubLineaClave
        {
            get { return _subLineaClave; }
            set { _subLineaClave = value; }
        }

        [DataMember]
        public string SubLineaNombre
        {
            get { return _subLineaNombre; }
            set { _subLineaNombre = value; }
        }

        [DataMember]
        public decimal VentaNeta
        {
            get { return _ventaNeta; }
            set { _ventaNeta = value; }
        }

        [DataMember]
        public decimal PorcentajeComision
        {
            get { return _porcentajeComision; }
            set { _porcentajeComision = value; }
        }

        [DataMember]
        public decimal ComisionImporte
        {
            get { return _comisionImporte; }
            set { _comisionImporte = value; }
        }

        /// <summary>
        /// Not a data member, so it is dropped on serialization and reads 0 on the receiving side.
        /// </summary>
        public decimal ParcialSiguienteMes
        {
            get { return _parcialSiguienteMes; }
            set { _parcialSiguienteMes = value; }
        }

        [DataMember]
        public int UsuarioId
        {
            get { return _usuarioId; }
            set { _usuarioId = value; }
        }

        [DataMember]
        public int UsuarioClave
        {
            get { return _usuarioClave; }
            set { _usuarioClave = value; }
        }

        [DataMember]
        public string UsuarioNombre
        {
            get { return _usuarioNombre; }
            set { _usuarioNombre = value; }
        }

        [DataMember]
        public int ComisionLineaTipoClave
        {
            get { return _comisionLineaTipoClave; }
            set { _comisionLineaTipoClave = value; }
        }

        [DataMember]
        public string ComisionLineaTipoNombre
        {
            get { return _comisionLineaTipoNombre; }
            set { _comisionLineaTipoNombre = value; }
        }

        [DataMember]
        public string TipoVendedorTrabajador
        {
            get { return _tipoVendedorTrabajador; }
            set { _tipoVendedorTrabajador = value; }
        }

        [DataMember]
        public decimal TotalComprobante
        {
            get { return _totalComprobante; }
            set { _totalComprobante = value; }
        }

        [DataMember]
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

        [DataMember]
        public int IdEsquema
        {
            get { return _idEsquema; }
            set { _idEsquema = value; }
        }

        [DataMember]
        public decimal NoParcialidades
        {
            get { return _noParcialidades; }
            set { _noParcialidades = value; }
        }

        [DataMember]
        public decimal ComisionParcial
        {
            get { return _comisionParcial; }
            set { _comisionParcial = value; }
        }

        /// <summary>
        /// Read-only in effect: the getter joins Serie and Folio with no separator. Because it is
        /// not a data member, it is rebuilt from those two on each read.
        /// </summary>
        public string SerieFolio
        {
            get
            {
                // Example: Serie "A" and Folio 125 give "A125". A null Serie is formatted as
                // empty, which gives "125".
                return string.Format("{0}{1}", this.Serie, this.Folio);
            }
            // Assignments are discarded; the value always comes from Serie and Folio.
            set
            {

            }
        }
        /// <summary>
        /// Display text for NoParcialidades that hides zero and negative counts by returning an
        /// empty string.
        /// </summary>
        public string NoParcialidadesRender
        {
            get
            {
                string clave = "";
                // A zero or negative count leaves clave empty, so a row without installments shows
                // blank text rather than "0".
                if (NoParcialidades > 0)
                {
                    // Uses the current culture's separators with up to two optional decimals: 3
                    // gives "3", 2.5 gives "2.5" and 1234.567 gives "1,234.57" under an en-US
                    // culture.
                    clave = NoParcialidades.ToString("#,##0.##");
                }

                return clave;
            }
            // Ignores assignments, like the other render properties.
            set
            {

            }
        }
        /// <summary>
        /// Follows the same pattern as NoParcialidadesRender, but for ComisionParcial and always
        /// with two decimals.
        /// </summary>
        public string ComisionParcialRender
        {
            get
            {
                string clave = "";
                if (ComisionParcial > 0)
                {
                    // Always shows two decimals: 1234.5 gives "1,234.50" and 0.456 gives "0.46"
                    // under an en-US culture. Zero and negative values never reach this line.
                    clave = ComisionParcial.ToString("#,##0.00");
                }

                return clave;
            }
            set
            {

            }
        }

    }

    /// <summary>
    /// Adds no members; it names an ObservableCollection of report rows, which raises
    /// CollectionChanged when rows are added or removed.
    /// </summary>
    public class ListaComisionLineaReporte : ObservableCollection<ComisionLineaReporte>
    {

    }
}
