/*
 * Holds several plain data types and one small formatter. The types are a storage volume
 * description, a company's account structure string, import row types that share a row number and
 * error message through EntidadBaseImportar, and an Addenda with a tree of AddendaItem nodes. The
 * only logic is in Addenda. Each read of camposAdenda clears the shared _listUltimoNivel buffer,
 * fills it with buscarUltimoNivel through a depth-first walk of Items, and then builds one
 * delimited string from the collected leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A plain holder for one storage unit. The three space values are long, so they can hold
    /// counts above the int range.
    /// </summary>
    public class UnidaddeAlmacenamiento
    {
        string _nombre;
        string _tipoUnidad;
        string _etiquetadeVolumen;
        string _sistemadeArchivos;
        long _espacioLibreUsuarioActual;
        long _espacioLibreTotal;
        long _espacioTotal;
        string _formato;
        string _observaciones;

        public UnidaddeAlmacenamiento() { }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        public string TipoUnidad { get { return _tipoUnidad; } set { _tipoUnidad = value; } }
        public string EtiquetadeVolumen { get { return _etiquetadeVolumen; } set { _etiquetadeVolumen = value; } }
        public string SistemadeArchivos { get { return _sistemadeArchivos; } set { _sistemadeArchivos = value; } }
        public long EspacioLibreUsuarioActual { get { return _espacioLibreUsuarioActual; } set { _espacioLibreUsuarioActual = value; } }
        public long EspacioLibreTotal { get { return _espacioLibreTotal; } set { _espacioLibreTotal = value; } }
        public long EspacioTotal { get { return _espacioTotal; } set { _espacioTotal = value; } }
        public string Formato { get { return _formato; } set { _formato = value; } }
        public string Observaciones { get { return _observaciones; } set { _observaciones = value; } }
    }

    /// <summary>
    /// Links a company's id, key and name to an account structure that is kept as an unparsed
    /// string.
    /// </summary>
    public class EstructuraCuentaContable
    {
        int _id;
        int _empresaId;
        int _empresaClave;
        string _empresaNombre;
        string _estructura;

        public EstructuraCuentaContable() { }
        public int Id { get { return _id; } set { _id = value; } }
        public int EmpresaId { get { return _empresaId; } set { _empresaId = value; } }
        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        public string Estructura { get { return _estructura; } set { _estructura = value; } }
    }

    /// <summary>
    /// The base class for imported rows. Renglon and MensajeError let each row carry its source row
    /// number and any error message, and the derived classes add the row's own columns.
    /// </summary>
    public class EntidadBaseImportar
    {
        int _renglon;
        string _mensajeError;

        public EntidadBaseImportar() { }
        public int Renglon { get { return _renglon; } set { _renglon = value; } }
        public string MensajeError { get { return _mensajeError; } set { _mensajeError = value; } }
    }

    /// <summary>
    /// Holds the parsed columns of one imported cost center row, including two line-print strings,
    /// a level number and a separate ordering string. None of these values is checked or linked to
    /// other rows here.
    /// </summary>
    public class CentroCostoImportar : EntidadBaseImportar
    {
        int _empresaClave;
        int _clave;
        string _lineaImpresion;
        string _lineaImpresionPadre;
        string _nombre;
        int _numeroNivel;
        string _lineaImpresionOrdenar;

        public CentroCostoImportar() : base() { }

        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        public int Clave { get { return _clave; } set { _clave = value; } }
        public string LineaImpresion { get { return _lineaImpresion; } set { _lineaImpresion = value; } }
        public string LineaImpresionPadre { get { return _lineaImpresionPadre; } set { _lineaImpresionPadre = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        public int NumeroNivel { get { return _numeroNivel; } set { _numeroNivel = value; } }
        public string LineaImpresionOrdenar { get { return _lineaImpresionOrdenar; } set { _lineaImpresionOrdenar = value; } }
    }

    public class CapturaPolizaDetalleImportar : EntidadBaseImportar
    {
        string _cuentaContable;
        string _cuentaContableId;
        string _conceptoPolizaDetalle;
        string _movimiento;
        decimal _importe;
        int _orden;
        List<CapturaPolizaDetalleComprobanteSATImportar> _detalleSAT;

        /// <summary>
        /// On a newly built object both checks are always true. As a result, DetalleSAT always
        /// starts as an empty list and CentroICG as "", while the other strings start as null.
        /// </summary>
        public CapturaPolizaDetalleImportar() 
        {
            if (DetalleSAT == null)
            {
                DetalleSAT = new List<CapturaPolizaDetalleComprobanteSATImportar>();
            }
            if (CentroICG == null)
            {
                CentroICG = "";
            }
        }

        public string CuentaContable { get { return _cuentaContable; } set { _cuentaContable = value; } }
        public string CuentaContableId { get { return _cuentaContableId; } set { _cuentaContableId = value; } }
        public string ConceptoPolizaDetalle { get { return _conceptoPolizaDetalle; } set { _conceptoPolizaDetalle = value; } }
        public string Movimiento { get { return _movimiento; } set { _movimiento = value; } }
        public decimal Importe { get { return _importe; } set { _importe = value; } }
        public int Orden { get { return _orden; } set { _orden = value; } }
        /// <summary>
        /// The setter accepts null, so a caller can replace the empty list that the constructor
        /// created.
        /// </summary>
        public List<CapturaPolizaDetalleComprobanteSATImportar> DetalleSAT { get { return _detalleSAT; } set { _detalleSAT = value; } }

        /// <summary>
        /// A second group of fields on the same row type, so one flat import row holds both the
        /// line values above and these header-like values.
        /// </summary>
        int _empresaClave;
        int _sucursalClave;
        int _mes;
        string _tipoPoliza;
        int _numeroPoliza;
        DateTime _fecha;
        string _conceptoPoliza;
        int _estadoPoliza;
        int _numeroCheque;
        string _centroICG;

        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        public int Mes { get { return _mes; } set { _mes = value; } }
        public string TipoPoliza { get { return _tipoPoliza; } set { _tipoPoliza = value; } }
        public int NumeroPoliza { get { return _numeroPoliza; } set { _numeroPoliza = value; } }
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }
        public string ConceptoPoliza { get { return _conceptoPoliza; } set { _conceptoPoliza = value; } }
        public int EstadoPoliza { get { return _estadoPoliza; } set { _estadoPoliza = value; } }
        public int NumeroCheque { get { return _numeroCheque; } set { _numeroCheque = value; } }
        public string CentroICG { get { return _centroICG; } set { _centroICG = value; } }
        /// <summary>
        /// Unlike its neighbours, this is an auto-property. The constructor does not set it, so it
        /// starts as null.
        /// </summary>
        public string ReferenciaConciliacion { get; set; }
    }

    /// <summary>
    /// One comprobante reference attached to a detail line. Nothing here checks the format of UUID
    /// or RFC.
    /// </summary>
    public class CapturaPolizaDetalleComprobanteSATImportar
    {
        int _orden;
        string _uUID;
        string _rFC;
        decimal _importe;

        public CapturaPolizaDetalleComprobanteSATImportar() { }
        public int Orden { get { return _orden; } set { _orden = value; } }
        public string UUID { get { return _uUID; } set { _uUID = value; } }
        public string RFC { get { return _rFC; } set { _rFC = value; } }
        public decimal Importe { get { return _importe; } set { _importe = value; } }

    }

    public class Addenda
    {
        int _id;
        string _nombre;
        string _ruta;
        string _nombreArchivo;
        IList<AddendaItem> _items;
        /// <summary>
        /// A scratch list used only by camposAdenda. Each read of that property resets it and then
        /// fills it through buscarUltimoNivel.
        /// </summary>
        List<AddendaItem> _listUltimoNivel;

        public int Id { get { return _id; } set { _id = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        public string Ruta { get { return _ruta; } set { _ruta = value; } }
        public string NombreArchivo { get { return _nombreArchivo; } set { _nombreArchivo = value; } }
        public IList<AddendaItem> Items { get { return _items; } set { _items = value; } }

        /// <summary>
        /// Builds the string "[Nombre]" followed by the leaf fields separated by "|", and inserts
        /// "(NombrePadre)" each time the parent name changes from one leaf to the next. For
        /// example, Nombre X with leaves A and B under P and then C under Q gives
        /// "[X](P)|A|B|(Q)|C". If P came back after Q it would get a second header. With no leaves
        /// the result is just "[X]". Items must be set, because a null Items makes the foreach in
        /// buscarUltimoNivel throw.
        /// </summary>
        public string camposAdenda
        {
            get
            {
                _listUltimoNivel = new List<AddendaItem>();
                this.buscarUltimoNivel(_items);

                StringBuilder sb = new StringBuilder();
                // Because this starts as "", a leaf whose NombrePadre is "" gets no header. A leaf
                // with a null NombrePadre still differs from "", so it gets the header "()|".
                string ultimoNombre = "";
                foreach (var item in _listUltimoNivel)
                {
                    if (ultimoNombre != item.NombrePadre)
                    {
                        sb.Append("(" + item.NombrePadre + ")|");
                        ultimoNombre = item.NombrePadre;
                    }
                    sb.Append(item.Campo + "|");
                }
                // Drops the trailing "|" that follows the last field. The length guard skips this
                // step when no leaves were found.
                if (sb.Length > 0)
                    sb.Remove(sb.Length - 1, 1);
                return "[" + this.Nombre + "]" + sb.ToString();
            }
        }

        /// <summary>
        /// Walks the tree depth first in list order, and that order decides how camposAdenda groups
        /// the headers. A leaf is a node with a non-null, empty Items list, and leaves under the
        /// parent name "Articulos" are left out. Nodes whose Items is null are neither collected
        /// nor searched further, and nodes that have children are searched but not collected.
        /// </summary>
        private void buscarUltimoNivel(IList<AddendaItem> list)
        {
            foreach (AddendaItem i in list)
            {
                if (i.Items != null)
                {
                    if (i.Items.Count == 0)
                    {
                        if (i.NombrePadre != "Articulos")
                        {
                            _listUltimoNivel.Add(i);
                        }
                    }
                    else
                    {
                        this.buscarUltimoNivel(i.Items);
                    }
                }
            }
        }
    }
}
