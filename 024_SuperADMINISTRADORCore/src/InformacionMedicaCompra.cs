/*
 * Defines data-contract records for medical purchase information. Two small records carry Id, an
 * int Clave and Nombre. The main InformacionMedicaCompra record holds references to those two and
 * to three further types, and each of these three records has its own observable collection type.
 * InformacionMedicaCompraReporte is a separate flat row without a DataContract attribute; its
 * Render properties and SerieFolio compute display text from the raw fields on every read, and
 * their setters discard assigned values. No type here computes totals, validates input or keeps
 * related fields in step, so callers must fill each value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase que define las propiedades de los objetos de tipo InformacionMedicaCompraClase
    /// </summary>
    [DataContract]
    public class InformacionMedicaCompraClase
    {
        /// <summary>
        /// Id and Clave are both ints with no uniqueness check here; a fresh instance has zero for
        /// both and a null Nombre.
        /// </summary>
        private int _id;
        private int _clave;
        private string _nombre;

        /// <summary>
        /// Constructor
        /// </summary>
        public InformacionMedicaCompraClase()
        {

        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
    /// <summary>
    /// Clase que define una coleccion de objetos de tipo InformacionMedicaCompraClase
    /// </summary>
    public class ListaInformacionMedicaCompraClase : ObservableCollection<InformacionMedicaCompraClase>
    {
    }

    /// <summary>
    /// Clase que define las propiedades de los objetos de tipo InformacionMedicaCompraCategoria
    /// </summary>
    [DataContract]
    public class InformacionMedicaCompraCategoria
    {
        /// <summary>
        /// Same shape as InformacionMedicaCompraClase, but the two are separate types, so a value
        /// of one cannot be assigned where the other is expected even though their members match.
        /// </summary>
        private int _id;
        private int _clave;
        private string _nombre;

        public InformacionMedicaCompraCategoria()
        {

        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
    /// <summary>
    /// Clase que define una colección de objetos de tipo InformacionMedicaCompraCategoria
    /// </summary>
    public class ListaInformacionMedicaCompraCategoria : ObservableCollection<InformacionMedicaCompraCategoria>
    {
    }
    /// <summary>
    /// Clase que define las propiedades de los objetos de tipo InformacionMedicaCompra
    /// </summary>
    [DataContract]
    public class InformacionMedicaCompra
    {
        /// <summary>
        /// Every reference member, including the five linked objects and Pacientes, starts null
        /// because the constructor creates nothing, so readers must check them before
        /// dereferencing.
        /// </summary>
        private int _id;
        private string _paciente;
        private string _afiliacion;
        /// <summary>
        /// Ingreso, Egreso, Fecha and FechaRecepcion are nullable, so an absent date is null
        /// instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _ingreso;
        private DateTime? _egreso;
        private DateTime? _fecha;
        /// <summary>
        /// FechaAnio and FechaMes are stored independently of Fecha; nothing here derives them from
        /// it, so a caller that sets Fecha must set them too or they stay zero.
        /// </summary>
        private int _fechaAnio;
        private int _fechaMes;
        private string _diagnostico;
        private InformacionMedicaCompraCategoria _categoria;
        private InformacionMedicaCompraClase _clase;
        private InformacionMedicaCompraTipo _tipo;
        private InformacionMedicaCompraEspecialidad _especialidad;
        private InformacionMedicaCompraGrupo _grupo;
        private bool _aplicado;
        private string _notas;
        private DateTime? _fechaRecepcion;
        /// <summary>
        /// Descuento is a plain decimal with no range check, and no code here applies it to any
        /// amount.
        /// </summary>
        private decimal _descuento;
        /// <summary>
        /// The setter stores the caller's list object itself, so later changes the caller makes to
        /// that list show up here; an unset list is null, not empty.
        /// </summary>
        private IList<InformacionMedicaCompraPaciente> _pacientes;

        /// <summary>
        /// Constructor
        /// </summary>
        public InformacionMedicaCompra()
        {
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string Paciente
        {
            get { return _paciente; }
            set { _paciente = value; }
        }
        [DataMember]
        public string Afiliacion
        {
            get { return _afiliacion; }
            set { _afiliacion = value; }
        }
        [DataMember]
        public DateTime? Ingreso
        {
            get { return _ingreso; }
            set { _ingreso = value; }
        }
        [DataMember]
        public DateTime? Egreso
        {
            get { return _egreso; }
            set { _egreso = value; }
        }
        [DataMember]
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public int FechaAnio
        {
            get { return _fechaAnio; }
            set { _fechaAnio = value; }
        }
        [DataMember]
        public int FechaMes
        {
            get { return _fechaMes; }
            set { _fechaMes = value; }
        }
        [DataMember]
        public string Diagnostico
        {
            get { return _diagnostico; }
            set { _diagnostico = value; }
        }
        [DataMember]
        public InformacionMedicaCompraCategoria Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }
        [DataMember]
        public InformacionMedicaCompraClase Clase
        {
            get { return _clase; }
            set { _clase = value; }
        }
        [DataMember]
        public InformacionMedicaCompraTipo Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        [DataMember]
        public InformacionMedicaCompraEspecialidad Especialidad
        {
            get { return _especialidad; }
            set { _especialidad = value; }
        }
        [DataMember]
        public InformacionMedicaCompraGrupo Grupo
        {
            get { return _grupo; }
            set { _grupo = value; }
        }
        [DataMember]
        public bool Aplicado
        {
            get { return _aplicado; }
            set { _aplicado = value; }
        }
        [DataMember]
        public string Notas
        {
            get { return _notas; }
            set { _notas = value; }
        }
        [DataMember]
        public DateTime? FechaRecepcion
        {
            get { return _fechaRecepcion; }
            set { _fechaRecepcion = value; }
        }
        [DataMember]
        public decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; }
        }
        [DataMember]
        public IList<InformacionMedicaCompraPaciente> Pacientes
        {
            get { return _pacientes; }
            set { _pacientes = value; }
        }
    }
    /// <summary>
    /// Clase que define una colección de objetos de tipo InformacionMedicaCompra
    /// </summary>
    public class ListaInformacionMedicaCompra : ObservableCollection<InformacionMedicaCompra>
    {
    }

    /// <summary>
    /// Clase auxiliar para el reporte de informacion medica de compras
    /// </summary>
    public class InformacionMedicaCompraReporte
    {
        public InformacionMedicaCompraReporte()
        {

        }
        /// <summary>
        /// Raw values are plain auto-properties filled by the caller; the Render properties further
        /// down are derived from them and hold no state of their own.
        /// </summary>
        public int Id { get; set; }
        public int EmpresaId { get; set; }
        public int EmpresaClave { get; set; }
        public string EmpresaNombre { get; set; }
        public int SucursalClave { get; set; }
        public string SucursalNombre { get; set; }
        public string Serie { get; set; }
        public long Folio { get; set; }
        public string NombreReporte { get; set; }
        /// <summary>
        /// Fecha is non-nullable, so an unset row holds DateTime.MinValue and FechaRender then
        /// shows that minimum date rather than an empty string.
        /// </summary>
        public DateTime Fecha { get; set; }

        /// <summary>
        /// Formats Fecha as a two-digit day, two-digit month and four-digit year; in a .NET custom
        /// format the slash is replaced by the current culture's date separator. The empty setter
        /// makes assignment a no-op.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return Fecha.ToString("dd/MM/yyyy");
            }
            set { }
        }
        public DateTime? FechaRecepcion { get; set; }
        /// <summary>
        /// Returns an empty string when FechaRecepcion is null, otherwise the same day/month/year
        /// format as FechaRender; FechaFacturaProveedorRender, IngresoRender and EgresoRender
        /// follow the same pattern.
        /// </summary>
        public string FechaRecepcionRender
        {
            get
            {
                return FechaRecepcion == null ? "" : FechaRecepcion.Value.ToString("dd/MM/yyyy");
            }
            set { }
        }
        public string FacturaProveedor { get; set; }
        public DateTime? FechaFacturaProveedor { get; set; }
        public string FechaFacturaProveedorRender
        {
            get
            {
                return FechaFacturaProveedor == null ? "" : FechaFacturaProveedor.Value.ToString("dd/MM/yyyy");
            }
            set { }
        }
        public int ProveedorId { get; set; }
        public int ProveedorClave { get; set; }
        public string ProveedorNombre { get; set; }
        /// <summary>
        /// Unlike the other clave-based Render properties, this one has no &lt;= 0 test, so clave 0
        /// with name "ABC" renders "0 ABC", and a null name leaves a trailing space, giving "0 ".
        /// </summary>
        public string ProveedorRender
        {
            get
            {
                return String.Format("{0} {1}", ProveedorClave, ProveedorNombre);
            }
            set { }
        }
        public int ConsignadoAClave { get; set; }
        public string ConsignadoANombre { get; set; }
        public string ConsignadoARender
        {
            get
            {
                // A clave of zero or less yields an empty string; otherwise clave and name are
                // joined by one space, e.g. clave 7 and name "Norte" give "7 Norte". Especialidad,
                // Grupo, Categoria, Clase, Tipo and Origen use the same rule.
                return ConsignadoAClave <= 0 ? "" : String.Format("{0} {1}", ConsignadoAClave, ConsignadoANombre);
            }
            set { }
        }
        public int EspecialidadClave { get; set; }
        public string EspecialidadNombre { get; set; }
        public string EspecialidadRender
        {
            get
            {
                return EspecialidadClave <= 0 ? "" : String.Format("{0} {1}", EspecialidadClave, EspecialidadNombre);
            }
            set { }
        }
        public int GrupoClave { get; set; }
        public string GrupoNombre { get; set; }
        public string GrupoRender
        {
            get
            {
                return GrupoClave <= 0 ? "" : String.Format("{0} {1}", GrupoClave, GrupoNombre);
            }
            set { }
        }
        /// <summary>
        /// Amounts are stored as given; nothing here checks that Total matches Subtotal, IVA,
        /// Retencion and Descuento, or that the NotaCredito and Abono parts add up.
        /// </summary>
        public decimal Subtotal { get; set; }
        public decimal IVA { get; set; }
        public decimal Retencion { get; set; }
        public decimal Total { get; set; }
        public decimal Descuento { get; set; }
        public decimal NotaCreditoTotal { get; set; }
        public decimal NotaCreditoSubTotal { get; set; }
        public decimal NotaCreditoIVA { get; set; }
        public decimal AbonoTotal { get; set; }
        public decimal AbonoSubTotal { get; set; }
        public decimal AbonoIVA { get; set; }
        public DateTime? Ingreso { get; set; }
        public string IngresoRender
        {
            get
            {
                return Ingreso == null ? "" : Ingreso.Value.ToString("dd/MM/yyyy");
            }
            set { }
        }
        public DateTime? Egreso { get; set; }
        public string EgresoRender
        {
            get
            {
                return Egreso == null ? "" : Egreso.Value.ToString("dd/MM/yyyy");
            }
            set { }
        }
        /// <summary>
        /// CategoriaId, ClaseId, TipoId and OrigenId are carried but not read by any Render
        /// property, which uses only the Clave and Nombre members.
        /// </summary>
        public int CategoriaId { get; set; }
        public int CategoriaClave { get; set; }
        public string CategoriaNombre { get; set; }
        public string CategoriaRender
        {
            get
            {
                return CategoriaClave <= 0 ? "" : String.Format("{0} {1}", CategoriaClave, CategoriaNombre);
            }
            set { }
        }
        public int ClaseId { get; set; }
        public int ClaseClave { get; set; }
        public string ClaseNombre { get; set; }
        public string ClaseRender
        {
            get
            {
                return ClaseClave <= 0 ? "" : String.Format("{0} {1}", ClaseClave, ClaseNombre);
            }
            set { }
        }
        public int TipoId { get; set; }
        public int TipoClave { get; set; }
        public string TipoNombre { get; set; }
        public string TipoRender
        {
            get
            {
                return TipoClave <= 0 ? "" : String.Format("{0} {1}", TipoClave, TipoNombre);
            }
            set { }
        }
        public int OrigenId { get; set; }
        public int OrigenClave { get; set; }
        public string OrigenNombre { get; set; }
        public string OrigenRender
        {
            get
            {
                return OrigenClave <= 0 ? "" : String.Format("{0} {1}", OrigenClave, OrigenNombre);
            }
            set { }
        }
        public string Afiliacion { get; set; }
        public string Diagnostico { get; set; }
        public string Paciente { get; set; }
        public string Notas { get; set; }
        /// <summary>
        /// Joins Serie and Folio with no separator: Serie "A" and Folio 120 give "A120", a null
        /// Serie gives just "120", and Folio 0 is printed as "0" rather than hidden.
        /// </summary>
        public string SerieFolio
        {
            get
            {
                return String.Format("{0}{1}", Serie, Folio);
            }
            set { }
        }
        /// <summary>
        /// Null or empty Notas and Diagnostico each become "" before being joined with a space, so
        /// the result always contains that space: "n" with no diagnosis gives "n ", and both
        /// missing give a single space.
        /// </summary>
        public string NotasRender
        {
            get
            {
                string notas = !string.IsNullOrEmpty(Notas) ? Notas : "";
                string diagnostico = !string.IsNullOrEmpty(Diagnostico) ? Diagnostico : "";
                return String.Format("{0} {1}", notas, diagnostico);
            }
            set { }
        }
        /// <summary>
        /// SubtotalSinDescuento is set independently; it is not computed from Subtotal and
        /// Descuento here.
        /// </summary>
        public decimal SubtotalSinDescuento { get; set; }
    }
}
