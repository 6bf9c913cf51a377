/*
 * Shows a checklist of a sales stage's requirements and reports the user's choice to the caller
 * through CerroVentana, passing an object array as the sender. When every item is checked,
 * accepting closes the popup at once. When any item is unchecked, the user must confirm an alert
 * and then pass a PopupAutorizacionUsuarioPaseEtapa check before the popup closes as accepted. The
 * _ejecutarEventoClosed flag decides whether the Closed handler raises the event, so that a button
 * path that already raised it is not followed by a second notification.
 */
using VelleLio.Silverlight.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using SuperADMINISTRADOR.UI.CRM;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupRequisitosEtapa : Popup
    {
        #region Eventos
        public event EventHandler CerroVentana;
        #endregion
        #region Propiedades
        /// <summary>
        /// While true, the Closed handler raises CerroVentana itself. Each button path sets it
        /// false before calling Close.
        /// </summary>
        bool _ejecutarEventoClosed = true;
        ListaEtapaVentaRequisito _lista;
        int _idUsuario;
        /// <summary>
        /// Sent as the first element of every array passed to CerroVentana.
        /// </summary>
        bool _esAceptar;
        #endregion
        public PopupRequisitosEtapa(ListaEtapaVentaRequisito  lista
                                    ,int idUsuario)
        {
            InitializeComponent();
            this._lista = lista;
            _idUsuario = idUsuario;
            this.Loaded += new RoutedEventHandler(PopupRequisitosEtapa_Loaded);
            this.Closed += new EventHandler(PopupRequisitosEtapa_Closed);

            // Cancel sends the four-element array {false, "", false, false}, which has no comments
            // element.
            btnCancelar.Boton_Click += (s, a) =>
                {
                    _esAceptar = false;
                    CerroVentana(new object[] { _esAceptar, "", false,false }, new EventArgs());
                    _ejecutarEventoClosed = false;
                    this.Close();
                };
            btnAceptar.Boton_Click +=new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Each checked requisite is appended followed by "|", so two checked items A and B
            // give "A|B|".
            string requisitos = "";
            bool personalAutoriza = false;
            // Set to true by the first unchecked item and never reset inside the loop.
            bool faltanRequisitos=false;
            
            
            foreach(EtapaVentaRequisito idReq in _lista)
            {
                if(idReq.Seleccionado)
                {
                    requisitos += idReq.Requisito + "|";
                   
                }
                else
                {
                    faltanRequisitos = true;   
                    
                }
            }
            
            if(faltanRequisitos)
            {
                // The Aceptar answer on this alert opens the authorization popup. Any other answer
                // sends focus back to the list.
                CajaAlerta.Mostrar("Faltán requisitos por cumplir, favor de ingresar su contraseña para autorizar que se pase a la siguiente etapa.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            PopupAutorizacionUsuarioPaseEtapa c = new PopupAutorizacionUsuarioPaseEtapa(_idUsuario);
                            // The authorization popup's sender is cast to bool. Only true closes
                            // this popup as accepted, with the third element true. False leaves
                            // this popup open.
                            c.CerroVentana +=new EventHandler((s, a) => 
                                {
                                    if ((bool)s)
                                    {
                                        _esAceptar = true;
                                        _ejecutarEventoClosed = false;
                                        CerroVentana(new object[] { _esAceptar, requisitos,true,faltanRequisitos,this.txtComentarios.Text }, new EventArgs());
                                        this.Close();
                                    }
                                });
                            c.Show();
                        }
                        else
                        {
                            lst.Foco(100);
                        }
                    });
            }
            else
            {
                // With nothing missing, personalAutoriza stays false, and the array is {true,
                // requisites, false, false, comments}.
                _esAceptar = true;
                _ejecutarEventoClosed = false;
                CerroVentana(new object[] { _esAceptar, requisitos,personalAutoriza,faltanRequisitos,this.txtComentarios.Text }, new EventArgs());
                this.Close();
            }
        }

        void PopupRequisitosEtapa_Closed(object sender, EventArgs e)
        {
            // This branch runs only if no button path ran first, so _esAceptar is still false and
            // the requisites are empty.
            if (_ejecutarEventoClosed)
                CerroVentana(new object[] { _esAceptar, "", false,false,"" }, new EventArgs());
        }

        void PopupRequisitosEtapa_Loaded(object sender, RoutedEventArgs e)
        {
            lst.ItemsSource = _lista;
            // The count starts at 0 here. ActualizarSeleccionados recomputes it from the list on
            // each checkbox click.
            lblSeleccionados.Text=string.Format("Seleccionados {0} de {1}", 0, _lista.Count);
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ActualizarSeleccionados();
        }

        private void ActualizarSeleccionados()
        {
            // For example, two of five items checked gives "Seleccionados 2 de 5".
            lblSeleccionados.Text=string.Format("Seleccionados {0} de {1}", _lista.Where(P => P.Seleccionado).Count(), _lista.Count);
        }
    }
}
