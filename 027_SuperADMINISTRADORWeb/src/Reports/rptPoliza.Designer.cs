namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptPoliza.
    /// </summary>
    public class rptPoliza : DataDynamics.ActiveReports.ActiveReport {
		bool _esTotales;
		private bool contabilizarEmpresaSucursal = false;
        int _idEmpresa;
		int idPolizaSiguiente;

        public rptPoliza() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
		
		public rptPoliza(string extraParams, int idEmpresa) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
			_esTotales = bool.Parse(extraParams.Split('|')[0]);
			contabilizarEmpresaSucursal = bool.Parse(extraParams.Split('|')[1]);
			idPolizaSiguiente = int.Parse(extraParams.Split('|')[2]);
            _idEmpresa = idEmpresa;
            if (_esTotales) {
                txtCuentaSubcuentaGeneral.Font= new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                detail.Visible = false;
                groupFooterCodigoContable.Visible = false;
                lblTipoCom.Visible = false;
                lblSerieFolio.Visible = false;
                lblFecha.Visible = false;
                txtAbonoCC.Visible = true;
                txtCargoCC.Visible = true;
                txtReg1.DistinctField = "CuentaSubcuentaAgrupador";
                txtReg1.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
                txtReg2.DistinctField = "CuentaSubcuentaAgrupador";
                txtReg2.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
                txtReg3.DistinctField = "CuentaSubcuentaAgrupador";
                txtReg3.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
                txtReg4.DistinctField = "CuentaSubcuentaAgrupador";
                txtReg4.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
                txtReg5.DistinctField = "CuentaSubcuentaAgrupador";
                txtReg5.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
                txtConcepto5.Width = 2.967F;
            } else {
                groupCodigoContable.Visible = false;
                txtConcepto5.Visible = false;
                if (!contabilizarEmpresaSucursal) {
                    txtEmpDetalle.Visible = false;
                    txtSucDetalle.Visible = false;
                }
            }
        }

        private void groupFooterCodigoContable_Format(object sender, System.EventArgs e) {
            if (!string.IsNullOrEmpty(txtCargo0.Text)) {
                if (decimal.Parse(txtCargo0.Text.Replace(",", "")) == 0) {
                    txtCargo0.Text = "";
                }
            }
            if (!string.IsNullOrEmpty(txtAbono0.Text)) {
                if (decimal.Parse(txtAbono0.Text.Replace(",", "")) == 0) {
                    txtAbono0.Text = "";
                }
            }
            if (groupFooterCodigoContable.Visible) {
                string valor0 = string.Format("{0}{1}{2}", txtReg0.Text, txtCargo0.Text, txtAbono0.Text);
                string valor1 = string.Format("{0}{1}{2}", txtReg1.Text, txtCargo1.Text, txtAbono1.Text);
                if (valor0 == valor1) {
                    groupFooterCodigoCuenta.Visible = false;
                } else {
                    groupFooterCodigoCuenta.Visible = true;
                }
            }
        }

        private void groupFooterCodigoCuenta_Format(object sender, System.EventArgs e) {
            if (!string.IsNullOrEmpty(txtCargo1.Text)) {
                if (decimal.Parse(txtCargo1.Text.Replace(",", "")) == 0) {
                    txtCargo1.Text = "";
                }
            }
            if (!string.IsNullOrEmpty(txtAbono1.Text)) {
                if (decimal.Parse(txtAbono1.Text.Replace(",", "")) == 0) {
                    txtAbono1.Text = "";
                }
            }
            if (!string.IsNullOrEmpty(txtReg1.Text)) {
                if (int.Parse(txtReg1.Text.Replace(",", "")) == 1) {
                    lblSubtotalCuenta.Visible = false;
                    textBox12.Visible = false;
                    txtReg1.Visible = false;
                    txtCargo1.Visible = false;
                    txtAbono1.Visible = false;
                    groupFooterCodigoCuenta.Height = 0.17F;
                } else {
                    lblSubtotalCuenta.Visible = true;
                    textBox12.Visible = true;
                    txtReg1.Visible = true;
                    txtCargo1.Visible = true;
                    txtAbono1.Visible = true;
                    groupFooterCodigoCuenta.Height = 0.31F;

                    if (groupFooterCodigoContable.Visible) {
                        string valor1 = string.Format("{0}{1}{2}", txtReg1.Text, txtCargo1.Text, txtAbono1.Text);
                        string valor0 = string.Format("{0}{1}{2}", txtReg0.Text, txtCargo0.Text, txtAbono0.Text);
                        if (valor1 == valor0) {
                            groupFooterCodigoCuenta.Visible = false;
                        } else {
                            groupFooterCodigoCuenta.Visible = true;
                        }
                    }
                }
            }
        }

        private void groupFooterSucursal_Format(object sender, System.EventArgs e) {
            if (!string.IsNullOrEmpty(txtCargo2.Text)) {
                if (decimal.Parse(txtCargo2.Text.Replace(",", "")) == 0) {
                    txtCargo2.Text = "";
                }
            }
            if (!string.IsNullOrEmpty(txtAbono2.Text)) {
                if (decimal.Parse(txtAbono2.Text.Replace(",", "")) == 0) {
                    txtAbono2.Text = "";
                }
            }
            if (contabilizarEmpresaSucursal) {
                if (groupFooterCodigoCuenta.Visible) {
                    string valor1 = string.Format("{0}{1}{2}", txtReg1.Text, txtCargo1.Text, txtAbono1.Text);
                    string valor2 = string.Format("{0}{1}{2}", txtReg2.Text, txtCargo2.Text, txtAbono2.Text);
                    if (valor1 == valor2) {
                        groupFooterSucursal.Visible = false;
                    } else {
                        groupFooterSucursal.Visible = true;
                    }
                }
            } else {
                groupFooterSucursal.Visible = false;
            }
         }

        private void groupFooterEmpresa_Format(object sender, System.EventArgs e) {
            if (!string.IsNullOrEmpty(txtCargo3.Text)) {
                if (decimal.Parse(txtCargo3.Text.Replace(",", "")) == 0) {
                    txtCargo3.Text = "";
                }
            }
            if (!string.IsNullOrEmpty(txtAbono3.Text)) {
                if (decimal.Parse(txtAbono3.Text.Replace(",", "")) == 0) {
                    txtAbono3.Text = "";
                }
            }
            if (contabilizarEmpresaSucursal) {
                if (groupFooterSucursal.Visible) {
                    string valor2 = string.Format("{0}{1}{2}", txtReg2.Text, txtCargo2.Text, txtAbono2.Text);
                    string valor3 = string.Format("{0}{1}{2}", txtReg3.Text, txtCargo3.Text, txtAbono3.Text);
                    if (valor2 == valor3) {
                        groupFooterEmpresa.Visible = false;
                    } else {
                        groupFooterEmpresa.Visible = true;
                    }
                }
            } else {
                groupFooterEmpresa.Visible = false;
            }
        }

        private void groupFooterEtiquetas_Format(object sender, System.EventArgs e) {
            if (!string.IsNullOrEmpty(txtCargo4.Text)) {
                if (decimal.Parse(txtCargo4.Text.Replace(",", "")) == 0) {
                    txtCargo4.Text = "";
                }
            }
            if (!string.IsNullOrEmpty(txtAbono4.Text)) {
                if (decimal.Parse(txtAbono4.Text.Replace(",", "")) == 0) {
                    txtAbono4.Text = "";
                }
            }
            string valor3 = string.Format("{0}{1}{2}", txtReg3.Text, txtCargo3.Text, txtAbono3.Text);
            string valor4 = string.Format("{0}{1}{2}", txtReg4.Text, txtCargo4.Text, txtAbono4.Text);
            if (contabilizarEmpresaSucursal) {
                if (valor3 == valor4) {
                    groupFooterEtiquetas.Visible = false;
                } else {
                    groupFooterEtiquetas.Visible = true;
                }
            } else {
                groupFooterEtiquetas.Visible = true;
            }
        }

        private void groupCodigoContable_Format(object sender, System.EventArgs e) {
            if (!string.IsNullOrEmpty(txtCargoCC.Text)) {
                if (decimal.Parse(txtCargoCC.Text.Replace(",", "")) == 0) {
                    txtCargoCC.Text = "";
                }
            }
            if (!string.IsNullOrEmpty(txtAbonoCC.Text)) {
                if (decimal.Parse(txtAbonoCC.Text.Replace(",", "")) == 0) {
                    txtAbonoCC.Text = "";
                }
            }
        }

        private void groupEmpresa_Format(object sender, System.EventArgs e) {
            string empresaNombre = "";
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Poliza> polizas = (System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Poliza>)base.DataSource;
            if (polizas.Count > 0) {
                empresaNombre = polizas[0].ConceptoGeneral;
            }
            if (contabilizarEmpresaSucursal) {
                if (txtIdEmpresa.Text == _idEmpresa.ToString()) {
                    txtHeaderEmpresa.Visible = false;
                    txtEmpresa.Text = empresaNombre;
                    txtEmpresa.Location = new System.Drawing.PointF(0.56F, txtEmpresa.Location.Y);
                } else {
                    txtHeaderEmpresa.Visible = true;
                    txtEmpresa.Text = empresaNombre;
                    txtEmpresa.Location = new System.Drawing.PointF(0.56F, txtEmpresa.Location.Y);
                }
            } else {
                txtHeaderEmpresa.Visible = false;
                txtEmpresa.Text = empresaNombre;
                txtEmpresa.Location = new System.Drawing.PointF(0.56F, txtEmpresa.Location.Y);
            }
        }

		 private void groupSucursal_Format(object sender, System.EventArgs e) {
            if (!contabilizarEmpresaSucursal) {
                groupSucursal.Visible = false;
            }
        }

        private void groupFooterTipoModulo_Format(object sender, System.EventArgs e) {
            if (idPolizaSiguiente == 0) {
                groupFooterTipoModulo.Visible = false;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader = null;
        private DataDynamics.ActiveReports.Detail detail = null;
        private DataDynamics.ActiveReports.PageFooter pageFooter = null;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas = null;
        private DataDynamics.ActiveReports.TextBox textBox62 = null;
        private DataDynamics.ActiveReports.TextBox textBox63 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas = null;
        private DataDynamics.ActiveReports.TextBox textBox2 = null;
        private DataDynamics.ActiveReports.TextBox textBox4 = null;
        private DataDynamics.ActiveReports.TextBox lblSerieFolio = null;
        private DataDynamics.ActiveReports.TextBox txtEmpDetalle = null;
        private DataDynamics.ActiveReports.TextBox txtSucDetalle = null;
        private DataDynamics.ActiveReports.TextBox textBox11 = null;
        private DataDynamics.ActiveReports.TextBox txtCargo = null;
        private DataDynamics.ActiveReports.TextBox textBox15 = null;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa = null;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal = null;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa = null;
        private DataDynamics.ActiveReports.TextBox txtEmpresa = null;
        private DataDynamics.ActiveReports.TextBox txtEmp = null;
        private DataDynamics.ActiveReports.TextBox txtSuc = null;
        private DataDynamics.ActiveReports.TextBox textBox17 = null;
        private DataDynamics.ActiveReports.TextBox textBox19 = null;
        private DataDynamics.ActiveReports.TextBox textBox20 = null;
        private DataDynamics.ActiveReports.TextBox txtReg2 = null;
        private DataDynamics.ActiveReports.TextBox txtCargo2 = null;
        private DataDynamics.ActiveReports.TextBox txtAbono = null;
        private DataDynamics.ActiveReports.TextBox txtAbono2 = null;
        private DataDynamics.ActiveReports.TextBox textBox18 = null;
        private DataDynamics.ActiveReports.TextBox textBox26 = null;
        private DataDynamics.ActiveReports.TextBox txtReg3 = null;
        private DataDynamics.ActiveReports.TextBox txtCargo3 = null;
        private DataDynamics.ActiveReports.TextBox txtAbono3 = null;
        private DataDynamics.ActiveReports.TextBox textBox24 = null;
        private DataDynamics.ActiveReports.TextBox lblTipoCom = null;
        private DataDynamics.ActiveReports.TextBox textBox38 = null;
        private DataDynamics.ActiveReports.TextBox textBox1 = null;
        private DataDynamics.ActiveReports.TextBox textBox10 = null;
        private DataDynamics.ActiveReports.TextBox textBox5 = null;
        private DataDynamics.ActiveReports.GroupHeader groupCuenta = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCodigoCuenta = null;
        private DataDynamics.ActiveReports.TextBox lblSubtotalCuenta = null;
        private DataDynamics.ActiveReports.TextBox textBox12 = null;
        private DataDynamics.ActiveReports.TextBox txtReg1 = null;
        private DataDynamics.ActiveReports.TextBox txtCargo1 = null;
        private DataDynamics.ActiveReports.TextBox txtAbono1 = null;
        private DataDynamics.ActiveReports.GroupHeader groupCodigoContable = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCodigoContable = null;
        private DataDynamics.ActiveReports.TextBox textBox31 = null;
        private DataDynamics.ActiveReports.TextBox textBox32 = null;
        private DataDynamics.ActiveReports.TextBox txtReg0 = null;
        private DataDynamics.ActiveReports.TextBox txtCargo0 = null;
        private DataDynamics.ActiveReports.TextBox txtAbono0 = null;
        private DataDynamics.ActiveReports.TextBox textBox39 = null;
        private DataDynamics.ActiveReports.TextBox txtCuentaSubcuentaGeneral = null;
        private DataDynamics.ActiveReports.TextBox textBox40 = null;
        private DataDynamics.ActiveReports.TextBox textBox41 = null;
        private DataDynamics.ActiveReports.TextBox textBox47 = null;
        private DataDynamics.ActiveReports.TextBox lblFecha = null;
        private DataDynamics.ActiveReports.TextBox textBox48 = null;
        private DataDynamics.ActiveReports.TextBox textBox55 = null;
        private DataDynamics.ActiveReports.TextBox textBox56 = null;
        private DataDynamics.ActiveReports.TextBox txtReg4 = null;
        private DataDynamics.ActiveReports.TextBox txtCargo4 = null;
        private DataDynamics.ActiveReports.TextBox txtAbono4 = null;
        private DataDynamics.ActiveReports.TextBox txtCargoCC = null;
        private DataDynamics.ActiveReports.TextBox txtAbonoCC = null;
        private DataDynamics.ActiveReports.TextBox txtConcepto5 = null;
        private DataDynamics.ActiveReports.TextBox txtIdEmpresa = null;
        private DataDynamics.ActiveReports.GroupHeader groupTipoModulo = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTipoModulo = null;
        private DataDynamics.ActiveReports.TextBox textBox3 = null;
        private DataDynamics.ActiveReports.TextBox textBox6 = null;
        private DataDynamics.ActiveReports.TextBox txtReg5 = null;
        private DataDynamics.ActiveReports.TextBox txtCargo5 = null;
        private DataDynamics.ActiveReports.TextBox txtAbono5 = null;
        private DataDynamics.ActiveReports.TextBox textBox8 = null;
		private DataDynamics.ActiveReports.Line line1 = null;
		private DataDynamics.ActiveReports.TextBox textBox7 = null;
        private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptPoliza));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader() ;
			this.detail = new DataDynamics.ActiveReports.Detail() ;
			this.txtEmpDetalle = new DataDynamics.ActiveReports.TextBox() ;
			this.txtSucDetalle = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox11 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtCargo = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox15 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtAbono = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox38 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox10 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox39 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox47 = new DataDynamics.ActiveReports.TextBox() ;
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter() ;
			this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader() ;
			this.textBox62 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox63 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox2 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox4 = new DataDynamics.ActiveReports.TextBox() ;
			this.lblSerieFolio = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox24 = new DataDynamics.ActiveReports.TextBox() ;
			this.lblTipoCom = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox1 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox5 = new DataDynamics.ActiveReports.TextBox() ;
			this.lblFecha = new DataDynamics.ActiveReports.TextBox() ;
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter() ;
			this.textBox55 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox56 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtReg4 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtCargo4 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtAbono4 = new DataDynamics.ActiveReports.TextBox() ;
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader() ;
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox() ;
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox() ;
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter() ;
			this.textBox18 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox26 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtReg3 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtCargo3 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtAbono3 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox40 = new DataDynamics.ActiveReports.TextBox() ;
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader() ;
			this.txtEmp = new DataDynamics.ActiveReports.TextBox() ;
			this.txtSuc = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox17 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtIdEmpresa = new DataDynamics.ActiveReports.TextBox() ;
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter() ;
			this.textBox19 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox20 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtReg2 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtCargo2 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtAbono2 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox41 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox48 = new DataDynamics.ActiveReports.TextBox() ;
			this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader() ;
			this.groupFooterCodigoCuenta = new DataDynamics.ActiveReports.GroupFooter() ;
			this.lblSubtotalCuenta = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox12 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtReg1 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtCargo1 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtAbono1 = new DataDynamics.ActiveReports.TextBox() ;
			this.groupCodigoContable = new DataDynamics.ActiveReports.GroupHeader() ;
			this.txtCuentaSubcuentaGeneral = new DataDynamics.ActiveReports.TextBox() ;
			this.txtCargoCC = new DataDynamics.ActiveReports.TextBox() ;
			this.txtAbonoCC = new DataDynamics.ActiveReports.TextBox() ;
			this.txtConcepto5 = new DataDynamics.ActiveReports.TextBox() ;
			this.groupFooterCodigoContable = new DataDynamics.ActiveReports.GroupFooter() ;
			this.textBox31 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox32 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtReg0 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtCargo0 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtAbono0 = new DataDynamics.ActiveReports.TextBox() ;
			this.groupTipoModulo = new DataDynamics.ActiveReports.GroupHeader() ;
			this.groupFooterTipoModulo = new DataDynamics.ActiveReports.GroupFooter() ;
			this.textBox3 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox6 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtReg5 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtCargo5 = new DataDynamics.ActiveReports.TextBox() ;
			this.txtAbono5 = new DataDynamics.ActiveReports.TextBox() ;
			this.textBox8 = new DataDynamics.ActiveReports.TextBox() ;
			this.line1 = new DataDynamics.ActiveReports.Line() ;
			this.textBox7 = new DataDynamics.ActiveReports.TextBox() ;
			((System.ComponentModel.ISupportInitialize)(this.txtEmpDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTipoCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIdEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSubtotalCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaSubcuentaGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargoCC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbonoCC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConcepto5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpDetalle,
            this.txtSucDetalle,
            this.textBox11,
            this.txtCargo,
            this.textBox15,
            this.txtAbono,
            this.textBox38,
            this.textBox10,
            this.textBox39,
            this.textBox47});
			this.detail.Height = 0.1458334F;
			this.detail.Name = "detail";
			// 
			// txtEmpDetalle
			// 
			this.txtEmpDetalle.CanShrink = true;
			this.txtEmpDetalle.DataField = "Empresa";
			this.txtEmpDetalle.Height = 0.14F;
			this.txtEmpDetalle.Left = 0F;
			this.txtEmpDetalle.Name = "txtEmpDetalle";
			this.txtEmpDetalle.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtEmpDetalle.Text = null;
			this.txtEmpDetalle.Top = 0F;
			this.txtEmpDetalle.Width = 0.28F;
			// 
			// txtSucDetalle
			// 
			this.txtSucDetalle.CanShrink = true;
			this.txtSucDetalle.DataField = "Sucursal";
			this.txtSucDetalle.Height = 0.14F;
			this.txtSucDetalle.Left = 0.3F;
			this.txtSucDetalle.Name = "txtSucDetalle";
			this.txtSucDetalle.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtSucDetalle.Text = null;
			this.txtSucDetalle.Top = 0F;
			this.txtSucDetalle.Width = 0.24F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.DataField = "CuentaSubcuenta";
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 0.56F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0F;
			this.textBox11.Width = 1.808F;
			// 
			// txtCargo
			// 
			this.txtCargo.CanShrink = true;
			this.txtCargo.DataField = "= ImporteCargo = 0 ? \"\" : ImporteCargo";
			this.txtCargo.Height = 0.14F;
			this.txtCargo.Left = 3.355F;
			this.txtCargo.Name = "txtCargo";
			this.txtCargo.OutputFormat = resources.GetString("txtCargo.OutputFormat");
			this.txtCargo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.txtCargo.Text = null;
			this.txtCargo.Top = 0F;
			this.txtCargo.Width = 0.7420003F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.DataField = "SerieFolio";
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 7.153001F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox15.Text = null;
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.7429999F;
			// 
			// txtAbono
			// 
			this.txtAbono.CanShrink = true;
			this.txtAbono.DataField = "= ImporteAbono = 0 ? \"\" : ImporteAbono";
			this.txtAbono.Height = 0.14F;
			this.txtAbono.Left = 4.117F;
			this.txtAbono.Name = "txtAbono";
			this.txtAbono.OutputFormat = resources.GetString("txtAbono.OutputFormat");
			this.txtAbono.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtAbono.Text = null;
			this.txtAbono.Top = 0F;
			this.txtAbono.Width = 0.7320005F;
			// 
			// textBox38
			// 
			this.textBox38.DataField = "TipoComprobante";
			this.textBox38.Height = 0.14F;
			this.textBox38.Left = 6.893F;
			this.textBox38.MultiLine = false;
			this.textBox38.Name = "textBox38";
			this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox38.Text = null;
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.24F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "ConceptoRenglon";
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 4.929F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 1.934001F;
			// 
			// textBox39
			// 
			this.textBox39.CanShrink = true;
			this.textBox39.DataField = "CentroCostos";
			this.textBox39.Height = 0.14F;
			this.textBox39.Left = 2.388F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox39.Text = null;
			this.textBox39.Top = 0F;
			this.textBox39.Width = 0.9470003F;
			// 
			// textBox47
			// 
			this.textBox47.DataField = "FechaEmision";
			this.textBox47.Height = 0.14F;
			this.textBox47.Left = 7.926001F;
			this.textBox47.MultiLine = false;
			this.textBox47.Name = "textBox47";
			this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
			this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox47.Text = null;
			this.textBox47.Top = 0F;
			this.textBox47.Width = 0.4690001F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupEtiquetas
			// 
			this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox62,
            this.textBox63,
            this.textBox2,
            this.textBox4,
            this.lblSerieFolio,
            this.textBox24,
            this.lblTipoCom,
            this.textBox1,
            this.textBox5,
            this.lblFecha});
			this.groupEtiquetas.Height = 0.15625F;
			this.groupEtiquetas.Name = "groupEtiquetas";
			this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// textBox62
			// 
			this.textBox62.CanShrink = true;
			this.textBox62.Height = 0.14F;
			this.textBox62.Left = 0F;
			this.textBox62.Name = "textBox62";
			this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox62.Text = "Emp";
			this.textBox62.Top = 0F;
			this.textBox62.Width = 0.26F;
			// 
			// textBox63
			// 
			this.textBox63.CanShrink = true;
			this.textBox63.Height = 0.14F;
			this.textBox63.Left = 0.28F;
			this.textBox63.Name = "textBox63";
			this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox63.Text = "Suc";
			this.textBox63.Top = 0F;
			this.textBox63.Width = 0.22F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.52F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "Código Contable";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 1.848F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 3.355F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox4.Text = "Cargo";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.7420003F;
			// 
			// lblSerieFolio
			// 
			this.lblSerieFolio.CanShrink = true;
			this.lblSerieFolio.Height = 0.14F;
			this.lblSerieFolio.Left = 7.153001F;
			this.lblSerieFolio.Name = "lblSerieFolio";
			this.lblSerieFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblSerieFolio.Text = "SerieFolio";
			this.lblSerieFolio.Top = 0F;
			this.lblSerieFolio.Width = 0.7429999F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.14F;
			this.textBox24.Left = 4.117F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox24.Text = "Abono";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.7320003F;
			// 
			// lblTipoCom
			// 
			this.lblTipoCom.CanShrink = true;
			this.lblTipoCom.Height = 0.14F;
			this.lblTipoCom.Left = 6.893F;
			this.lblTipoCom.Name = "lblTipoCom";
			this.lblTipoCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblTipoCom.Text = "TCo";
			this.lblTipoCom.Top = 0F;
			this.lblTipoCom.Width = 0.24F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 2.388F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "CentrosICG";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.9469999F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 4.969F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "Concepto";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 1.894F;
			// 
			// lblFecha
			// 
			this.lblFecha.CanShrink = true;
			this.lblFecha.Height = 0.14F;
			this.lblFecha.Left = 7.926001F;
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblFecha.Text = "Fecha";
			this.lblFecha.Top = 0F;
			this.lblFecha.Width = 0.4690002F;
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox55,
            this.textBox56,
            this.txtReg4,
            this.txtCargo4,
            this.txtAbono4});
			this.groupFooterEtiquetas.Height = 0.15625F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
			// 
			// textBox55
			// 
			this.textBox55.Height = 0.14F;
			this.textBox55.Left = 0.56F;
			this.textBox55.Name = "textBox55";
			this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox55.Text = "Total General";
			this.textBox55.Top = 0F;
			this.textBox55.Width = 1.177F;
			// 
			// textBox56
			// 
			this.textBox56.Height = 0.14F;
			this.textBox56.Left = 2.194001F;
			this.textBox56.MultiLine = false;
			this.textBox56.Name = "textBox56";
			this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
			this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox56.Text = "Registros:";
			this.textBox56.Top = 0F;
			this.textBox56.Width = 0.587F;
			// 
			// txtReg4
			// 
			this.txtReg4.DataField = "Folio";
			this.txtReg4.Height = 0.14F;
			this.txtReg4.Left = 2.811F;
			this.txtReg4.MultiLine = false;
			this.txtReg4.Name = "txtReg4";
			this.txtReg4.OutputFormat = resources.GetString("txtReg4.OutputFormat");
			this.txtReg4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.txtReg4.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtReg4.SummaryGroup = "groupEtiquetas";
			this.txtReg4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtReg4.Text = null;
			this.txtReg4.Top = 0F;
			this.txtReg4.Width = 0.5240001F;
			// 
			// txtCargo4
			// 
			this.txtCargo4.DataField = "ImporteCargo";
			this.txtCargo4.Height = 0.14F;
			this.txtCargo4.Left = 3.355F;
			this.txtCargo4.MultiLine = false;
			this.txtCargo4.Name = "txtCargo4";
			this.txtCargo4.OutputFormat = resources.GetString("txtCargo4.OutputFormat");
			this.txtCargo4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtCargo4.SummaryGroup = "groupEtiquetas";
			this.txtCargo4.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtCargo4.Text = null;
			this.txtCargo4.Top = 0F;
			this.txtCargo4.Width = 0.742F;
			// 
			// txtAbono4
			// 
			this.txtAbono4.DataField = "ImporteAbono";
			this.txtAbono4.Height = 0.14F;
			this.txtAbono4.Left = 4.117002F;
			this.txtAbono4.MultiLine = false;
			this.txtAbono4.Name = "txtAbono4";
			this.txtAbono4.OutputFormat = resources.GetString("txtAbono4.OutputFormat");
			this.txtAbono4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
    "pace: nowrap; ddo-char-set: 1";
			this.txtAbono4.SummaryGroup = "groupEtiquetas";
			this.txtAbono4.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtAbono4.Text = null;
			this.txtAbono4.Top = 0F;
			this.txtAbono4.Width = 0.7320003F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
			this.groupEmpresa.DataField = "Empresa";
			this.groupEmpresa.Height = 0.1458333F;
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "Empresa";
			this.txtHeaderEmpresa.Height = 0.14F;
			this.txtHeaderEmpresa.Left = 0F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.28F;
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.DataField = "EmpresaNombre";
			this.txtEmpresa.Height = 0.14F;
			this.txtEmpresa.Left = 0.3F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 8.095F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.textBox26,
            this.txtReg3,
            this.txtCargo3,
            this.txtAbono3,
            this.textBox40});
			this.groupFooterEmpresa.Height = 0.31F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			// 
			// textBox18
			// 
			this.textBox18.Height = 0.14F;
			this.textBox18.Left = 0.56F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox18.Text = "Total Empresa";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 1.177F;
			// 
			// textBox26
			// 
			this.textBox26.Height = 0.14F;
			this.textBox26.Left = 2.194001F;
			this.textBox26.MultiLine = false;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox26.Text = "Registros:";
			this.textBox26.Top = 0F;
			this.textBox26.Width = 0.587F;
			// 
			// txtReg3
			// 
			this.txtReg3.DataField = "Folio";
			this.txtReg3.Height = 0.14F;
			this.txtReg3.Left = 2.811F;
			this.txtReg3.MultiLine = false;
			this.txtReg3.Name = "txtReg3";
			this.txtReg3.OutputFormat = resources.GetString("txtReg3.OutputFormat");
			this.txtReg3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.txtReg3.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtReg3.SummaryGroup = "groupEmpresa";
			this.txtReg3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtReg3.Text = null;
			this.txtReg3.Top = 0F;
			this.txtReg3.Width = 0.5240001F;
			// 
			// txtCargo3
			// 
			this.txtCargo3.DataField = "TotalCargo";
			this.txtCargo3.Height = 0.14F;
			this.txtCargo3.Left = 3.355F;
			this.txtCargo3.MultiLine = false;
			this.txtCargo3.Name = "txtCargo3";
			this.txtCargo3.OutputFormat = resources.GetString("txtCargo3.OutputFormat");
			this.txtCargo3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtCargo3.SummaryGroup = "groupEmpresa";
			this.txtCargo3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCargo3.Text = null;
			this.txtCargo3.Top = 0F;
			this.txtCargo3.Width = 0.7419997F;
			// 
			// txtAbono3
			// 
			this.txtAbono3.DataField = "TotalAbono";
			this.txtAbono3.Height = 0.14F;
			this.txtAbono3.Left = 4.117002F;
			this.txtAbono3.MultiLine = false;
			this.txtAbono3.Name = "txtAbono3";
			this.txtAbono3.OutputFormat = resources.GetString("txtAbono3.OutputFormat");
			this.txtAbono3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
    "pace: nowrap; ddo-char-set: 1";
			this.txtAbono3.SummaryGroup = "groupEmpresa";
			this.txtAbono3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtAbono3.Text = null;
			this.txtAbono3.Top = 0F;
			this.txtAbono3.Width = 0.7320003F;
			// 
			// textBox40
			// 
			this.textBox40.CanShrink = true;
			this.textBox40.DataField = "Empresa";
			this.textBox40.Height = 0.14F;
			this.textBox40.Left = 0F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox40.Text = null;
			this.textBox40.Top = 0F;
			this.textBox40.Width = 0.28F;
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmp,
            this.txtSuc,
            this.textBox17,
            this.txtIdEmpresa});
			this.groupSucursal.DataField = "Sucursal";
			this.groupSucursal.Height = 0.14F;
			this.groupSucursal.Name = "groupSucursal";
			this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
			// 
			// txtEmp
			// 
			this.txtEmp.DataField = "Empresa";
			this.txtEmp.Height = 0.14F;
			this.txtEmp.Left = 0F;
			this.txtEmp.MultiLine = false;
			this.txtEmp.Name = "txtEmp";
			this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
			this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.txtEmp.Text = null;
			this.txtEmp.Top = 0F;
			this.txtEmp.Width = 0.28F;
			// 
			// txtSuc
			// 
			this.txtSuc.DataField = "Sucursal";
			this.txtSuc.Height = 0.14F;
			this.txtSuc.Left = 0.3F;
			this.txtSuc.MultiLine = false;
			this.txtSuc.Name = "txtSuc";
			this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
			this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.txtSuc.Text = null;
			this.txtSuc.Top = 0F;
			this.txtSuc.Width = 0.24F;
			// 
			// textBox17
			// 
			this.textBox17.DataField = "SucursalNombre";
			this.textBox17.Height = 0.14F;
			this.textBox17.Left = 0.56F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 7.835F;
			// 
			// txtIdEmpresa
			// 
			this.txtIdEmpresa.DataField = "IdEmpresa";
			this.txtIdEmpresa.Height = 0.14F;
			this.txtIdEmpresa.Left = 8.155001F;
			this.txtIdEmpresa.MultiLine = false;
			this.txtIdEmpresa.Name = "txtIdEmpresa";
			this.txtIdEmpresa.OutputFormat = resources.GetString("txtIdEmpresa.OutputFormat");
			this.txtIdEmpresa.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-" +
    "align: center; ddo-char-set: 1";
			this.txtIdEmpresa.Text = null;
			this.txtIdEmpresa.Top = 0F;
			this.txtIdEmpresa.Width = 0.24F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.textBox20,
            this.txtReg2,
            this.txtCargo2,
            this.txtAbono2,
            this.textBox41,
            this.textBox48});
			this.groupFooterSucursal.Height = 0.31F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			// 
			// textBox19
			// 
			this.textBox19.Height = 0.14F;
			this.textBox19.Left = 0.56F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox19.Text = "Total Sucursal";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 1.177F;
			// 
			// textBox20
			// 
			this.textBox20.Height = 0.14F;
			this.textBox20.Left = 2.194F;
			this.textBox20.MultiLine = false;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox20.Text = "Registros:";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.587F;
			// 
			// txtReg2
			// 
			this.txtReg2.DataField = "Folio";
			this.txtReg2.Height = 0.14F;
			this.txtReg2.Left = 2.811001F;
			this.txtReg2.MultiLine = false;
			this.txtReg2.Name = "txtReg2";
			this.txtReg2.OutputFormat = resources.GetString("txtReg2.OutputFormat");
			this.txtReg2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.txtReg2.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtReg2.SummaryGroup = "groupSucursal";
			this.txtReg2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtReg2.Text = null;
			this.txtReg2.Top = 0F;
			this.txtReg2.Width = 0.5240001F;
			// 
			// txtCargo2
			// 
			this.txtCargo2.DataField = "TotalCargo";
			this.txtCargo2.Height = 0.14F;
			this.txtCargo2.Left = 3.355F;
			this.txtCargo2.MultiLine = false;
			this.txtCargo2.Name = "txtCargo2";
			this.txtCargo2.OutputFormat = resources.GetString("txtCargo2.OutputFormat");
			this.txtCargo2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtCargo2.SummaryGroup = "groupSucursal";
			this.txtCargo2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCargo2.Text = null;
			this.txtCargo2.Top = 0F;
			this.txtCargo2.Width = 0.7419997F;
			// 
			// txtAbono2
			// 
			this.txtAbono2.DataField = "TotalAbono";
			this.txtAbono2.Height = 0.14F;
			this.txtAbono2.Left = 4.117002F;
			this.txtAbono2.MultiLine = false;
			this.txtAbono2.Name = "txtAbono2";
			this.txtAbono2.OutputFormat = resources.GetString("txtAbono2.OutputFormat");
			this.txtAbono2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
    "pace: nowrap; ddo-char-set: 1";
			this.txtAbono2.SummaryGroup = "groupSucursal";
			this.txtAbono2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtAbono2.Text = null;
			this.txtAbono2.Top = 0F;
			this.txtAbono2.Width = 0.7320003F;
			// 
			// textBox41
			// 
			this.textBox41.CanShrink = true;
			this.textBox41.DataField = "Empresa";
			this.textBox41.Height = 0.14F;
			this.textBox41.Left = 0F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox41.Text = null;
			this.textBox41.Top = 0F;
			this.textBox41.Width = 0.28F;
			// 
			// textBox48
			// 
			this.textBox48.CanShrink = true;
			this.textBox48.DataField = "Sucursal";
			this.textBox48.Height = 0.14F;
			this.textBox48.Left = 0.3F;
			this.textBox48.Name = "textBox48";
			this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox48.Text = null;
			this.textBox48.Top = 0F;
			this.textBox48.Width = 0.24F;
			// 
			// groupCuenta
			// 
			this.groupCuenta.CanShrink = true;
			this.groupCuenta.DataField = "Cuenta";
			this.groupCuenta.Height = 0F;
			this.groupCuenta.Name = "groupCuenta";
			// 
			// groupFooterCodigoCuenta
			// 
			this.groupFooterCodigoCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblSubtotalCuenta,
            this.textBox12,
            this.txtReg1,
            this.txtCargo1,
            this.txtAbono1});
			this.groupFooterCodigoCuenta.Height = 0.31F;
			this.groupFooterCodigoCuenta.Name = "groupFooterCodigoCuenta";
			this.groupFooterCodigoCuenta.Format += new System.EventHandler(this.groupFooterCodigoCuenta_Format);
			// 
			// lblSubtotalCuenta
			// 
			this.lblSubtotalCuenta.Height = 0.14F;
			this.lblSubtotalCuenta.Left = 0.56F;
			this.lblSubtotalCuenta.Name = "lblSubtotalCuenta";
			this.lblSubtotalCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.lblSubtotalCuenta.Text = "Subtotal Cuenta";
			this.lblSubtotalCuenta.Top = 0F;
			this.lblSubtotalCuenta.Width = 1.177F;
			// 
			// textBox12
			// 
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 2.194001F;
			this.textBox12.MultiLine = false;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox12.Text = "Registros:";
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.587F;
			// 
			// txtReg1
			// 
			this.txtReg1.DataField = "Folio";
			this.txtReg1.Height = 0.14F;
			this.txtReg1.Left = 2.811F;
			this.txtReg1.MultiLine = false;
			this.txtReg1.Name = "txtReg1";
			this.txtReg1.OutputFormat = resources.GetString("txtReg1.OutputFormat");
			this.txtReg1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.txtReg1.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtReg1.SummaryGroup = "groupCuenta";
			this.txtReg1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtReg1.Text = null;
			this.txtReg1.Top = 0F;
			this.txtReg1.Width = 0.5240001F;
			// 
			// txtCargo1
			// 
			this.txtCargo1.DataField = "ImporteCargo";
			this.txtCargo1.Height = 0.14F;
			this.txtCargo1.Left = 3.355F;
			this.txtCargo1.MultiLine = false;
			this.txtCargo1.Name = "txtCargo1";
			this.txtCargo1.OutputFormat = resources.GetString("txtCargo1.OutputFormat");
			this.txtCargo1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtCargo1.SummaryGroup = "groupCuenta";
			this.txtCargo1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCargo1.Text = null;
			this.txtCargo1.Top = 0F;
			this.txtCargo1.Width = 0.7419997F;
			// 
			// txtAbono1
			// 
			this.txtAbono1.DataField = "ImporteAbono";
			this.txtAbono1.Height = 0.14F;
			this.txtAbono1.Left = 4.117002F;
			this.txtAbono1.MultiLine = false;
			this.txtAbono1.Name = "txtAbono1";
			this.txtAbono1.OutputFormat = resources.GetString("txtAbono1.OutputFormat");
			this.txtAbono1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
    "pace: nowrap; ddo-char-set: 1";
			this.txtAbono1.SummaryGroup = "groupCuenta";
			this.txtAbono1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtAbono1.Text = null;
			this.txtAbono1.Top = 0F;
			this.txtAbono1.Width = 0.7320003F;
			// 
			// groupCodigoContable
			// 
			this.groupCodigoContable.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCuentaSubcuentaGeneral,
            this.txtCargoCC,
            this.txtAbonoCC,
            this.txtConcepto5,
            this.textBox7});
			this.groupCodigoContable.DataField = "CuentaSubcuentaAgrupador";
			this.groupCodigoContable.Height = 0.1583333F;
			this.groupCodigoContable.Name = "groupCodigoContable";
			this.groupCodigoContable.Format += new System.EventHandler(this.groupCodigoContable_Format);
			// 
			// txtCuentaSubcuentaGeneral
			// 
			this.txtCuentaSubcuentaGeneral.DataField = "CuentaSubcuenta";
			this.txtCuentaSubcuentaGeneral.Height = 0.14F;
			this.txtCuentaSubcuentaGeneral.Left = 0.54F;
			this.txtCuentaSubcuentaGeneral.Name = "txtCuentaSubcuentaGeneral";
			this.txtCuentaSubcuentaGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtCuentaSubcuentaGeneral.Text = null;
			this.txtCuentaSubcuentaGeneral.Top = 0F;
			this.txtCuentaSubcuentaGeneral.Width = 1.828F;
			// 
			// txtCargoCC
			// 
			this.txtCargoCC.CanShrink = true;
			this.txtCargoCC.DataField = "ImporteCargo";
			this.txtCargoCC.Height = 0.14F;
			this.txtCargoCC.Left = 3.355F;
			this.txtCargoCC.Name = "txtCargoCC";
			this.txtCargoCC.OutputFormat = resources.GetString("txtCargoCC.OutputFormat");
			this.txtCargoCC.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtCargoCC.SummaryGroup = "groupCodigoContable";
			this.txtCargoCC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCargoCC.Text = null;
			this.txtCargoCC.Top = 0F;
			this.txtCargoCC.Visible = false;
			this.txtCargoCC.Width = 0.742F;
			// 
			// txtAbonoCC
			// 
			this.txtAbonoCC.CanShrink = true;
			this.txtAbonoCC.DataField = "ImporteAbono";
			this.txtAbonoCC.Height = 0.14F;
			this.txtAbonoCC.Left = 4.117F;
			this.txtAbonoCC.Name = "txtAbonoCC";
			this.txtAbonoCC.OutputFormat = resources.GetString("txtAbonoCC.OutputFormat");
			this.txtAbonoCC.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtAbonoCC.SummaryGroup = "groupCodigoContable";
			this.txtAbonoCC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtAbonoCC.Text = null;
			this.txtAbonoCC.Top = 0F;
			this.txtAbonoCC.Visible = false;
			this.txtAbonoCC.Width = 0.7320003F;
			// 
			// txtConcepto5
			// 
			this.txtConcepto5.CanShrink = true;
			this.txtConcepto5.DataField = "ConceptoRenglon";
			this.txtConcepto5.Height = 0.14F;
			this.txtConcepto5.Left = 4.929F;
			this.txtConcepto5.Name = "txtConcepto5";
			this.txtConcepto5.Style = "font-family: Consolas; font-size: 8.25pt; font-weight: normal; text-align: left;" +
    " text-decoration: none; text-justify: auto; ddo-char-set: 0";
			this.txtConcepto5.Text = null;
			this.txtConcepto5.Top = 0F;
			this.txtConcepto5.Width = 1.934F;
			// 
			// groupFooterCodigoContable
			// 
			this.groupFooterCodigoContable.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox31,
            this.textBox32,
            this.txtReg0,
            this.txtCargo0,
            this.txtAbono0});
			this.groupFooterCodigoContable.Height = 0.31F;
			this.groupFooterCodigoContable.Name = "groupFooterCodigoContable";
			this.groupFooterCodigoContable.Format += new System.EventHandler(this.groupFooterCodigoContable_Format);
			// 
			// textBox31
			// 
			this.textBox31.Height = 0.14F;
			this.textBox31.Left = 0.56F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox31.Text = "Subtotal Código Cont";
			this.textBox31.Top = 0F;
			this.textBox31.Width = 1.177F;
			// 
			// textBox32
			// 
			this.textBox32.Height = 0.14F;
			this.textBox32.Left = 2.194F;
			this.textBox32.MultiLine = false;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox32.Text = "Registros:";
			this.textBox32.Top = 0F;
			this.textBox32.Width = 0.587F;
			// 
			// txtReg0
			// 
			this.txtReg0.DataField = "Folio";
			this.txtReg0.Height = 0.14F;
			this.txtReg0.Left = 2.811F;
			this.txtReg0.MultiLine = false;
			this.txtReg0.Name = "txtReg0";
			this.txtReg0.OutputFormat = resources.GetString("txtReg0.OutputFormat");
			this.txtReg0.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.txtReg0.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtReg0.SummaryGroup = "groupCodigoContable";
			this.txtReg0.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtReg0.Text = null;
			this.txtReg0.Top = 0F;
			this.txtReg0.Width = 0.5240013F;
			// 
			// txtCargo0
			// 
			this.txtCargo0.DataField = "ImporteCargo";
			this.txtCargo0.Height = 0.14F;
			this.txtCargo0.Left = 3.354999F;
			this.txtCargo0.MultiLine = false;
			this.txtCargo0.Name = "txtCargo0";
			this.txtCargo0.OutputFormat = resources.GetString("txtCargo0.OutputFormat");
			this.txtCargo0.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtCargo0.SummaryGroup = "groupCodigoContable";
			this.txtCargo0.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCargo0.Text = null;
			this.txtCargo0.Top = 0F;
			this.txtCargo0.Width = 0.7420006F;
			// 
			// txtAbono0
			// 
			this.txtAbono0.DataField = "ImporteAbono";
			this.txtAbono0.Height = 0.14F;
			this.txtAbono0.Left = 4.117F;
			this.txtAbono0.MultiLine = false;
			this.txtAbono0.Name = "txtAbono0";
			this.txtAbono0.OutputFormat = resources.GetString("txtAbono0.OutputFormat");
			this.txtAbono0.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
    "pace: nowrap; ddo-char-set: 1";
			this.txtAbono0.SummaryGroup = "groupCodigoContable";
			this.txtAbono0.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtAbono0.Text = null;
			this.txtAbono0.Top = 0F;
			this.txtAbono0.Width = 0.7320003F;
			// 
			// groupTipoModulo
			// 
			this.groupTipoModulo.DataField = "TipoModulo";
			this.groupTipoModulo.Height = 0F;
			this.groupTipoModulo.Name = "groupTipoModulo";
			// 
			// groupFooterTipoModulo
			// 
			this.groupFooterTipoModulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.textBox6,
            this.txtReg5,
            this.txtCargo5,
            this.txtAbono5,
            this.textBox8,
            this.line1});
			this.groupFooterTipoModulo.Height = 0.435F;
			this.groupFooterTipoModulo.Name = "groupFooterTipoModulo";
			this.groupFooterTipoModulo.Format += new System.EventHandler(this.groupFooterTipoModulo_Format);
			// 
			// textBox3
			// 
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 0.56F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox3.Text = "Subtotal Póliza de";
			this.textBox3.Top = 0.04F;
			this.textBox3.Width = 1.021F;
			// 
			// textBox6
			// 
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 2.194001F;
			this.textBox6.MultiLine = false;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox6.Text = "Registros:";
			this.textBox6.Top = 0.04F;
			this.textBox6.Width = 0.587F;
			// 
			// txtReg5
			// 
			this.txtReg5.DataField = "Folio";
			this.txtReg5.Height = 0.14F;
			this.txtReg5.Left = 2.811F;
			this.txtReg5.MultiLine = false;
			this.txtReg5.Name = "txtReg5";
			this.txtReg5.OutputFormat = resources.GetString("txtReg5.OutputFormat");
			this.txtReg5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.txtReg5.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtReg5.SummaryGroup = "groupTipoModulo";
			this.txtReg5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtReg5.Text = null;
			this.txtReg5.Top = 0.04F;
			this.txtReg5.Width = 0.5240001F;
			// 
			// txtCargo5
			// 
			this.txtCargo5.DataField = "TotalCargo";
			this.txtCargo5.Height = 0.14F;
			this.txtCargo5.Left = 3.355F;
			this.txtCargo5.MultiLine = false;
			this.txtCargo5.Name = "txtCargo5";
			this.txtCargo5.OutputFormat = resources.GetString("txtCargo5.OutputFormat");
			this.txtCargo5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtCargo5.SummaryGroup = "groupTipoModulo";
			this.txtCargo5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCargo5.Text = null;
			this.txtCargo5.Top = 0.04F;
			this.txtCargo5.Width = 0.742F;
			// 
			// txtAbono5
			// 
			this.txtAbono5.DataField = "TotalAbono";
			this.txtAbono5.Height = 0.14F;
			this.txtAbono5.Left = 4.117002F;
			this.txtAbono5.MultiLine = false;
			this.txtAbono5.Name = "txtAbono5";
			this.txtAbono5.OutputFormat = resources.GetString("txtAbono5.OutputFormat");
			this.txtAbono5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
    "pace: nowrap; ddo-char-set: 1";
			this.txtAbono5.SummaryGroup = "groupTipoModulo";
			this.txtAbono5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtAbono5.Text = null;
			this.txtAbono5.Top = 0.04F;
			this.txtAbono5.Width = 0.7320003F;
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.DataField = "NombrePoliza";
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 1.581F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
			this.textBox8.Text = null;
			this.textBox8.Top = 0.04F;
			this.textBox8.Width = 0.5930002F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 0F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.02F;
			this.line1.Width = 8.395F;
			this.line1.X1 = 0F;
			this.line1.X2 = 8.395F;
			this.line1.Y1 = 0.02F;
			this.line1.Y2 = 0.02F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "CentroCostos";
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 2.388F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.947001F;
			// 
			// rptPoliza
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.474668F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupEtiquetas);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupTipoModulo);
			this.Sections.Add(this.groupCuenta);
			this.Sections.Add(this.groupCodigoContable);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterCodigoContable);
			this.Sections.Add(this.groupFooterCodigoCuenta);
			this.Sections.Add(this.groupFooterTipoModulo);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
                    "ize: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
                    "e: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtEmpDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTipoCom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIdEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSubtotalCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaSubcuentaGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargoCC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbonoCC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConcepto5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReg5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
