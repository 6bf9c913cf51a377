/*
 * Part of the debtor-clients page: it works out a client's available credit from a server figure,
 * opens the signature-authorization popup and requests stored signatures, and shows help for the
 * chosen addenda. It also fills combos from the server, adjusts RFC and CURP rules when the person
 * type changes, moves focus when a tab changes, and opens generic catalog editors for client
 * types, regions and groups. Each server call follows one pattern: build an AjaxRequest with a Uri
 * and Params, attach an AjaxResponse handler that deserializes a ServerResult, then call Request.
 * Handlers read and write page state declared elsewhere in the class, such as ClienteActual,
 * ImagenesStream, esNuevo, _ayudaAbierta and _enviarFocoControlTab.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
	public partial class ClientesDeudores : VelleLio.Silverlight.Controls.PaginaBase
	{
		
		/// <summary>
		/// Shows available credit for a client. An id of zero clears the box without calling the
		/// server. Otherwise the answer arrives asynchronously, so txtCreditoDisponible changes
		/// later, not by the time this method returns.
		/// </summary>
		private void BuscarSaldoCliente(int _idCliente)
		{
			if (_idCliente != 0) {
				VelleLio.Silverlight.Base.AjaxRequest persona = new VelleLio.Silverlight.Base.AjaxRequest();
				persona.Uri = "CuentasPorCobrar/ObtenerSaldoGeneralCliente";
				// Company, branch and account ids are sent as 0; only idCliente carries the
				// caller's value.
				persona.Params = new System.Collections.Generic.Dictionary<string, object> {
					{
						"idEmp",
						0
					},
					{
						"idSuc",
						0
					},
					{
						"idCta",
						0
					},
					{
						"idCliente",
						_idCliente
					}};
				persona.AjaxResponse = ((s, a) => {
					SuperADMINISTRADOR.UI.Core.ServerResult resultado = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
					// When success is false nothing is written, so the box keeps whatever text it
					// already had.
					if (resultado.success) {
						// The used credit comes back as text in message; decimal.Parse reads it
						// with the current culture and throws if it is not a number.
						decimal creditoUtilizado = decimal.Parse(resultado.message);
						// The limit is read from the entity held by Pmanager, not looked up by
						// _idCliente, and is multiplied by 1000; a null limit counts as 0.
						// Example: a limit of 5 with 1200 used gives 5000 - 1200 = 3800, shown as
						// 3,800.00. A null limit with 250 used gives -250.00.
						decimal creditoDisponible = (((SuperADMINISTRADOR.UI.Core.Cliente)(Pmanager.Entidad)).LimiteCredito == null) ? 0 : ((SuperADMINISTRADOR.UI.Core.Cliente)(Pmanager.Entidad)).LimiteCredito.Value * 1000;
						creditoDisponible = creditoDisponible - creditoUtilizado;
						// The "#,##0.00" format adds group separators and always shows two
						// decimals, using the current culture's symbols.
						txtCreditoDisponible.Text = creditoDisponible.ToString("#,##0.00");
					}
				});
				persona.Request();
			} else {
				txtCreditoDisponible.Text = "";
			}
		}
		
		private void desglosarNombre(SuperADMINISTRADOR.UI.Core.Cliente cliente)
		{
		}
		
		private void lblFirmaAutoriza_Hipervinculo_onClick(object sender, System.EventArgs e)
		{
			// Opens the signature-authorization popup for the current client and passes the page's
			// button bar to it.
			PopupFirmasAutorizacion frmAutoriza = new PopupFirmasAutorizacion((SuperADMINISTRADOR.UI.Core.Cliente)ClienteActual, null, null, this.PaginaBase.ObtenerBarraBotones());
			frmAutoriza.CerroVentana += ((s, a) => {
				// A null sender means the popup closed without returning images. Otherwise the
				// sender must be a Stream array with at least five entries, and ImagenesStream
				// must already have five slots; the entries are copied by index.
				if (s != null) {
					ImagenesStream[0] = ((System.IO.Stream[])s)[0];
					ImagenesStream[1] = ((System.IO.Stream[])s)[1];
					ImagenesStream[2] = ((System.IO.Stream[])s)[2];
					ImagenesStream[3] = ((System.IO.Stream[])s)[3];
					ImagenesStream[4] = ((System.IO.Stream[])s)[4];
				}
			});
			frmAutoriza.Show();
		}
		
		private void lblVerFirmas_Hipervinculo_onClick(object sender, System.EventArgs e)
		{
			this.MostrarImagen();
		}
		
		private void MostrarImagen()
		{
			// Requests the stored signature images for ClienteActual. Empresa and Sucursal must be
			// set, because their Id is read directly.
			VelleLio.Silverlight.Base.AjaxRequest peticion = new VelleLio.Silverlight.Base.AjaxRequest();
			peticion.Uri = "CuentasPorCobrar/MostrarImagen";
			peticion.Params = new System.Collections.Generic.Dictionary<string, object>();
			// The five signature names are joined with '&' in a fixed order, and each null name
			// becomes an empty string so every name keeps its position. Example: with only the
			// first and third set, the value is "a.png&&c.png&&".
			peticion.Params.Add("nombre", (ClienteActual.FirmaAutorizacion1 == null ? "" : ClienteActual.FirmaAutorizacion1) + "&" + (ClienteActual.FirmaAutorizacion2 == null ? "" : ClienteActual.FirmaAutorizacion2) + "&" + (ClienteActual.FirmaAutorizacion3 == null ? "" : ClienteActual.FirmaAutorizacion3) + "&" + (ClienteActual.FirmaAutorizacion4 == null ? "" : ClienteActual.FirmaAutorizacion4) + "&" + (ClienteActual.FirmaAutorizacion5 == null ? "" : ClienteActual.FirmaAutorizacion5));
			peticion.Params.Add("idEmpresa", ClienteActual.Empresa.Id);
			peticion.Params.Add("idSucursal", ClienteActual.Sucursal.Id);
			peticion.Params.Add("clave", ClienteActual.Clave);
			peticion.AjaxResponse += ((s, a) => {
				// The handler acts only when the request reported no error and returned a
				// non-empty result.
				if (a.Error == null && a.Result != "") {
					a.Result.Replace('|', '/').Replace('|', '/').Replace('|', '/').Replace('|', '/').Replace('|', '/').Replace('|', '/');
				}
			});
			peticion.Request();
		}
		
		private void lblAyudaAddenda_Hipervinculo_onClick(object sender, System.EventArgs e)
		{
			// Empty combo text shows no help. Otherwise the text is upper-cased so the match
			// ignores case, and a name with no case below opens nothing.
			if (cboAddenda.Text != "") {
				switch (cboAddenda.Text.ToUpper()) {
					// Both PEMEX versions share one help page, as do MITAVIO and EXTRA below.
					case "PEMEXV2":
					case "PEMEXV1":
						MostrarAyuda("Ayuda/Ayuda00-26AddendaPEMEX.htm");
						break;
					case "SORIANA":
						MostrarAyuda("Ayuda/Ayuda00-27AddendaSoriana.htm");
						break;
					case "SUPERNETO":
						MostrarAyuda("Ayuda/Ayuda00-25AddendaSuperNeto.htm");
						break;
					case "BRINOVO":
						MostrarAyuda("Ayuda/Ayuda00-31AddendaBRINOVO.htm");
						break;
					case "QUALITAS-TALLERES":
						MostrarAyuda("Ayuda/Ayuda99-13AddendaQualitas.htm");
						break;
					case "MAPFRE-TALLERES":
						MostrarAyuda("Ayuda/Ayuda99-12AddendaMapfre.htm");
						break;
					case "GNP-TALLERES":
						MostrarAyuda("Ayuda/Ayuda99-14AddendaGNP.htm");
						break;
					case "MITAVIO":
					case "EXTRA":
						MostrarAyuda("Ayuda/Ayuda99-19AddendaGModelo.htm");
						break;
					case "FEMSA":
						MostrarAyuda("Ayuda/Ayuda99-20AddendaFEMSA.htm");
						break;
					case "OXXO":
						MostrarAyuda("Ayuda/Ayuda99-23AddendaOXXO.htm");
						break;
					case "COPPELMUEBLES":
						MostrarAyuda("Ayuda/Ayuda99-22AddendaWellario-Muebles.htm");
						break;
				}
			}
		}
		
		/// <summary>
		/// Opens a help popup for a path relative to the server root, one at a time. While
		/// _ayudaAbierta is true, further calls are ignored until the popup's close callback clears
		/// the flag.
		/// </summary>
		private void MostrarAyuda(string nombre)
		{
			if (!_ayudaAbierta) {
				string ayuda = VelleLio.Silverlight.Base.Tools.ServerUri() + nombre;
				VelleLio.Silverlight.Controls.ctrlPopupAyuda.Mostrar(ayuda, ((s, a) => {
					_ayudaAbierta = false;
				}), null, false, (VelleLio.Silverlight.Controls.UserControlContainer)System.Windows.Application.Current.RootVisual, null, "", true, null, "");
				// The flag is set after Mostrar is called; the close callback passed above sets it
				// back to false.
				_ayudaAbierta = true;
			}
		}
		
		/// <summary>
		/// Fills the addenda combo. The ServerResult's message is itself JSON for a
		/// ListaConsultaGenerica, so it is deserialized twice. This request goes through
		/// RequestManager, while BuscarSaldoCliente and MostrarImagen call Request with no
		/// arguments.
		/// </summary>
		private void CargarAddenda()
		{
			VelleLio.Silverlight.Base.AjaxRequest peticion = new VelleLio.Silverlight.Base.AjaxRequest();
			peticion.Uri = "CuentasPorCobrar/ObtenerAddendasSL";
			peticion.AjaxResponse += ((s, a) => {
				SuperADMINISTRADOR.UI.Core.ServerResult resultado = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
				VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lista = (VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica), resultado.message);
				cboAddenda.ItemsSource = lista;
			});
			peticion.Request(null, RequestManager);
		}
		
		/// <summary>
		/// Fills cboDisponibles with the same two-step deserialization. It sends the company
		/// selected in cboEmpresas at the moment of the call, so the list matches that company.
		/// </summary>
		private void CargarDisponibles()
		{
			VelleLio.Silverlight.Base.AjaxRequest peticion = new VelleLio.Silverlight.Base.AjaxRequest();
			peticion.Uri = "Control/BuscarEspecialesEtiquetasSL";
			peticion.Params = new System.Collections.Generic.Dictionary<string, object> {
				{
					"tipo",
					SuperADMINISTRADOR.UI.Core.TipoEspecial.disponible1
				},
				{
					"empresa",
					cboEmpresas.SelectedId
				}};
			peticion.AjaxResponse += ((s, a) => {
				SuperADMINISTRADOR.UI.Core.ServerResult resultado = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
				VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lista = (VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica), resultado.message);
				cboDisponibles.ItemsSource = lista;
			});
			peticion.Request(null, RequestManager);
		}
		
		private void cmbTipoPersona_ElementoSeleccionado(object sender, System.EventArgs e)
		{
			cmbTipoPersona.CancelarNavegacion = true;
			// A cleared selection leaves all fields as they are.
			if (((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)((VelleLio.Silverlight.Controls.ComboText)sender).SelectedItem) != null) {
				// Clave "2" takes the first branch: CURP is disabled and cleared, and the RFC
				// length becomes 12. The two fixed 13-character values tested below keep length
				// 13. Every other clave sets the length to 13.
				if (((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)((VelleLio.Silverlight.Controls.ComboText)sender).SelectedItem).Clave == "2") {
					txtCURP.Habilitar = false;
					txtCURP.IsEnabled = false;
					txtCURP.Text = string.Empty;
					// The RFC text is cleared only when the length was not already 12 and the text
					// is neither of the two fixed values. Example: switching from length 13 with
					// an ordinary RFC clears it; either fixed value survives.
					if (txtRFC.Longitud != 12 && txtRFC.Text != "XAXX010101000" && txtRFC.Text != "XEXX010101000") {
						txtRFC.Text = "";
					}
					if (txtRFC.Text == "XAXX010101000" || txtRFC.Text == "XEXX010101000") {
						txtRFC.Longitud = 13;
					} else {
						txtRFC.Longitud = 12;
					}
					// esNuevo suppresses one focus move. The first selection after it is set only
					// resets the flag; later selections move focus to txtNombre.
					if (!esNuevo) {
						txtNombre.Foco(150);
					} else {
						esNuevo = false;
					}
				} else {
					// Mirrors the other branch: the text is kept when the length was already 13 or
					// the text is one of the two fixed values.
					if (txtRFC.Longitud != 13 && txtRFC.Text != "XAXX010101000" && txtRFC.Text != "XEXX010101000") {
						txtRFC.Text = "";
					}
					txtRFC.Longitud = 13;
					desglosarNombre((SuperADMINISTRADOR.UI.Core.Cliente)(Pmanager.Entidad));
					if (!esNuevo) {
						txtNombre.Foco(1);
					} else {
						esNuevo = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Moves focus to a field on the selected tab. When _enviarFocoControlTab is false, this
		/// call moves no focus and only sets the flag to true, so later calls move focus again.
		/// </summary>
		private void cambiarTab()
		{
			if (_enviarFocoControlTab) {
				// No focus moves until a company is selected, because the target field depends on
				// that company's name.
				if (cboEmpresas.SelectedId != 0) {
					string str = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(cboEmpresas.SelectedItem)).Nombre;
					// Tabs are matched by TabItem Name, so a tab with any other name moves no
					// focus. On three of the tabs, the target control changes when the selected
					// company's Nombre equals the literal "EMPRESA EJEMPLO".
					switch (((System.Windows.Controls.TabItem)(tabPadre.SelectedItem)).Name) {
						case "tabGenerales":
							txtRFC.Foco(100);
							break;
						case "tabPermisos":
							if (str.Equals("EMPRESA EJEMPLO")) {
								cmbGrupo.Foco(100);
							} else {
								cboClase.Foco(100);
							}
							break;
						case "tabVendedorTrabajador":
							if (str.Equals("EMPRESA EJEMPLO")) {
								cboCondicionPago.Foco(100);
							} else {
								cboMoneda.Foco(100);
							}
							break;
						case "tabDiversos":
							if (str.Equals("EMPRESA EJEMPLO")) {
								cboDisponibles.Foco(100);
							} else {
								cboDisponible1.Foco(100);
							}
							break;
					}
				}
			} else {
				_enviarFocoControlTab = true;
			}
		}

		private void cboEmpresas_Hipervinculo_onClick(object sender, System.EventArgs e)
		{
			// Opens the Empresas screen through the main page; the Sucursales handler below makes
			// the same call with only the screen name changed.
			PaginaPrincipal.AbrirPantalla("Empresas", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false);
		}

		private void cboSucursales_Hipervinculo_onClick(object sender, System.EventArgs e)
		{
			PaginaPrincipal.AbrirPantalla("Sucursales", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false);
		}

		private void cmbTipoCliente_Hipervinculo_onClick(object sender, System.EventArgs e)
		{
			// Builds a generic catalog editor around cmbTipoUsuario, listing TipoCliente entities
			// sorted by Clave.
			VelleLio.Silverlight.Controls.ctrlCatalogoGenerico _catGenCliTipo = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(cmbTipoUsuario);
			_catGenCliTipo.Icono = new System.Windows.Controls.Image
			{
				Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../Content/imagenes/menuusuario/mnuClientesDeudores.png",System.UriKind.RelativeOrAbsolute))
			};
			_catGenCliTipo.Titulo = "Tipos de Cliente (Altas, Bajas, Cambios, Consulta y/o Impresión)";
			_catGenCliTipo.CampoOrdenar = "Clave";
			_catGenCliTipo.Width = 574;
			_catGenCliTipo.EtiquetaClave = "Tipos de Cliente";
			_catGenCliTipo.EtiquetaTotales = "Tipos de Clientes";
			_catGenCliTipo.TituloReporte = "Tipos de Cliente";
			_catGenCliTipo.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.TipoCliente);
			_catGenCliTipo.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaTipoCliente);
			// Columns map grid cells to entity properties through PropiedadMapeo. The Tipo column
			// is a combo catalog that loads TipoClienteTipo entries itself and displays them
			// through TipoNombreRender.
			_catGenCliTipo.Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid
			{new VelleLio.Silverlight.Controls.Core.ColumnaGrid {Unico=true,TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,Encabezado="Clave",EsObligatorio=false,Longitud=2,TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.NumericoEntero,PropiedadMapeo="Clave"},
			new VelleLio.Silverlight.Controls.Core.ColumnaGrid {Unico=true,TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,Encabezado="Nombre",EsObligatorio=false,Longitud=20,TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.Cadena,Width=330,PropiedadMapeo="Nombre"},
			new VelleLio.Silverlight.Controls.Core.ColumnaGrid {TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.ComboCatalogo,Encabezado="Tipo",EsObligatorio=false,Longitud=50,TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.Cadena,Width=150,PropiedadMapeo="Tipo.Id",AutoCargarCombo=true,Entidad="TipoClienteTipo",TipoEncabezado=VelleLio.Silverlight.Controls.Core.enumTipoHeader.Combo,Render="TipoNombreRender"}};
			_catGenCliTipo.Show();

		}
		
		private void cboRegion_Hipervinculo_onClick(object sender, System.EventArgs e)
		{
			// Same setup as the client-type catalog, but with only Clave and Nombre columns; the
			// name column is widened to 470 within the 574 width.
			VelleLio.Silverlight.Controls.ctrlCatalogoGenerico _catGenRegion = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(cboRegion);
			_catGenRegion.Icono = new System.Windows.Controls.Image
			{
				Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../Content/imagenes/menuusuario/mnuClientesDeudores.png",System.UriKind.RelativeOrAbsolute))
			};
			_catGenRegion.Titulo = "Región (Altas, Bajas, Cambios, Consulta y/o Impresión)";
			_catGenRegion.CampoOrdenar = "Clave";
			_catGenRegion.Width = 574;
			_catGenRegion.EtiquetaClave = "Región";
			_catGenRegion.EtiquetaTotales = "Regiones";
			_catGenRegion.TituloReporte = "Región";
			_catGenRegion.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Region);
			_catGenRegion.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaRegion);
			_catGenRegion.Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid
			{new VelleLio.Silverlight.Controls.Core.ColumnaGrid {Unico=true,TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,Encabezado="Clave",EsObligatorio=false,Longitud=2,TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.NumericoEntero,PropiedadMapeo="Clave"},
			new VelleLio.Silverlight.Controls.Core.ColumnaGrid {Unico=true,TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,Encabezado="Nombre",EsObligatorio=false,Longitud=20,TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.Cadena,Width=470,PropiedadMapeo="Nombre"}};
			_catGenRegion.Show();
		}

		private void cmbGrupo_Hipervinculo_onClick(object sender, System.EventArgs e)
		{
			// Builds the group catalog. Column 2, the Tipo combo, is wired after Show so that a
			// nested group-type catalog can be opened from it and the row is updated when editing
			// ends.
			VelleLio.Silverlight.Controls.ctrlCatalogoGenerico _catGenGrupo = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(cmbGrupo);
			_catGenGrupo.Icono = new System.Windows.Controls.Image
			{
				Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../Content/imagenes/menuusuario/mnuClientesDeudores.png",System.UriKind.RelativeOrAbsolute))
			};
			_catGenGrupo.Titulo = "Grupo de Cliente (Altas, Bajas, Cambios, Consulta y/o Impresión)";
			_catGenGrupo.CampoOrdenar = "Clave";
			_catGenGrupo.Width = 574;
			_catGenGrupo.EtiquetaClave = "Grupo de Cliente";
			_catGenGrupo.EtiquetaTotales = "Grupos de Clientes";
			_catGenGrupo.TituloReporte = "Grupos de Cliente";
			// Filtro "Tipo=3" limits the listed groups to that type.
			_catGenGrupo.Filtro = "Tipo=3";
			_catGenGrupo.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Grupo);
			_catGenGrupo.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaGrupo);
			_catGenGrupo.Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid
			{
				new VelleLio.Silverlight.Controls.Core.ColumnaGrid {Unico=true,TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,Encabezado="Clave",EsObligatorio=false,Longitud=2,TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.NumericoEntero,PropiedadMapeo="Clave"},
				new VelleLio.Silverlight.Controls.Core.ColumnaGrid {Unico=true,TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,Encabezado="Nombre",EsObligatorio=false,Longitud=20,TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.Cadena,Width=100,PropiedadMapeo="Nombre"},
				new VelleLio.Silverlight.Controls.Core.ColumnaGrid {TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.ComboCatalogo,Encabezado="Tipo",EsObligatorio=false,Longitud=50,TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.Cadena,Width=180,PropiedadMapeo="GrupoTipo.Id",AutoCargarCombo=true,Entidad="GrupoTipo",TipoEncabezado=VelleLio.Silverlight.Controls.Core.enumTipoHeader.Combo,Render="GrupoTipoNombreRender"},
				new VelleLio.Silverlight.Controls.Core.ColumnaGrid {TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.CheckBox,Encabezado="Detalle",EsObligatorio=true,Width=80,PropiedadMapeo="MostrarDetalle",Render="MostrarDetalleRender"}
			};
			_catGenGrupo.Show();
			// These handlers are attached after Show and reach the grid through GridCaptura on the
			// shown catalog.
			_catGenGrupo.GridCaptura.HipervinculoColumnaClic += ((s, a) => {
				// The sender here is the clicked column index itself. Only index 2, the Tipo
				// column (Clave is 0, Nombre is 1), opens the nested group-type catalog, which is
				// tied to that column's ComboText.
				int colIndex = (int)s;
				if (colIndex == 2) {
					VelleLio.Silverlight.Controls.ctrlCatalogoGenerico _catGenGrupoTipo = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(((VelleLio.Silverlight.Controls.ComboText)(_catGenGrupo.GridCaptura.ObtenerControlColumna(2))));
					_catGenGrupoTipo.Icono = new System.Windows.Controls.Image
					{
						Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../Content/imagenes/menuusuario/mnuClientesDeudores.png",System.UriKind.RelativeOrAbsolute))
					};
					_catGenGrupoTipo.Titulo = "Grupo Tipo (Altas, Bajas, Cambios, Consulta y/o Impresión)";
					_catGenGrupoTipo.CampoOrdenar = "Clave";
					_catGenGrupoTipo.Width = 574;
					_catGenGrupoTipo.EtiquetaClave = "Tipo de Grupo";
					_catGenGrupoTipo.EtiquetaTotales = "Tipos de Grupos";
					_catGenGrupoTipo.TituloReporte = "Tipos de Grupos";
					_catGenGrupoTipo.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.GrupoTipo);
					_catGenGrupoTipo.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaGrupoTipo);
					// In the nested catalog, Clave and Nombre are required and show the given
					// messages when left empty; Orden is optional.
					_catGenGrupoTipo.Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid
					{
						new VelleLio.Silverlight.Controls.Core.ColumnaGrid {Unico=true,Encabezado="Clave",TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,EsObligatorio=true,TextoObligatorio="Debe de indicar la Clave.",Longitud=2,TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.NumericoEntero,PropiedadMapeo="Clave"},
						new VelleLio.Silverlight.Controls.Core.ColumnaGrid {Unico=true,Encabezado="Nombre",TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,EsObligatorio=true,Longitud=20,TextoObligatorio="Debe de indicar el nombre.",TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.Cadena,Width=390,PropiedadMapeo="Nombre"},
						new VelleLio.Silverlight.Controls.Core.ColumnaGrid {Unico=true,Encabezado="Orden",TipoEditor=VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,Longitud=20,TipoDato=VelleLio.Silverlight.Controls.enumTipoDato.NumericoEntero,Width=80,PropiedadMapeo="Orden"}
					};
					_catGenGrupoTipo.Show();

				}
			});
			_catGenGrupo.GridCaptura.FinEdicionCelda += ((s, a) => {
				// Unlike the click event, the sender here is an object array whose second element
				// holds the column index.
				int colIndex = System.Convert.ToInt32(((object[])s)[1]);
				// When column 2 finishes editing with a SelectedId above 0, the selected row's
				// GrupoTipo is replaced by a new object. It takes that Id and a Nombre read
				// dynamically from the combo's selected item. An id of 0 or less leaves the row
				// unchanged.
				if (colIndex == 2 && ((VelleLio.Silverlight.Controls.ComboText)(_catGenGrupo.GridCaptura.ObtenerControlColumna(colIndex))).SelectedId > 0) {
					((SuperADMINISTRADOR.UI.Core.Grupo)(_catGenGrupo.GridCaptura.ItemSeleccionado)).GrupoTipo = new SuperADMINISTRADOR.UI.Core.GrupoTipo {Id = ((VelleLio.Silverlight.Controls.ComboText)(_catGenGrupo.GridCaptura.ObtenerControlColumna(colIndex))).SelectedId, Nombre = ((dynamic)((VelleLio.Silverlight.Controls.ComboText)(_catGenGrupo.GridCaptura.ObtenerControlColumna(colIndex))).SelectedItem).Nombre}
					;
				}
			});
		}
	}
}

#pragma warning restore 1591
