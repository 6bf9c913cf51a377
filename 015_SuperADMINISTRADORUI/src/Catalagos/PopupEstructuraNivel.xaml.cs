using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Browser;
using System.Text.RegularExpressions;
using System.Net;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using Microsoft.Expression.Interactivity.Layout;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupEstructuraNivel : UserControl
    {
        public event EventHandler CerrarEstructuraCodigos;

        private EstructuraNivel _estructuraNivel;
        private string _tipoPantalla;
        private Boolean _aplicandoTextChanged;
        private int _idNumeroCatalogo;
        private int _idEmpresa;
        private int _idSucursal;
        private Boolean _validando;

        private Popup _popup;
        public Popup Popup
        {
            get { return _popup; }
            set { _popup = value; }
        }

        //Asignación de tipo
        private enumTipoNivel _tipoNivel;
        public enumTipoNivel TipoNivel
        {
            get { return _tipoNivel; }
            set { _tipoNivel = value; }
        }

        public PopupEstructuraNivel(enumTipoNivel tipoEstructura, int idNumeroCatalogo=0, int idEmpresa=0, int idSucursal=0)
        {
            InitializeComponent();
            
            //Asigna el tipo
            _tipoNivel = tipoEstructura;
            _idNumeroCatalogo = idNumeroCatalogo;            
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            _validando = false;

            //Al cargar el popup
            this.Loaded += new RoutedEventHandler(PopupEstructuraNivel_Loaded);

            // Cierra el popup cuando se le de click
            btnCerrar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnCerrar.MouseLeftButtonUp += (s, a) => { FuncionSalir(); };

            this.bbEstructuraCodigos.btnSalir_onClick += (s, a) => { FuncionSalir(); };
            this.bbEstructuraCodigos.btnGrabar_onClick += (s, a) => { GuardarActualizarEstructura(); };
            this.bbEstructuraCodigos.ObtenerBotonBarraBotones(enumTipoBoton.btActualizar).Click += (s, a) =>
            {
                // Reloads the stored structure, discarding unsaved edits, so Grabar is disabled
                // again.
                ObtenerEstructura();
                this.bbEstructuraCodigos.ModificarBarra(false);
            };

            //Eventos de control de texto.
            this.txtEstructura.GotFocus += new RoutedEventHandler(txt_GotFocus);
            //Al perder el foco sin estar validando regresa al valor anterior
            this.txtEstructura.LostFocus += (s, a) =>
            {
                if (!_validando)
                {
                    // The 150 ms delay lets a KeyDown that starts validation set _validando first.
                    // Without that validation the text goes back to ValorAnterior, so an unchecked
                    // structure never stays in the box.
                    Tools.TimerUnaSolaVez(150, delegate(object ss, EventArgs aa) 
                    {
                        if (this.txtEstructura.Valor != Convert.ToString(this.txtEstructura.ValorAnterior))
                        {
                            this.txtEstructura.Text = Convert.ToString(this.txtEstructura.ValorAnterior);
                        }
                    });
                }
            };
            this.txtEstructura.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEstructura_CajaTexto_KeyDown);
            //Solo deja escribir el número 9 y espacios
            this.txtEstructura.CajaTexto_TextChanged += new EventHandler(txtEstructura_CajaTexto_TextChanged);
            
            //Guardar actualizar estructura
            this.PManager.AntesGrabarEntidad += new EventHandler(PManager_AntesGrabarEntidad);
            this.PManager.DespuesGrabarEntidad += new EventHandler(PManager_DespuesGrabarEntidad);

            //Define el tipo de pantalla
            DefineTipoEstructura();

            //Mover el popup
            var drag = new MouseDragElementBehavior();
            // Dragging is limited to the parent bounds, which here is the full-screen host grid
            // built in Show.
            drag.ConstrainToParentBounds = true;
            drag.Attach(this);
        }

        //Al cargar la pantalla modifica la barra de botones y obtiene la estructura
        void PopupEstructuraNivel_Loaded(object sender, RoutedEventArgs e)
        {
            //Modifica los botones en barra
            bbEstructuraCodigos.OcultarTodosLosBotones();
            bbEstructuraCodigos.MostrarBoton(enumTipoBoton.btSalir, true);
            bbEstructuraCodigos.MostrarBoton(enumTipoBoton.btActualizarEstructura, true);
            bbEstructuraCodigos.MostrarBoton(enumTipoBoton.btActualizar, true);
            bbEstructuraCodigos.ModificarBarra(false); // Desactiva el boton Grabar

            bbEstructuraCodigos.FocoBoton = enumTipoBoton.btSalir;

            //Obtener estructura
            ObtenerEstructura();
        }

        private void txtEstructura_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            //Switch a la pantalla anterior
            if (VelleLio.Silverlight.Base.Tools.teclaNavegacionAnterior(e) && txtEstructura.Valor == Convert.ToString(txtEstructura.ValorAnterior))
            {
                FuncionSalir();
            }
            //Si presiona enter ó tab
            if (VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(e))
            {
                // Set before the server call so that the LostFocus caused by the alert or the
                // focus move does not revert the text. It is cleared again when the verification
                // response arrives. If ValidaMaximoNiveles rejects the input, it stays true until
                // the next successful round trip.
                _validando = true;
                VerificarEstructura(sender.ToString());
            }
        }

        private void txtEstructura_CajaTexto_TextChanged(object sender, EventArgs e)
        {            
            if (!_aplicandoTextChanged)
            {
                // The flag stops the recursive TextChanged raised by assigning Valor below from
                // running this filter again while it is already being applied.
                _aplicandoTextChanged = true;

                string res;

                // Strips every character other than '9' and space. Example: "99a9 9x" becomes "999
                // 9". Trim also removes leading and trailing spaces, but inner double spaces stay,
                // and they later yield empty levels when the text is split on ' '.
                res = Regex.Replace(txtEstructura.Valor, @"[^ 9]", "");
                if (txtEstructura.Valor != res)
                {
                    txtEstructura.Valor = res.Trim();
                    if (res.Trim().Length > 0)
                    {
                        // Moves the caret to the end of the filtered text; it is skipped on an
                        // empty result.
                        txtEstructura.Seleccionar(res.Trim().Length, 0);
                    }

                    // A brief red flash signals the rejected character; after 100 ms the timer
                    // puts back the focused background colour.
                    PonerFondoRojo();
                    Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a) {
                        //Restaura el color de fondo
                        AplicarColorFondo(true);
                    });
                }
                _aplicandoTextChanged = false;
            }
        }

        //Guarda la estructura antes de grabar
        private void PManager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            GuardarActualizarEstructura();
        }

        //Metodo despues de grabar
        private void PManager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
        }

        private void txt_GotFocus(object sender, RoutedEventArgs e)
        {
            //Asignamos la descripcion de ayuda al label
            txtAyudaSuperADMINISTRADOR.Text = ((CajaTexto)sender).TextoAyuda;
        }

        //Muestra el popup *************************************
        public void Show()
        {
            Popup popup = new Popup();

            // The transparent host grid covers the available screen size (minus margins) and
            // swallows mouse clicks, so clicks outside the panel neither pass through nor close
            // it.
            double w = double.Parse((HtmlPage.Window.Eval("screen.availWidth")).ToString()) - 20;
            double h = double.Parse((HtmlPage.Window.Eval("screen.availHeight")).ToString()) - 60;

            Grid LayoutRootPop = new Grid();
            LayoutRootPop.Width = w;
            LayoutRootPop.Height = h ;

            //Asigna el control al popup y evitar cerrar cuando se le de click
            LayoutRootPop.Children.Add(this);
            LayoutRootPop.Background = new SolidColorBrush(Colors.Transparent);
            LayoutRootPop.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            LayoutRootPop.MouseLeftButtonUp += (s, a) => { a.Handled = true; };

            popup.Child = LayoutRootPop;
            popup.VerticalOffset = 0 ;
            popup.HorizontalOffset = 0;
            //Show the child control.
            popup.IsOpen = true;

            this.Popup = popup;
        }

        //Cerrar el popup de completo
        private void FuncionSalir()
        {
            //Cierra el popup del control
            Popup.IsOpen = false;
            if (this.CerrarEstructuraCodigos != null)
            {
                CerrarEstructuraCodigos(this, new EventArgs());
            }
        }

        private void ObtenerEstructura()
        {
            //Obtener valor estructura o lo crea
            ServiciosEstructuraNivel.ObtenerEstructuraNivel(TipoNivel, _idNumeroCatalogo, _idEmpresa, _idSucursal, (s, a) =>
            {
                _estructuraNivel = (EstructuraNivel)s;
                txtEstructura.Text = _estructuraNivel.Estructura;

                //Dibuja los controles
                DibujarControles();

                //Pocisiona el foco en la estructura de codigos.
                txtEstructura.Foco(100);
            });
        }

        /// <summary>
        /// Rows are rebuilt from scratch. Heights are reset to the one-level base (row 18, fieldset
        /// 46, control 162) and grow by 18 for each extra level. Example: 3 levels give row 54,
        /// fieldset 82 and height 198.
        /// </summary>
        private void DibujarControles()
        {
            //Elimina los controles **********
            stpNiveles.Children.Clear();

            //Crea los campos para grabar los niveles ***************
            int i = 1;
            double hi = 18;

            //Redimensiona el border de los niveles
            rowNiveles.Height = new GridLength(hi);
            fsNiveles.Height = 46;

            //Redimenciona aún mas las alturas anteriores
            Height = 162;

            //Título
            txtTitulo.Text = "Estructuras de Códigos de " + _tipoPantalla;
            // The maximum quoted in the help text comes from ObtenerMaximoNiveles, so changing a
            // limit there updates both this text and the check in VerificarEstructura.
            txtEstructura.TextoAyuda = "Estructura de los niveles de " + _tipoPantalla + ". Se acepta Número 9 y espacio, solo un espacio entre cada nivel. El Maximo Número de Niveles es de " + ObtenerMaximoNiveles().ToString() + " Niveles. Ejemplo: 9999 99 99";
            fsIdentificacion.Etiqueta = "Identificación  de la Estructura de Códigos de " + _tipoPantalla;
            fsNiveles.Etiqueta = "Definición de los " + _estructuraNivel.NombresNiveles.Count.ToString() + " niveles";

            //Crea los controles de los niveles
            CajaTexto _txt;
            foreach (EtiquetaNivel _i in _estructuraNivel.NombresNiveles)
            {
                _txt = new CajaTexto();
                _txt.Name = string.Format("txtNombreNivel_{0}", i.ToString());
                _txt.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                _txt.Text = _i.NombreEtiqueta;
                _txt.EsObligatorio = true;
                _txt.TextoAyuda = "Nombre del nivel " + i.ToString() + ", según corresponda (30 caracteres).";
                _txt.TextoObligatorio = string.Format("Debe capturar el Nombre del Nivel {0}", i.ToString());
                _txt.Etiqueta = string.Format("Nombre Nivel {0}", i.ToString());
                _txt.Longitud = 30;
                _txt.Width = 321;
                _txt.Height = hi;
                _txt.WidthEtiqueta = 120;
                // TabIndex 1 belongs to txtEstructura, so level rows take 2..n+1 and the button
                // bar takes n+2.
                _txt.TabIndex = i + 1; // Aumentamos el TabIndex para los controles hijos
                
                //Eventos controles
                _txt.GotFocus += new RoutedEventHandler(txt_GotFocus);
                _txt.LostFocus += new RoutedEventHandler(_txt_LostFocus);

                //Muestra el control
                stpNiveles.Children.Add(_txt);

                //Aumenta las Alturas solo si agrega mas de un nivel
                if (i > 1)
                {
                    rowNiveles.Height = new GridLength(rowNiveles.Height.Value + hi);
                    fsNiveles.Height += hi;
                    Height += hi;
                }

                //Si es el último control aplica el tabindex al botón de guardar
                if (i == _estructuraNivel.NombresNiveles.Count)
                {                    
                    _txt.EsUltimoControl = true;
                    bbEstructuraCodigos.TabIndex = _txt.TabIndex + 1;
                    // Advancing past the last level name moves focus to the button bar instead of
                    // wrapping.
                    _txt.OnControlAdelante += (s, a) =>
                    {
                        bbEstructuraCodigos.Focus();
                    };
                }
                i++;
            }

            //Aplicar navegación con enter al cambio de foco
            VelleLio.Silverlight.Controls.Servicios.Navegacion.AsignarNavegacion(LayoutRoot);
        }

        //Método cuando pierde el foco
        private void _txt_LostFocus(object sender, RoutedEventArgs e)
        {
            CajaTexto _txt = (CajaTexto)sender;
            // Grabar is enabled only when a level name actually differs from its previous value.
            if (Convert.ToString(_txt.ValorAnterior) != _txt.Text)
            {
                bbEstructuraCodigos.ModificarBarra(true);
            }
        }

        private void PonerFondoRojo(KeyEventArgs e = null)
        {
            //Cambiar a color rojo el fondo y no deja escribir otro numero diferente que un número
            txtEstructura.Background = new SolidColorBrush(Colors.Red);
            //Solo si la variable se definió
            if (e != null)
            {
                e.Handled = true;
            }
        }

        //Aplica el color de fondo de acuerdo al foco.
        private void AplicarColorFondo(bool focus)
        {
            if (focus)
            {
                txtEstructura.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#FBFBBF"));
            }
            else
            {
                txtEstructura.Background = new SolidColorBrush(Colors.White);
            }
        }

        private int ObtenerMaximoNiveles()
        {
            // The default of 9 applies to types not listed in the switch, such as Linea, Puesto
            // and CuentaTesoreria.
            int MaximoNivel = 9;
            switch (TipoNivel)
            {
                case enumTipoNivel.Concepto:
                    {
                        MaximoNivel = 3;
                        break;
                    }
                case enumTipoNivel.CentroCosto:
                    {
                        MaximoNivel = 5;
                        break;
                    }
                case enumTipoNivel.Cuenta:
                    {
                        MaximoNivel = 9;
                        break;
                    }
                case enumTipoNivel.ActivoFijo:
                    {
                        MaximoNivel = 9;
                        break;
                    }
            }
            return MaximoNivel;
        }

        /// <summary>
        /// Ejecuta una rutina para verificar si la nueva estructura es correcta para el catálogo.
        /// </summary>
        /// <param name="estructura">Estructura nueva a verificar.</param>
        private void VerificarEstructura(string estructura)
        {
            //Verifica antes de enviar la peticion
            switch (TipoNivel)
            {
                case enumTipoNivel.Concepto:
                    {
                        if (!ValidaMaximoNiveles(ObtenerMaximoNiveles(), estructura))
                        {
                            return;
                        }
                        break;
                    }
                case enumTipoNivel.CentroCosto:
                    {
                        if (!ValidaMaximoNiveles(ObtenerMaximoNiveles(), estructura))
                        {
                            return;
                        }
                        break;
                    }
                case enumTipoNivel.Cuenta:
                    {
                        if (!ValidaMaximoNiveles(ObtenerMaximoNiveles(), estructura))
                        {
                            return;
                        }
                        break;
                    }
                case enumTipoNivel.ActivoFijo:
                    {
                        if (!ValidaMaximoNiveles(ObtenerMaximoNiveles(), estructura))
                        {
                            return;
                        }
                        break;
                    }
            }



            //Verifica si la estructura es válida antes de aplicar.
            string URI = "Control/VerificaNivelesEstructura";

            Dictionary<string, object> _Params = new Dictionary<string, object>()
            {
                { "tipo", (int)this.TipoNivel},
                { "estructura", estructura}                
            };

            // The specific endpoint is used only when the matching ids are positive. Otherwise the
            // generic endpoint is called with just "tipo" and "estructura". ActivoFijo needs both
            // the company and the branch id.
            if (TipoNivel == enumTipoNivel.Concepto && _idNumeroCatalogo > 0)
            {
                //Conceptos de Gasto
                URI = "Control/VerificaNivelesEstructuraConceptoGasto";
                _Params.Add("idNumeroCatalogo", _idNumeroCatalogo);
            }

            if (TipoNivel == enumTipoNivel.Cuenta && _idEmpresa > 0)
            {
                //Cuentas Contables
                URI = "Control/VerificaNivelesEstructuraCuentaContable";
                _Params.Add("idEmpresa", _idEmpresa);
            }

            if (TipoNivel == enumTipoNivel.CentroCosto && _idEmpresa > 0)
            {
                //Centros de Costo
                URI = "Control/VerificaNivelesEstructuraCentroCosto";
                _Params.Add("idEmpresa", _idEmpresa);
            }

            if (TipoNivel == enumTipoNivel.ActivoFijo && _idEmpresa > 0 && _idSucursal > 0)
            {
                //Activos Fijos
                URI = "Control/VerificaNivelesEstructuraActivoFijo";
                _Params.Add("idEmpresa", _idEmpresa);
                _Params.Add("idSucursal", _idSucursal);
            }

            new AjaxRequest
            {
                Uri = URI,
                Params = _Params,
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult _result;

                    //Convierte el resultado a ServerResult
                    _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    
                    // On success, or after the user answers "Sí" (result 1) to the duplicate
                    // warning, the level rows are rebuilt from the new structure. The structure is
                    // not saved until Grabar.
                    if (_result.success)
                    //Si la estructura es valida recrea la nueva estructura otra que válida si alguna maneja registros existentes
                    {
                        DibujarNuevaEstructura(estructura);
                    }
                    else if (TipoNivel == enumTipoNivel.Cuenta)
                    //Mensaje especial para cuentas
                    {
                        //Muestra la alerta
                        CajaAlerta.Mostrar("NO SE PUEDE REALIZAR EL CAMBIO EN LA ESTRUCTURA YA QUE EXISTEN CUENTAS QUE NO CUMPLEN CON LA ESTRUCTURA SOLICITADA",
                                enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                delegate(object ss, EventArgs aa) 
                                {
                                    txtEstructura.Text = Convert.ToString(txtEstructura.ValorAnterior); 
                                    txtEstructura.Foco(100);
                                    this.bbEstructuraCodigos.ModificarBarra(false);
                                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", ws: 270);
                    }
                    else
                    //Mensaje que avisa del cambio pero que ya registra datos.
                    {
                        string mensajeCambioEstructura = "REALIZAR EL CAMBIO EN LA ESTRUCTURA PUEDE DEJAR REGISTROS DUPLICADOS AL MOMENTO DE REPROCESAR EL CATÁLOGO DE " + _tipoPantalla.ToUpper() + ". ¿DESDEAS CONTINUAR?";
                        CajaAlerta.Mostrar(mensajeCambioEstructura,
                            enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNoCancelar,
                            delegate(object ss, EventArgs aa)
                            {
                                // Any answer other than 1 ("No" or "Cancelar") restores the
                                // previous structure.
                                if (Convert.ToInt32(ss) == 1)
                                {
                                    //Si pregunta si desea continuar
                                    DibujarNuevaEstructura(estructura);
                                    return;
                                }
                                txtEstructura.Text = Convert.ToString(txtEstructura.ValorAnterior);
                                txtEstructura.Foco(100);
                                this.bbEstructuraCodigos.ModificarBarra(false);
                                return;
                            });
                    }

                    // This runs when the response arrives, before the user answers any alert that
                    // is shown.
                    _validando = false;
                }
            }.Request();
        }
        /// <summary>
        /// Dibuja los Niveles de la nueva estructura sin alterar la caja del formulario.
        /// </summary>
        /// <param name="estructura">La nueva estructura a mostrar</param>
        /// <param name="enviarFoco">True: envia el foco al primer control</param>
        public void DibujarNuevaEstructura(string estructura, bool enviarFoco = true)
        {
            //Activa el botón de gardar y guardado
            bbEstructuraCodigos.ModificarBarra(true);

            //Recrea los niveles de la estructura
            _estructuraNivel.NombresNiveles = new List<EtiquetaNivel>();

            int i = 1;
            string nombre = "";
            EtiquetaNivel _nivel;
            // The level list is rebuilt from the text. Names already typed are kept by position,
            // and new levels start empty. Example: going from "99 99" to "99 99 99" keeps the
            // first two names and adds a blank third.
            foreach (string _n in txtEstructura.Valor.Split(' '))
            {
                nombre = "";
                if (stpNiveles.Children.Count >= i)
                {
                    nombre = ((CajaTexto)stpNiveles.Children[i - 1]).Text;
                }

                _nivel = new EtiquetaNivel
                {
                    Nivel = i,
                    NombreEtiqueta = nombre,
                    NumeroDigitos = _n.Length
                };

                _estructuraNivel.NombresNiveles.Add(_nivel);

                i++;
            }


            //Y redibuja los controles para los niveles
            DibujarControles();

            //Envía el foco al primer nivel
            if (enviarFoco)
            {
                // Assumes DibujarControles created at least one row, so the structure must yield
                // at least one level.
                CajaTexto _txt = (CajaTexto)stpNiveles.Children[0];
                _txt.Foco(100);
            }
        }
        /// <summary>
        /// Metodo para validar si el numero de niveles supera al máximo permitido desde la capa DTO.
        /// </summary>
        /// <param name="MaximoNivel">Número máximo de niveles para el control</param>
        /// <param name="estructura">Estructura de codigos a verificar</param>
        /// <returns></returns>
        private Boolean ValidaMaximoNiveles(int MaximoNivel, string estructura)
        {
            Boolean _valido = true;
            // The level count is the number of space-separated parts. Example: "9999 99 99" gives
            // 3, so it passes for CentroCosto (max 5). A fourth group gives 4, which fails for
            // Concepto (max 3).
            if (estructura.Split(' ').Length > MaximoNivel)
            {
                string mensaje = "El Numero maximo de niveles son " + MaximoNivel.ToString() + ".";

                CajaAlerta.Mostrar(mensaje,
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object s, EventArgs a) {
                        txtEstructura.Foco(100);
                    });
                _valido = false;
            }
            return _valido;
        }
        private void GuardarActualizarEstructura()
        {
            //Guarda los nombres de los niveles
            _estructuraNivel.NombresNiveles = new List<EtiquetaNivel>();

            // Names are paired with digit groups by position. A row count that exceeds the groups
            // in the text would index past the end of _niveldigitos.
            int i = 0;
            _estructuraNivel.Estructura = txtEstructura.Text;
            string[] _niveldigitos = _estructuraNivel.Estructura.Split(' ');

            //Asigna los números de digitos de cada nivel y el nombre
            EtiquetaNivel _nivel;
            foreach (UIElement _ui in stpNiveles.Children)
            {
                CajaTexto _txt = (CajaTexto)_ui;
                
                //Valido que se capture el nombre del nivel.
                if (_txt.Text.Trim() == "")
                {
                    CajaAlerta.Mostrar(_txt.TextoObligatorio,
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                        delegate(object s, EventArgs a)
                        {
                            _txt.Foco(100);
                        });
                    return;
                }

                _nivel = new EtiquetaNivel
                {
                    Nivel = i + 1,
                    NombreEtiqueta = _txt.Text,
                    NumeroDigitos = _niveldigitos[i].Length
                };

                _estructuraNivel.NombresNiveles.Add(_nivel);
                i++;
            }

            // Se envia al servidor para guardar en la DB
            new AjaxRequest
            {
                Uri = "Control/GuardarActualizarEstructuraNivel",
                Params = new Dictionary<string, object>()
                {
                    { "strObjeto" , EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_estructuraNivel)) }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult _result;

                    //Convierte el resultado a ServerResult
                    _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The server returns the saved entity as JSON inside message. When it
                    // deserializes to null, the structure box is cleared.
                    _estructuraNivel = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), _result.message);

                    //Poner la estructura guardada
                    if (_estructuraNivel != null)
                    {
                        txtEstructura.Text = _estructuraNivel.Estructura;
                        this.bbEstructuraCodigos.ModificarBarra(false);

                        txtEstructura.Foco(100);
                    }
                    else
                    {
                        txtEstructura.Text = "";
                    }
                }

            }.Request();
        }

        private void DefineTipoEstructura()
        {
            switch (this.TipoNivel)
            {
                case enumTipoNivel.Linea:
                    _tipoPantalla = "Líneas";
                    break;
                case enumTipoNivel.Puesto:
                    _tipoPantalla = "Puestos";
                    break;
                case enumTipoNivel.CentroCosto:
                    _tipoPantalla = "Centros de Ingresos, Costos y Gastos";
                    break;
                case enumTipoNivel.Cuenta:
                    _tipoPantalla = "Cuentas Contables";
                    break;
                case enumTipoNivel.Concepto:
                    _tipoPantalla = "Subcuentas Genéricas";
                    break;
                case enumTipoNivel.CuentaTesoreria:
                    _tipoPantalla = "Cuentas de Tesorería";
                    break;
                case enumTipoNivel.ActivoFijo:
                    _tipoPantalla = "Activos Fijos";
                    break;
            }
        }
    }
}
