/*
 * Listens on port 4530 through the base socket client and turns each non-blank received text into
 * a JSON SocketMessage. When database-name checking is on, only messages naming the same database
 * are handled. An "InicioReparacion" message from a different, known user shows a warning, and
 * closing it fires the callback with true. Any other message goes to the callback and to
 * ReciveMessage subscribers, and text that fails to parse still reaches subscribers.
 */
namespace SuperADMINISTRADOR.UI.Sockets {

  using System;
  using System.Collections.Generic;
  using System.Threading;
  using System.Windows.Controls;
  using System.Windows.Threading;

  using SuperADMINISTRADOR.UI.Core;

  using VelleLio.Silverlight.Base;
  using VelleLio.Silverlight.Controls;

  public class SocketReparacion : SocketClienteBase {

    private EventHandler _reciveMessage;
    private int _idUsuario;
    private string _nombreBaseDatos;
    private bool _validarNombreBaseDatos;

    /// <summary>
    /// Name checking starts on, so until NombreBaseDatos is set, only messages whose database name
    /// is also null pass.
    /// </summary>
    public SocketReparacion(Dispatcher dispatcher) : base(dispatcher, 4530) {
      MensajeRecibido += new EventHandler(SocketReparacion_MensajeRecibido);
      _validarNombreBaseDatos = true;
    }

    /// <summary>
    /// Add and remove re-read and retry the CompareExchange until no other thread replaced the
    /// delegate in between, so concurrent subscriptions are not lost.
    /// </summary>
    public event EventHandler ReciveMessage {
      add {
        EventHandler handler2;
        EventHandler actual = this._reciveMessage;
        do {
          handler2 = actual;
          EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
          actual = Interlocked.CompareExchange<EventHandler>(ref this._reciveMessage, handler3, handler2);
        } while (actual != handler2);
      }
      remove {
        EventHandler handler2;
        EventHandler actual = this._reciveMessage;
        do {
          handler2 = actual;
          EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
          actual = Interlocked.CompareExchange<EventHandler>(ref this._reciveMessage, handler3, handler2);
        } while (actual != handler2);
      }
    }

    private void SocketReparacion_MensajeRecibido(object sender, EventArgs e) {
      string m = sender.ToString();
      if (m.Trim() != "") {
        try {
          SocketMessage message = (SocketMessage)JsonManager.ConvertJsonToObject(typeof(SocketMessage), m);
          // The message passes when checking is off, or when its database name matches ours.
          if ((message.NombreBaseDatos == NombreBaseDatos && ValidarNombreBaseDatos) || !ValidarNombreBaseDatos) {
            if (message.Message == "InicioReparacion") {
              //Validar si el que está mandando el mensaje es un usuario diferente al que está trabajando
              //y que haya datos en IdUsuario para validación, si cumple todas las condiciones entonces, le avisa que la base de datos está en reparación
              if (IdUsuario != message.IdUsuario && message.IdUsuario > 0 && IdUsuario > 0) {
                // LanzarCallBack(true) runs from the alert's close handler, not right away.
                CajaAlerta.Mostrar("Se ha iniciado el proceso de reparación de la Base de Datos por otro Usuario, despúes de dar clic en el botón Aceptar se terminará la sesión automáticamente.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguno, (s, a) => {
                  LanzarCallBack(true);
                });
              }
            }
            else {
              // Subscribers receive the raw JSON string as sender, not the parsed message.
              LanzarCallBack(m);
              if (_reciveMessage != null)
                _reciveMessage(m, new EventArgs());
            }
          }
        }
        catch {
          // Any exception in the try block, such as text that is not valid JSON, still forwards
          // the raw text to subscribers.
          if (_reciveMessage != null)
            _reciveMessage(m, new EventArgs());
        }
      }
    }

    /// <summary>
    /// A value of 0 or less turns off the other-user check, which needs both ids to be positive.
    /// </summary>
    public int IdUsuario {
      get { return _idUsuario; }
      set { _idUsuario = value; }
    }

    public string NombreBaseDatos {
      get { return _nombreBaseDatos; }
      set { _nombreBaseDatos = value; }
    }

    public bool ValidarNombreBaseDatos {
      get { return _validarNombreBaseDatos; }
      set { _validarNombreBaseDatos = value; }
    }
  }
}
