/*
 * Holds one fixed-asset record as a serializable data contract that extends Nivel. It carries
 * company and branch references, acquisition and disposal entries, depreciation amounts, four
 * accounting accounts, up to five custodians with start dates and nine level numbers. Read-only
 * accessors derive company and branch id, key and name from the referenced DTOs, and fall back to
 * 0 or an empty string when the reference is null. InformacionAdicionalRender reads the
 * descriptive fields and the accounts and builds a block of fixed-width text lines through three
 * private helpers: one pads a label and its value, one joins a custodian with its date, and one
 * ends a line with CR LF. No state is kept between reads, so the text is rebuilt every time it is
 * requested.
 */
using System;
using System.Linq;
using System.Text;
using NHibernate;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// DataContract makes serialization opt-in: only members marked DataMember are written and
    /// restored by DataContractSerializer. The derived Empresa and Sucursal accessors and the
    /// rendered text are therefore left out of the contract and rebuilt from the serialized data on
    /// the other side.
    /// </summary>
    [DataContract]
    public class ActivoFijo : Nivel
    {
        /// <summary>
        /// Backing fields, each exposed through the property of the same name. Empresa and Sucursal
        /// are the only sources for the six derived id, key and name accessors below.
        /// </summary>
        EmpresaDTO _Empresa;
        SucursalDTO _Sucursal;
        /// <summary>
        /// Padre and Hijo hold other ActivoFijo instances. Nothing in this class keeps them
        /// consistent with each other, with NumeroHijos or with NivelActivoFijo.
        /// </summary>
        private ActivoFijo _Padre;
        int _nivelActivoFijo;
        int _mes;
        int _anio;
        DateTime? _fechaAdquisicion;
        string _polizaAdquisicion;
        DateTime? _polizaAdquisicionFecha;
        DateTime? _fechaBaja;
        string _polizaBaja;
        DateTime? _polizaBajaFecha;
        decimal _importeDeducible;
        decimal _depreciacionAnual;
        int _vidaUtil;
        decimal _importeReposicion;
        decimal _depreciacionAcumulada;
        bool _depreciacionAcumuladaManual;
        bool _diferenciaContableActualizada;
        decimal _noDeducible;
        decimal _valorTotal;
        decimal _deduccionInmediata;
        CuentaContable _cuentaCargoGasto;
        CuentaContable _cuentaCargoActualizada;
        CuentaContable _cuentaAbonoActualizada;
        CuentaContable _cuentaAbonoDepreciacion;
        int _idNivel;
        private int _numeroHijos;
        ActivoFijo _hijo;
        string _autorizo;
        string _datosFactura;
        string _proveedor;
        string _area;
        string _resguardante1;
        string _resguardante2;
        string _resguardante3;
        string _resguardante4;
        string _resguardante5;
        DateTime? _apartirDe1;
        DateTime? _apartirDe2;
        DateTime? _apartirDe3;
        DateTime? _apartirDe4;
        DateTime? _apartirDe5;
        int _activoFijoNivel1;
        int _activoFijoNivel2;
        int _activoFijoNivel3;
        int _activoFijoNivel4;
        int _activoFijoNivel5;
        int _activoFijoNivel6;
        int _activoFijoNivel7;
        int _activoFijoNivel8;
        int _activoFijoNivel9;
        CentroCosto _centroICG;

        #region Propiedades

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _Empresa; }
            set { _Empresa = value; }
        }

        /// <summary>
        /// Recomputed from Empresa on every read, and 0 when no company is set. The setter discards
        /// its value, so assigning EmpresaId changes nothing; assign Empresa instead.
        /// </summary>
        public int EmpresaId
        {
            get
            {
                int c = 0;
                if (this.Empresa != null)
                {
                    c = this.Empresa.Id;
                }
                return c;
            }
            set { }
        }

        /// <summary>
        /// Empty string when Empresa is null. Otherwise Clave is converted with ToString, so
        /// whatever type Clave has, it comes back as text.
        /// </summary>
        public String EmpresaClave
        {
            get
            {
                string c = "";
                if (this.Empresa != null)
                {
                    c = this.Empresa.Clave.ToString();
                }
                return c;
            }
            set { }
        }

        /// <summary>
        /// Returns Empresa.Nombre as stored, which may still be null when Empresa itself is set.
        /// Writes are ignored.
        /// </summary>
        public String EmpresaNombre
        {
            get
            {
                string c = "";
                if (this.Empresa != null)
                {
                    c = this.Empresa.Nombre;
                }
                return c;
            }
            set { }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _Sucursal; }
            set { _Sucursal = value; }
        }

        /// <summary>
        /// Same rule as EmpresaId, applied to Sucursal: 0 without a branch, and assigned values are
        /// discarded.
        /// </summary>
        public int SucursalId
        {
            get
            {
                int c = 0;
                if (this.Sucursal != null)
                {
                    c = this.Sucursal.Id;
                }
                return c;
            }
            set { }
        }

        /// <summary>
        /// Empty string without a branch, otherwise Sucursal.Clave turned into text; writes are
        /// ignored.
        /// </summary>
        public String SucursalClave
        {
            get
            {
                string c = "";
                if (this.Sucursal != null)
                {
                    c = this.Sucursal.Clave.ToString();
                }
                return c;
            }
            set { }
        }

        /// <summary>
        /// Passes Sucursal.Nombre through unchanged, null included, and falls back to an empty
        /// string only when Sucursal is null.
        /// </summary>
        public String SucursalNombre
        {
            get
            {
                string c = "";
                if (this.Sucursal != null)
                {
                    c = this.Sucursal.Nombre;
                }
                return c;
            }
            set { }
        }

        [DataMember]
        public ActivoFijo Padre
        {
            get { return this._Padre; }
            set { this._Padre = value; }
        }

        [DataMember]
        public int NivelActivoFijo
        {
            get { return this._nivelActivoFijo; }
            set { this._nivelActivoFijo = value; }
        }

        /// <summary>
        /// Mes and Anio are stored without validation; no month or year range is enforced here.
        /// </summary>
        [DataMember]
        public int Mes
        {
            get { return this._mes; }
            set { this._mes = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return this._anio; }
            set { this._anio = value; }
        }

        [DataMember]
        public DateTime? FechaAdquisicion
        {
            get { return this._fechaAdquisicion; }
            set { this._fechaAdquisicion = value; }
        }

        [DataMember]
        public string PolizaAdquisicion
        {
            get { return this._polizaAdquisicion; }
            set { this._polizaAdquisicion = value; }
        }

        [DataMember]
        public DateTime? PolizaAdquisicionFecha
        {
            get { return this._polizaAdquisicionFecha; }
            set { this._polizaAdquisicionFecha = value; }
        }

        [DataMember]
        public DateTime? FechaBaja
        {
            get { return this._fechaBaja; }
            set { this._fechaBaja = value; }
        }

        [DataMember]
        public string PolizaBaja
        {
            get { return this._polizaBaja; }
            set { this._polizaBaja = value; }
        }

        [DataMember]
        public DateTime? PolizaBajaFecha
        {
            get { return this._polizaBajaFecha; }
            set { this._polizaBajaFecha = value; }
        }

        [DataMember]
        public decimal ImporteDeducible
        {
            get { return this._importeDeducible; }
            set { this._importeDeducible = value; }
        }

        [DataMember]
        public decimal DepreciacionAnual
        {
            get { return this._depreciacionAnual; }
            set { this._depreciacionAnual = value; }
        }

        [DataMember]
        public int VidaUtil
        {
            get { return this._vidaUtil; }
            set { this._vidaUtil = value; }
        }

        [DataMember]
        public decimal ImporteReposicion
        {
            get { return this._importeReposicion; }
            set { this._importeReposicion = value; }
        }

        [DataMember]
        public decimal DepreciacionAcumulada
        {
            get { return this._depreciacionAcumulada; }
            set { this._depreciacionAcumulada = value; }
        }

        [DataMember]
        public bool DepreciacionAcumuladaManual
        {
            get { return _depreciacionAcumuladaManual; }
            set { this._depreciacionAcumuladaManual = value; }
        }

        [DataMember]
        public bool DiferenciaContableActualizada
        {
            get { return this._diferenciaContableActualizada; }
            set { this._diferenciaContableActualizada = value; }
        }

        [DataMember]
        public decimal NoDeducible
        {
            get { return this._noDeducible; }
            set { this._noDeducible = value; }
        }

        [DataMember]
        public decimal ValorTotal
        {
            get { return this._valorTotal; }
            set { this._valorTotal = value; }
        }

        [DataMember]
        public decimal DeduccionInmediata
        {
            get { return this._deduccionInmediata; }
            set { this._deduccionInmediata = value; }
        }

        [DataMember]
        public CuentaContable CuentaCargoGasto
        {
            get { return this._cuentaCargoGasto; }
            set { this._cuentaCargoGasto = value; }
        }

        [DataMember]
        public CuentaContable CuentaCargoActualizada
        {
            get { return this._cuentaCargoActualizada; }
            set { this._cuentaCargoActualizada = value; }
        }

        [DataMember]
        public CuentaContable CuentaAbonoActualizada
        {
            get { return this._cuentaAbonoActualizada; }
            set { this._cuentaAbonoActualizada = value; }
        }

        [DataMember]
        public CuentaContable CuentaAbonoDepreciacion
        {
            get { return this._cuentaAbonoDepreciacion; }
            set { this._cuentaAbonoDepreciacion = value; }
        }

        [DataMember]
        public int IdNivel
        {
            get { return this._idNivel; }
            set { this._idNivel = value; }
        }
        
        [DataMember]
        public int NumeroHijos
        {
            get { return this._numeroHijos; }
            set { this._numeroHijos = value; }
        }

        [DataMember]
        public ActivoFijo Hijo
        {
            get { return this._hijo; }
            set { this._hijo = value; }
        }

        [DataMember]
        public string Autorizo
        {
            get { return this._autorizo; }
            set { this._autorizo = value; }
        }

        [DataMember]
        public string DatosFactura
        {
            get { return this._datosFactura; }
            set { this._datosFactura = value; }
        }

        [DataMember]
        public string Proveedor
        {
            get { return this._proveedor; }
            set { this._proveedor = value; }
        }

        [DataMember]
        public string Area
        {
            get { return this._area; }
            set { this._area = value; }
        }

        [DataMember]
        public string Resguardante1
        {
            get { return this._resguardante1; }
            set { this._resguardante1 = value; }
        }

        [DataMember]
        public string Resguardante2
        {
            get { return this._resguardante2; }
            set { this._resguardante2 = value; }
        }

        [DataMember]
        public string Resguardante3
        {
            get { return this._resguardante3; }
            set { this._resguardante3 = value; }
        }

        [DataMember]
        public string Resguardante4
        {
            get { return this._resguardante4; }
            set { this._resguardante4 = value; }
        }

        [DataMember]
        public string Resguardante5
        {
            get { return this._resguardante5; }
            set { this._resguardante5 = value; }
        }

        [DataMember]
        public DateTime? ApartirDe1
        {
            get { return this._apartirDe1; }
            set { this._apartirDe1 = value; }
        }

        [DataMember]
        public DateTime? ApartirDe2
        {
            get { return this._apartirDe2; }
            set { this._apartirDe2 = value; }
        }

        [DataMember]
        public DateTime? ApartirDe3
        {
            get { return this._apartirDe3; }
            set { this._apartirDe3 = value; }
        }

        [DataMember]
        public DateTime? ApartirDe4
        {
            get { return this._apartirDe4; }
            set { this._apartirDe4 = value; }
        }

        [DataMember]
        public DateTime? ApartirDe5
        {
            get { return this._apartirDe5; }
            set { this._apartirDe5 = value; }
        }

        /// <summary>
        /// Nine independent integers; none of them is derived from Padre, Hijo or NivelActivoFijo
        /// in this class.
        /// </summary>
        [DataMember]
        public int ActivoFijoNivel1
        {
            get { return this._activoFijoNivel1; }
            set { this._activoFijoNivel1 = value; }
        }

        [DataMember]
        public int ActivoFijoNivel2
        {
            get { return this._activoFijoNivel2; }
            set { this._activoFijoNivel2 = value; }
        }

        [DataMember]
        public int ActivoFijoNivel3
        {
            get { return this._activoFijoNivel3; }
            set { this._activoFijoNivel3 = value; }
        }

        [DataMember]
        public int ActivoFijoNivel4
        {
            get { return this._activoFijoNivel4; }
            set { this._activoFijoNivel4 = value; }
        }

        [DataMember]
        public int ActivoFijoNivel5
        {
            get { return this._activoFijoNivel5; }
            set { this._activoFijoNivel5 = value; }
        }

        [DataMember]
        public int ActivoFijoNivel6
        {
            get { return this._activoFijoNivel6; }
            set { this._activoFijoNivel6 = value; }
        }

        [DataMember]
        public int ActivoFijoNivel7
        {
            get { return this._activoFijoNivel7; }
            set { this._activoFijoNivel7 = value; }
        }

        [DataMember]
        public int ActivoFijoNivel8
        {
            get { return this._activoFijoNivel8; }
            set { this._activoFijoNivel8 = value; }
        }

        [DataMember]
        public int ActivoFijoNivel9
        {
            get { return this._activoFijoNivel9; }
            set { this._activoFijoNivel9 = value; }
        }

        [DataMember]
        public CentroCosto CentroICG
        {
            get { return _centroICG; }
            set { _centroICG = value; }
        }

        /// <summary>
        /// Builds up to four groups of lines in a fixed order: authorizer and invoice, supplier and
        /// area, custodians, then accounts. Each of the first three groups is skipped when all its
        /// strings are null or empty. The account line is always appended, so an asset with none of
        /// these set still yields a single CR LF. The setter ignores writes, and because there is
        /// no DataMember the text never crosses the serializer.
        /// </summary>
        public string InformacionAdicionalRender
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                string sHTML = "";
                if (!string.IsNullOrEmpty(this.Autorizo) || !string.IsNullOrEmpty(this.DatosFactura))
                {
                    sHTML = "";
                    // Both pairs share one line when both are set; when only one is set, the line
                    // holds just that pair.
                    sHTML += !string.IsNullOrEmpty(this.Autorizo) ? obtenerEtiquetaValorHTML("Autorizó", this.Autorizo) : "";
                    sHTML += !string.IsNullOrEmpty(this.DatosFactura) ? obtenerEtiquetaValorHTML("Datos Factura", this.DatosFactura) : "";
                    sb.Append(obtenerLineaHTML(sHTML));
                }

                if (!string.IsNullOrEmpty(this.Proveedor) || !string.IsNullOrEmpty(this.Area))
                {
                    sHTML = "";
                    // Same two-pair layout as the line above, for supplier and area.
                    sHTML += !string.IsNullOrEmpty(this.Proveedor) ? obtenerEtiquetaValorHTML("Proveedor", this.Proveedor) : "";
                    sHTML += !string.IsNullOrEmpty(this.Area) ? obtenerEtiquetaValorHTML("Área", this.Area) : "";
                    sb.Append(obtenerLineaHTML(sHTML));
                }

                // Each custodian with a name closes its own line, together with its date. A slot
                // with an empty name contributes only its date, if it has one. That fragment stays
                // in sHTML and is placed at the start of the next named custodian's line. For
                // example, with Resguardante2 empty, ApartirDe2 set and Resguardante3 equal to
                // "X", one line holds date 2, then X, then date 3.
                if (!string.IsNullOrEmpty(this.Resguardante1) || !string.IsNullOrEmpty(this.Resguardante2) || !string.IsNullOrEmpty(this.Resguardante3) || !string.IsNullOrEmpty(this.Resguardante4) || !string.IsNullOrEmpty(this.Resguardante5))
                {
                    sHTML = "";
                    // inum is 1 exactly when the current slot has a name, because it is reset to 0
                    // after every flush.
                    int inum = 0;

                    sHTML += this.obtenerResguardanteHTML(this.Resguardante1, this.ApartirDe1);
                    inum += string.IsNullOrEmpty(this.Resguardante1) ? 0 : 1;
                    if (inum == 1)
                    {
                        sb.Append(obtenerLineaHTML(sHTML));
                        inum = 0;
                        sHTML = "";
                    }

                    sHTML += this.obtenerResguardanteHTML(this.Resguardante2, this.ApartirDe2);
                    inum += string.IsNullOrEmpty(this.Resguardante2) ? 0 : 1;
                    if (inum == 1)
                    {
                        sb.Append(obtenerLineaHTML(sHTML));
                        inum = 0;
                        sHTML = "";
                    }

                    sHTML += this.obtenerResguardanteHTML(this.Resguardante3, this.ApartirDe3);
                    inum += string.IsNullOrEmpty(this.Resguardante3) ? 0 : 1;
                    if (inum == 1)
                    {
                        sb.Append(obtenerLineaHTML(sHTML));
                        inum = 0;
                        sHTML = "";
                    }

                    sHTML += this.obtenerResguardanteHTML(this.Resguardante4, this.ApartirDe4);
                    inum += string.IsNullOrEmpty(this.Resguardante4) ? 0 : 1;
                    if (inum == 1)
                    {
                        sb.Append(obtenerLineaHTML(sHTML));
                        inum = 0;
                        sHTML = "";
                    }

                    sHTML += this.obtenerResguardanteHTML(this.Resguardante5, this.ApartirDe5);
                    inum += string.IsNullOrEmpty(this.Resguardante5) ? 0 : 1;
                    // The last slot flushes on any count above zero, which here can only be 1. If
                    // Resguardante5 is empty, fragments still pending in sHTML, including
                    // ApartirDe5, are not appended.
                    if (inum > 0)
                    {
                        sb.Append(obtenerLineaHTML(sHTML));
                        inum = 0;
                        sHTML = "";
                    }
                }


                // Accounts print in the order Cargo Gasto, Abono Depreciación, Cargo Actualizada,
                // Abono Actualizada, which differs from the field order. Null accounts are
                // skipped. LineaImpresion goes straight to the padding helper, which reads its
                // Length, so it must not be null for a set account.
                sHTML = "";
                sHTML += this.CuentaCargoGasto != null ? obtenerEtiquetaValorHTML("Cargo Gasto", this.CuentaCargoGasto.LineaImpresion) : "";
                sHTML += this.CuentaAbonoDepreciacion != null ? obtenerEtiquetaValorHTML("Abono Depreciación", this.CuentaAbonoDepreciacion.LineaImpresion) : "";
                sHTML += this.CuentaCargoActualizada != null ? obtenerEtiquetaValorHTML("Cargo Actualizada", this.CuentaCargoActualizada.LineaImpresion) : "";
                sHTML += this.CuentaAbonoActualizada != null ? obtenerEtiquetaValorHTML("Abono Actualizada", this.CuentaAbonoActualizada.LineaImpresion) : "";
                sb.Append(obtenerLineaHTML(sHTML));


                return sb.ToString();
            }
            set { }
        }
        #endregion

        /// <summary>
        /// Appends CR LF to the text unchanged. No markup is added, so the result is plain
        /// fixed-width text.
        /// </summary>
        private string obtenerLineaHTML(string texto)
        {

            return string.Format("{0}\r\n", texto);
        }

        /// <summary>
        /// Right-aligns the label in 13 characters and fits the value to 50. Longer values keep
        /// their first 47 characters followed by "...". Shorter ones are padded with spaces, and
        /// one space follows the value. For example, a 60-character value becomes 47 + 3 = 50
        /// characters, and "Caja" becomes "Caja" plus 46 spaces. PadLeft never shortens, so labels
        /// over 13 characters, such as "Abono Depreciación", make that pair wider. valor must not
        /// be null.
        /// </summary>
        private string obtenerEtiquetaValorHTML(string etiqueta, string valor)
        {
            int maxChar = 50;

            return string.Format("{0}: {1} ", etiqueta.PadLeft(13), valor.Length > maxChar ? valor.Substring(0, maxChar - 3) + "..." : valor.PadRight(maxChar));
        }

        /// <summary>
        /// Returns the custodian pair when the name is set and the date pair when the date has a
        /// value. Either part can appear alone, and both missing give an empty string. In the
        /// dd/MM/yyyy pattern, the slash is replaced by the current culture's date separator.
        /// </summary>
        private string obtenerResguardanteHTML(string resguardante, DateTime? _apartirde)
        {
            string txtetiquetaresguardante = "Resguardante";
            string txtetiquetaapartirde = "A partir de";
            string sHTML = "";
            sHTML += !string.IsNullOrEmpty(resguardante) ? this.obtenerEtiquetaValorHTML(txtetiquetaresguardante, resguardante) : "";
            sHTML += _apartirde.HasValue ? this.obtenerEtiquetaValorHTML(txtetiquetaapartirde, _apartirde.Value.ToString("dd/MM/yyyy")) : "";
            return sHTML;
        }
    }
}
