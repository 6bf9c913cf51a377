/*
 * Defines bindable view models and plain records: a line entry, a receipt header record,
 * per-category cost amounts and an accounting entry being imported, each paired with an
 * ObservableCollection subclass for list binding. ClaseLinea and CFDIDatos pass every stored-value
 * setter except SeleccionadoGrid through the inherited RaisePropertyChange with the property's own
 * name. The other two classes hold plain values. The Formateado, Render and SerieFolio properties
 * are read-only projections with empty setters, recomputed on each read. Setters pass only their
 * own name, never the names of these derived properties. CapturaPolizaImportar derives its debit
 * and credit totals by walking its Detalle lines.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Runtime.Serialization.Json;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Setters call RaisePropertyChange with the literal property name, so renaming a property
    /// means renaming its string too.
    /// </summary>
    public class ClaseLinea : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        public ClaseLinea()
        {
        }
        /// <summary>
        /// Assigns through the Id property rather than the field, so the Id change call also runs
        /// during construction.
        /// </summary>
        public ClaseLinea(int id)
        {
            this.Id = id;
        }
    }

    /// <summary>
    /// Each nullable value has a separate Specified flag that nothing here keeps in step: setting
    /// cancelado leaves canceladoSpecified unchanged, and a flag can be true while its value is
    /// null.
    /// </summary>
    public class CFDIDatos : PropertyChange
    {

        private bool _seleccionadoGrid;

        private System.Nullable<bool> canceladoField;

        private bool canceladoFieldSpecified;

        private string emisorNombreField;

        private string emisorRFCField;

        private System.Nullable<System.DateTime> fechaCancelacionField;

        private bool fechaCancelacionFieldSpecified;

        private System.Nullable<System.DateTime> fechaEmisionField;

        private bool fechaEmisionFieldSpecified;

        private System.Nullable<System.DateTime> fechaTimbradoField;

        private bool fechaTimbradoFieldSpecified;

        private string folioField;

        private string receptorNombreField;

        private string receptorRFCField;

        private string selloDigitalField;

        private string selloSATField;

        private string serieField;

        private System.Nullable<decimal> totalField;

        private bool totalFieldSpecified;

        private string uuidField;

        public System.Nullable<bool> cancelado
        {
            get
            {
                return this.canceladoField;
            }
            set
            {
                this.canceladoField = value;
                RaisePropertyChange("cancelado");
            }
        }

        public bool canceladoSpecified
        {
            get
            {
                return this.canceladoFieldSpecified;
            }
            set
            {
                this.canceladoFieldSpecified = value;
                RaisePropertyChange("canceladoSpecified");
            }
        }

        public string emisorNombre
        {
            get
            {
                return this.emisorNombreField;
            }
            set
            {
                this.emisorNombreField = value;
                RaisePropertyChange("emisorNombre");
            }
        }

        public string emisorRFC
        {
            get
            {
                return this.emisorRFCField;
            }
            set
            {
                this.emisorRFCField = value;
                RaisePropertyChange("emisorRFC");
            }
        }

        public System.Nullable<System.DateTime> fechaCancelacion
        {
            get
            {
                return this.fechaCancelacionField;
            }
            set
            {
                this.fechaCancelacionField = value;
                RaisePropertyChange("fechaCancelacion");
            }
        }

        public bool fechaCancelacionSpecified
        {
            get
            {
                return this.fechaCancelacionFieldSpecified;
            }
            set
            {
                this.fechaCancelacionFieldSpecified = value;
                RaisePropertyChange("fechaCancelacionSpecified");
            }
        }

        public System.Nullable<System.DateTime> fechaEmision
        {
            get
            {
                return this.fechaEmisionField;
            }
            set
            {
                this.fechaEmisionField = value;
                RaisePropertyChange("fechaEmision");
            }
        }

        public bool fechaEmisionSpecified
        {
            get
            {
                return this.fechaEmisionFieldSpecified;
            }
            set
            {
                this.fechaEmisionFieldSpecified = value;
                RaisePropertyChange("fechaEmisionSpecified");
            }
        }

        public System.Nullable<System.DateTime> fechaTimbrado
        {
            get
            {
                return this.fechaTimbradoField;
            }
            set
            {
                this.fechaTimbradoField = value;
                RaisePropertyChange("fechaTimbrado");
            }
        }

        public bool fechaTimbradoSpecified
        {
            get
            {
                return this.fechaTimbradoFieldSpecified;
            }
            set
            {
                this.fechaTimbradoFieldSpecified = value;
                RaisePropertyChange("fechaTimbradoSpecified");
            }
        }

        public string folio
        {
            get
            {
                return this.folioField;
            }
            set
            {
                this.folioField = value;
                RaisePropertyChange("folio");
            }
        }

        public string receptorNombre
        {
            get
            {
                return this.receptorNombreField;
            }
            set
            {
                this.receptorNombreField = value;
                RaisePropertyChange("receptorNombre");
            }
        }

        public string receptorRFC
        {
            get
            {
                return this.receptorRFCField;
            }
            set
            {
                this.receptorRFCField = value;
                RaisePropertyChange("receptorRFC");
            }
        }

        public string selloDigital
        {
            get
            {
                return this.selloDigitalField;
            }
            set
            {
                this.selloDigitalField = value;
                RaisePropertyChange("selloDigital");
            }
        }

        public string selloSAT
        {
            get
            {
                return this.selloSATField;
            }
            set
            {
                this.selloSATField = value;
                RaisePropertyChange("selloSAT");
            }
        }

        public string serie
        {
            get
            {
                return this.serieField;
            }
            set
            {
                this.serieField = value;
                RaisePropertyChange("serie");
            }
        }

        public System.Nullable<decimal> total
        {
            get
            {
                return this.totalField;
            }
            set
            {
                this.totalField = value;
                RaisePropertyChange("total");
            }
        }

        public bool totalSpecified
        {
            get
            {
                return this.totalFieldSpecified;
            }
            set
            {
                this.totalFieldSpecified = value;
                RaisePropertyChange("totalSpecified");
            }
        }

        public string uuid
        {
            get
            {
                return this.uuidField;
            }
            set
            {
                this.uuidField = value;
                RaisePropertyChange("uuid");
            }
        }

        /// <summary>
        /// Concatenates serie and folio with nulls treated as empty: serie "A" and folio "123" give
        /// "A123", serie null and folio "45" give "45", and both null give an empty string. The
        /// empty setter discards assigned values.
        /// </summary>
        public string SerieFolio
        {
            get
            {
                string serieString = "";
                string folioString = "";

                if (this.serie != null)
                {
                    serieString = this.serie;
                }

                if (this.folio != null)
                {
                    folioString = this.folio;
                }

                return serieString + folioString;
            }
            set{}
        }

        /// <summary>
        /// Formats total with group separators and two decimals per the current culture, e.g.
        /// 1234567.5 gives "1,234,567.50" under comma-grouping cultures. Requires total to have a
        /// value; reading it while total is null throws InvalidOperationException.
        /// </summary>
        public string TotalFormateado
        {
            get { return total.Value.ToString("#,##0.00");  }
            set { }

        }

        /// <summary>
        /// Unlike the other stored properties in this class, this setter stores the value without
        /// calling RaisePropertyChange.
        /// </summary>
        public bool SeleccionadoGrid
        {
            get { return _seleccionadoGrid; }
            set { _seleccionadoGrid = value; }
        }

        /// <summary>
        /// Builds day/month/year from fechaEmision, padding day and month to two digits ("0#" turns
        /// 5 into "05", and 12 stays "12") and leaving the year unpadded. A null fechaEmision
        /// yields an empty string, and the slashes are literal whatever the culture.
        /// </summary>
        public string FechaFormateada
        {
            get {
                string fecha = "";

                if (fechaEmision != null)
                {
                    fecha = string.Format("{0}/{1}/{2}", fechaEmision.Value.Day.ToString("0#"), fechaEmision.Value.Month.ToString("0#"), fechaEmision.Value.Year.ToString());
                }
                return fecha;
            }

            set { }

        }

        /// <summary>
        /// Returns "No" unless cancelado is true, and then returns the cancellation date in the
        /// current culture's default DateTime format. cancelado must have a value, and when it is
        /// true fechaCancelacion must too, or Value throws InvalidOperationException.
        /// </summary>
        public string CanceladaFormateado
        {
            get
            {
                string valorRetorno = "No";

                if (cancelado.Value)
                {
                    valorRetorno = fechaCancelacion.Value.ToString();
                }

                return valorRetorno;
            }

            set { }

        }

    }

    public class ListaCFDIDatos : ObservableCollection<CFDIDatos>
    {
    }

    /// <summary>
    /// Holds a per-category amount and discount pair in plain fields with no change notification.
    /// The Render properties format both with thousands groups and two decimals, e.g. 1500 becomes
    /// "1,500.00".
    /// </summary>
    public class CategoriaPorcentajeCosto
    {
        private CategoriaArticulo _categoria;
        private decimal _importe;
        private decimal _importeDescuento;

        public CategoriaArticulo Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        public decimal ImporteDescuento
        {
            get { return _importeDescuento; }
            set { _importeDescuento = value; }
        }

        public string ImporteDescuentoRender { get { return this.ImporteDescuento.ToString("#,##0.00"); } }
        public string ImporteRender { get { return this.Importe.ToString("#,##0.00"); } }
        

    }

    public class ListaCategoriaPorcentajeCosto : ObservableCollection<CategoriaPorcentajeCosto>
    {
    
    }

    /// <summary>
    /// Holds an imported accounting entry with header fields and a list of detail lines, from which
    /// the debit and credit totals are computed on each read.
    /// </summary>
    public class CapturaPolizaImportar : EntidadBaseImportar
    {
        private int _empresaClave;
        private int _sucursalClave;
        private int _mes;
        private string _tipoPoliza;
        private int _numeroPoliza;
        private DateTime _fecha;
        private string _conceptoPoliza;
        private ListaCapturaPolizaDetalleImportar _detalle;
        private int _estadoPoliza;
        private int _numeroCheque;

        /// <summary>
        /// _detalle is still null at this point, so the list is always created and Cargos and
        /// Abonos start at 0; EstadoPoliza starts at 1 rather than 0.
        /// </summary>
        public CapturaPolizaImportar()
        {
            if (this.Detalle == null)
                this.Detalle = new ListaCapturaPolizaDetalleImportar();
            _estadoPoliza = 1;
        }

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        /// <summary>
        /// Stored as given, with no range check on the month number.
        /// </summary>
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string ConceptoPoliza
        {
            get { return _conceptoPoliza; }
            set { _conceptoPoliza = value; }
        }

        /// <summary>
        /// The list can be replaced; assigning null makes Cargos and Abonos return 0 instead of
        /// throwing.
        /// </summary>
        public ListaCapturaPolizaDetalleImportar Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        public int EstadoPoliza
        {
            get { return _estadoPoliza; }
            set { _estadoPoliza = value; }
        }

        public int NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }

        /// <summary>
        /// Joins type and number with no separator: TipoPoliza "E" and NumeroPoliza 15 give "E15",
        /// and a null TipoPoliza gives just "15".
        /// </summary>
        public string PolizaRender
        {
            get { return string.Format("{0}{1}", this.TipoPoliza, this.NumeroPoliza); }
            set { }
        }

        /// <summary>
        /// Sums Importe over detail lines whose Movimiento equals exactly "D" (case-sensitive
        /// ordinal comparison), walking the whole list again on every read.
        /// </summary>
        public decimal Cargos
        {
            get
            {
                decimal _tempImporteCargos = 0;

                if (Detalle != null)
                {
                    foreach (CapturaPolizaDetalleImportar _detalle in Detalle)
                    {
                        if(_detalle.Movimiento == "D")
                            _tempImporteCargos = _tempImporteCargos + _detalle.Importe;
                    }
                }

                return _tempImporteCargos;
            }
            set { }
        }

        /// <summary>
        /// Recomputes Cargos on each read, so it reflects detail changes made since the last read.
        /// </summary>
        public string CargosRender { get { return this.Cargos.ToString("#,##0.00"); } set { } }

        /// <summary>
        /// Every line whose Movimiento is not exactly "D" counts here, including null, "d" or any
        /// other code, so Cargos plus Abonos equals the sum of all Importe values. For lines D 100,
        /// A 40 and null 10, Cargos is 100 and Abonos is 50.
        /// </summary>
        public decimal Abonos
        {
            get
            {
                decimal _tempImporteAbonos = 0;

                if (Detalle != null)
                {
                    foreach (CapturaPolizaDetalleImportar _detalle in Detalle)
                    {
                        if (_detalle.Movimiento != "D")
                            _tempImporteAbonos = _tempImporteAbonos + _detalle.Importe;
                    }
                }

                return _tempImporteAbonos;
            }
            set { }
        }

        public string AbonosRender { get { return this.Abonos.ToString("#,##0.00"); } set { } }
        /// <summary>
        /// The "/" in a custom date format is the culture's date separator, so some cultures render
        /// dots or dashes instead of slashes.
        /// </summary>
        public string FechaRender { get { return this.Fecha.ToString("dd/MM/yyyy"); } set { } }
    }

    public class ListaCapturaPolizaImportar : ObservableCollection<CapturaPolizaImportar>
    {
    }

}
