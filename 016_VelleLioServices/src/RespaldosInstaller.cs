using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace VelleLio.Services
{
	[RunInstaller(true)]
	public class RespaldosInstaller : Installer
	{
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		public RespaldosInstaller()
		{
			InitializeComponent();

			// Any failure while listing or configuring services is swallowed, which also leaves
			// the installer with no service to register.
			try
			{
				ServiceController servicioExistente = null;
				foreach (ServiceController servicio in ServiceController.GetServices())
				{
					// The match is on the display name, not the service name.
					if (servicio.DisplayName == "SuperADMINISTRADOR")
					{
						servicioExistente = servicio;
						break;
					}
				}

				// Child installers are added only when no service with this display name exists.
				// Otherwise the installer holds none, so running it registers nothing and the
				// existing service is left as it is.
				if (servicioExistente == null)
				{
					ServiceProcessInstaller serviceProcessInstaller = new ServiceProcessInstaller();
					ServiceInstaller serviceInstaller = new ServiceInstaller();

					serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
					// LocalSystem needs no credentials, so these are cleared.
					serviceProcessInstaller.Username = null;
					serviceProcessInstaller.Password = null;
					serviceInstaller.DisplayName = "SuperADMINISTRADOR";
					serviceInstaller.StartType = ServiceStartMode.Automatic;
					serviceInstaller.ServiceName = "SuperADMINISTRADOR";
					serviceInstaller.Description = "Servicio para Respaldos automáticos y utilerías varias para las bases de datos.";

					Installers.Add(serviceProcessInstaller);
					Installers.Add(serviceInstaller);
				}
			}
			catch
			{
			}
		}

		#endregion
	}
}
