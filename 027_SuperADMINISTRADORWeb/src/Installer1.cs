/*
 * Runs as a setup custom action for the SuperADMINISTRADOR site. Install logs the setup parameters
 * and calls the base installer. Commit grants folder permissions, starts the Windows service and
 * writes a desktop shortcut; on a normal install it also moves the site's applications to an app
 * pool chosen from the Windows version. Uninstall stops and deletes the service and removes the
 * shortcut. Each phase reads the TDIR, VDIR and Avanzado parameters and writes its own
 * logIntallerSA file, held in a shared field that the helpers also write to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Security.Permissions;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;
using Microsoft.Web.Administration;
using SC = System.Security.Principal;
using System.IO;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web
{
	/// <summary>
	/// The attribute lets installer tools such as InstallUtil or a setup project's custom actions
	/// find and run this class.
	/// </summary>
	[RunInstaller(true)]
	public class Installer1 : System.Configuration.Install.Installer
	{
		#region Campos
		/// <summary>
		/// Log writer for the current phase: it is created at the start of Install, Commit or
		/// Uninstall and disposed at the end, so the helper methods may only run between those
		/// points.
		/// </summary>
		private logIntallerSA _logInstaller;
		#endregion

		#region "Constructor"
		/// <summary>
		/// Constructor
		/// </summary>
        public Installer1()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}
		#endregion

		#region Metodos
		/// <summary>
		/// Opernación de instalación base
		/// </summary>
		/// <param name="stateSaver"></param>
		[SecurityPermissionAttribute(SecurityAction.Demand)]
		public override void Install(System.Collections.IDictionary stateSaver)
		{
			// Desktop path of the account running the installer, with a trailing backslash so file
			// names can be appended directly.
			String escritorio = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + @"\";
			// Drops the last character of TDIR, so a value ending in two backslashes keeps one;
			// the log and icon names are later appended to this path without a separator. An empty
			// TDIR makes Substring throw, and because this runs before any try block the phase
			// fails.
			String ruta = Context.Parameters["TDIR"].Substring(0, Context.Parameters["TDIR"].Length - 1);
			// VDIR is the virtual directory; this relative address is later appended to the
			// localhost URL in the shortcut.
			String direccionSitio = Context.Parameters["VDIR"] + "/Default.aspx";
			// Only the exact string "0" means a normal install; null or any other value is logged
			// as advanced and, in Commit, skips the app-pool change.
			String Avanzado = Context.Parameters["Avanzado"];
			enumTipoWindows enuTipoWindows = enumTipoWindows.Ninguno;
			_logInstaller = new logIntallerSA(ruta, TipoInstalacionSA.InstalacionBase);

			_logInstaller.EscribirRegistro("Instalación Base SuperADMINISTRADOR 2011");
			_logInstaller.EscribirRegistro("Ruta Escritorio: " + escritorio);
			_logInstaller.EscribirRegistro("Ruta Aplicacion: " + ruta);
			_logInstaller.EscribirRegistro("Direccion Sitio: " + direccionSitio);
			_logInstaller.EscribirRegistro("Tipo de Instalación: " + (Avanzado == "0" ? "Normal" : "Avanzada"));

			_logInstaller.EscribirRegistro("Iniciando Instalación Base...");
			try
			{
				_logInstaller.EscribirRegistro("Se escriben los parametros...");
				// Dumps every setup parameter to the log; a failure here is only logged, so
				// base.Install still runs.
				foreach (System.String strKey in Context.Parameters.Keys)
				{
					_logInstaller.EscribirRegistro(strKey + ": " + Context.Parameters[strKey]);
				}
			}
			catch (System.Exception ex)
			{
				_logInstaller.EscribirRegistro(ex.Message);
			}
			enuTipoWindows = obtenerVersionWindows();

			try
			{
				// Errors from the base installer are logged and not rethrown, so the phase still
				// logs completion afterwards.
				base.Install(stateSaver);
			}
			catch (System.Exception ex)
			{
				_logInstaller.EscribirRegistro("Error en la instalacion Base: " + ex.Message);
			}

			_logInstaller.EscribirRegistro("Instalación Base Completada...");
			// Closing the writer flushes the buffered log lines to disk.
			_logInstaller.Dispose();
		}

		/// <summary>
		/// Operación par la insatalación del sitio
		/// </summary>
		/// <param name="savedState"></param>
		[SecurityPermissionAttribute(SecurityAction.Demand)]
		public override void Commit(System.Collections.IDictionary savedState)
		{
			// The base commit runs before any of the site setup below.
			base.Commit(savedState);

			String escritorio = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + @"\";
			String ruta = Context.Parameters["TDIR"].Substring(0, Context.Parameters["TDIR"].Length - 1);
			String direccionSitio = Context.Parameters["VDIR"] + "/Default.aspx";
			String Avanzado = Context.Parameters["Avanzado"];
			enumTipoWindows enuTipoWindows = enumTipoWindows.Ninguno;
			// Opens a separate log file, so the base log written during Install is kept.
			_logInstaller = new logIntallerSA(ruta, TipoInstalacionSA.Instalacion);

			_logInstaller.EscribirRegistro("Instalación SuperADMINISTRADOR 2011");
			_logInstaller.EscribirRegistro("Ruta Escritorio: " + escritorio);
			_logInstaller.EscribirRegistro("Ruta Aplicacion: " + ruta);
			_logInstaller.EscribirRegistro("Direccion Sitio: " + direccionSitio);
			_logInstaller.EscribirRegistro("Tipo de Instalación: " + (Avanzado == "0" ? "Normal" : "Avanzada"));

			_logInstaller.EscribirRegistro("Iniciando Instalación...");

			//Agregar permisos a las carpetas.
			_logInstaller.EscribirRegistro("Damos Permisos al usuario IIS_IUSRS");
			// Each step below has its own try block, so a failure is logged and the following
			// steps still run.
			try
			{
				addPermissions(ruta);
			}
			catch (System.Exception ex)
			{
				_logInstaller.EscribirRegistro("Error al Asignar Permisos a los usuarios en la carpeta. Error: " + ex.Message);
			}


			_logInstaller.EscribirRegistro("Iniciando el Servicios de Windows \"SuperADMINISTRADOR\"");
			//Activamos el Servicio de Windows
			try
			{
				// The service is looked up by its service name; if it does not exist, reading
				// Status throws and the catch logs it.
				System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController("SuperADMINISTRADOR");
				_logInstaller.EscribirRegistro("Estatus del Servicio: " + sc.Status);

				if (sc.Status != System.ServiceProcess.ServiceControllerStatus.Running)
				{
					// Start only requests the start and does not wait for the Running state.
					sc.Start();
				}
				_logInstaller.EscribirRegistro("Estatus del Servicio: " + sc.Status);
			}
			catch (Exception ex)
			{
				_logInstaller.EscribirRegistro("Error al iniciar el Servicios de Windows. Error: " + ex.Message);
			}

			_logInstaller.EscribirRegistro("Se crea el Acceso directo en el Escritorio del cliente en la ruta: " + escritorio + "SuperADMINISTRADOR.url");
			try
			{
				//Creamos un acceso directo en el escritorio para el cliente
				if (System.IO.File.Exists(escritorio + "SuperADMINISTRADOR.url"))
				{
					// Any existing shortcut is removed before the new one is written.
					System.IO.File.Delete(escritorio + "SuperADMINISTRADOR.url");
				}
				// Writes an Internet Shortcut (.url) file in INI layout, whose URL points at the
				// site on localhost and whose icon is taken from the install folder.
				System.IO.StreamWriter sw = new System.IO.StreamWriter(escritorio + "SuperADMINISTRADOR.url");
				sw.WriteLine("[{000214A0-0000-0000-C000-000000000046}]");
				sw.WriteLine("Prop3=19,2");
				sw.WriteLine("[InternetShortcut]");
				sw.WriteLine("URL=http://localhost/" + direccionSitio);
				sw.WriteLine("IDList=");
				sw.WriteLine("HotKey=0");
				// ruta already ends with a separator, so the icon name is appended directly.
				sw.WriteLine("IconFile=" + ruta + "favicon_128x128.ico");
				sw.WriteLine("IconIndex=0");
				sw.Close();
				sw.Dispose();
			}
			catch (Exception ex)
			{
				_logInstaller.EscribirRegistro("Error al crear el Acceso Directo: " + ex.Message);
			}

			// App-pool mapping, for normal installs only: 6.1 gives Windows7 and "ASP.NET v4.0";
			// 6.2 or 6.3 give ".NET v4.5"; 5.1 or 5.2 give "DefaultAppPool". Windows 2000 or an
			// unrecognised version leaves the pool unchanged.
			enuTipoWindows = obtenerVersionWindows();
			if (Avanzado == "0")
			{
				if (enuTipoWindows == enumTipoWindows.Windows8 || enuTipoWindows == enumTipoWindows.Windows81)
				{
					CambiarAppPool(".NET v4.5");
				}

				if (enuTipoWindows == enumTipoWindows.Windows7 || enuTipoWindows == enumTipoWindows.WindowsVista)
				{
					CambiarAppPool("ASP.NET v4.0");
				}

				if (enuTipoWindows == enumTipoWindows.Windows2003 || enuTipoWindows == enumTipoWindows.WindowsXP)
				{
					CambiarAppPool("DefaultAppPool");
				}
			}

			_logInstaller.EscribirRegistro("Instalación Completada...");
			_logInstaller.Dispose();
		}

		[SecurityPermissionAttribute(SecurityAction.Demand)]
		public override void Rollback(System.Collections.IDictionary savedState)
		{
			// Rollback adds nothing beyond the base behaviour.
			base.Rollback(savedState);
		}

		/// <summary>
		/// Operación para la desinstalación base
		/// </summary>
		/// <param name="savedState"></param>
		[SecurityPermissionAttribute(SecurityAction.Demand)]
		public override void Uninstall(System.Collections.IDictionary savedState)
		{
			// The base uninstall runs first, then the service and shortcut are removed.
			base.Uninstall(savedState);

			String escritorio = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + @"\";
			String ruta = Context.Parameters["TDIR"].Substring(0, Context.Parameters["TDIR"].Length - 1);
			String direccionSitio = Context.Parameters["VDIR"] + "/Default.aspx";
			String Avanzado = Context.Parameters["Avanzado"];
			_logInstaller = new logIntallerSA(ruta, TipoInstalacionSA.DesInstalacion);

			_logInstaller.EscribirRegistro("Desinstalación SuperADMINISTRADOR 2011");
			_logInstaller.EscribirRegistro("Ruta Escritorio: " + escritorio);
			_logInstaller.EscribirRegistro("Ruta Aplicacion: " + ruta);
			_logInstaller.EscribirRegistro("Direccion Sitio: " + direccionSitio);
			_logInstaller.EscribirRegistro("Tipo de Instalación: " + (Avanzado == "0" ? "Normal" : "Avanzada"));
			_logInstaller.EscribirRegistro("Iniciando Desinstalación...");

			_logInstaller.EscribirRegistro("Se Elimina el Servicio de Windows \"SuperADMINISTRADOR\".");
			try
			{
				//Detenemos el Servicio de Windows
				System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController("SuperADMINISTRADOR");
				_logInstaller.EscribirRegistro("Estatus Actual del Servicio: " + sc.Status);
				// Stop only sends the request; it does not wait for the service to reach Stopped
				// before the delete below.
				if(sc.Status != System.ServiceProcess.ServiceControllerStatus.Stopped){
					sc.Stop();
				}
				_logInstaller.EscribirRegistro("Estatus Actual del Servicio: " + sc.Status);

				//Desinstalamos el servicio de Windows
				System.Diagnostics.Process.Start("sc.exe", "delete SuperADMINISTRADOR");
				// Logged as soon as sc.exe is launched; the process is not awaited and its exit
				// code is not checked.
				_logInstaller.EscribirRegistro("Servicio Eliminado...");
			}
			catch (Exception ex)
			{
				_logInstaller.EscribirRegistro("Error al eliminar el Servicio de Windows. Error: " + ex.Message);
			}

			_logInstaller.EscribirRegistro("Eliminando el Acceso Directo en la ruta: " + escritorio + "SuperADMINISTRADOR.url");
			// This step has no try block, so an error deleting the file propagates out of
			// Uninstall.
			if (System.IO.File.Exists(escritorio + "SuperADMINISTRADOR.url"))
			{
				System.IO.File.Delete(escritorio + "SuperADMINISTRADOR.url");
				_logInstaller.EscribirRegistro("Acceso Directo Eliminado...");
			}
			_logInstaller.EscribirRegistro("Abriendo la pagina \"http://vendor.example/\"");

			_logInstaller.EscribirRegistro("Desinstalación Completada...");
			_logInstaller.Dispose();
		}

		/// <summary>
		/// Da permisos a los usuarios de IIS de SuperADMINISTRADOR
		/// </summary>
		/// <param name="Path"></param>
		private void addPermissions(string Path)
		{
			// Tries three web-server accounts one by one; each attempt is independent, so a
			// missing account only logs a message and the next one is still tried.
			_logInstaller.EscribirRegistro("Obteniendo acceso al directorio: " + Path);
			DirectoryInfo dInfo = new DirectoryInfo(Path);
			DirectorySecurity dSecurity = dInfo.GetAccessControl();
			try
			{
				// BUILTIN\IIS_IUSRS is used as given, while ASPNET and IIS_WPG are qualified with
				// the machine name.
				addAccess(@"BUILTIN\IIS_IUSRS", dInfo);
				_logInstaller.EscribirRegistro("Se agregaron permisos al Usuario: IIS_IUSRS.");
			}
			catch
			{
				// Any exception, not only an unknown account, is logged as the account not
				// existing.
				_logInstaller.EscribirRegistro("No Existe el Usuario: IIS_IUSRS.");
			}

			try
			{
				addAccess(System.Environment.MachineName + @"\ASPNET", dInfo);
				_logInstaller.EscribirRegistro("Se agregaron permisos al Usuario: ASPNET.");
			}
			catch
			{
				_logInstaller.EscribirRegistro("No Existe el Usuario: ASPNET.");
			}

			try
			{
				addAccess(System.Environment.MachineName + @"\IIS_WPG", dInfo);
				_logInstaller.EscribirRegistro("Se agregaron permisos al Usuario: IIS_WPG.");
			}
			catch
			{
				_logInstaller.EscribirRegistro("No Existe el Usuario: IIS_WPG.");
			}
		}

		/// <summary>
		/// Operación para agregar permisos a la carpeta del sitio
		/// </summary>
		/// <param name="user"></param>
		/// <param name="di"></param>
		private void addAccess(string user, DirectoryInfo di)
		{

			// Reads the current ACL, adds the rules in memory and writes it back; without
			// SetAccessControl none of the rules take effect.
			DirectorySecurity ds = di.GetAccessControl();

			// All three rules grant FullControl with InheritOnly propagation and differ only in
			// inheritance flags (files, none, subfolders); an identity that cannot be resolved
			// throws, which addPermissions catches.
			ds.AddAccessRule(new FileSystemAccessRule(user,
				FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
			ds.AddAccessRule(new FileSystemAccessRule(user,
				FileSystemRights.FullControl, InheritanceFlags.None, PropagationFlags.InheritOnly, AccessControlType.Allow));
			ds.AddAccessRule(new FileSystemAccessRule(user,
				FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));

			di.SetAccessControl(ds);
		}

		/// <summary>
		/// Operación para obtener la version de windows
		/// </summary>
		/// <returns></returns>
		private enumTipoWindows obtenerVersionWindows()
		{
			// Starts as Ninguno and stays so for any version not matched below, including major
			// versions above 6.
			enumTipoWindows enuTipoWindows = enumTipoWindows.Ninguno;
			try
			{
				// The checks are independent ifs on Major.Minor and at most one matches; for
				// example 6.3 sets Windows81.
				if (System.Environment.OSVersion.Version.Major == 5 && System.Environment.OSVersion.Version.Minor == 0)
				{
					enuTipoWindows = enumTipoWindows.Windows2000;
					_logInstaller.EscribirRegistro(String.Format("Windows 2000: {0}.{1}", System.Environment.OSVersion.Version.Major, System.Environment.OSVersion.Version.Minor));
				}

				if (System.Environment.OSVersion.Version.Major == 5 && System.Environment.OSVersion.Version.Minor == 1)
				{
					enuTipoWindows = enumTipoWindows.WindowsXP;
					_logInstaller.EscribirRegistro(String.Format("Windows XP: {0}.{1}", System.Environment.OSVersion.Version.Major, System.Environment.OSVersion.Version.Minor));
				}

				if (System.Environment.OSVersion.Version.Major == 5 && System.Environment.OSVersion.Version.Minor == 2)
				{
					enuTipoWindows = enumTipoWindows.Windows2003;
					_logInstaller.EscribirRegistro(String.Format("Windows 2003: {0}.{1}", System.Environment.OSVersion.Version.Major, System.Environment.OSVersion.Version.Minor));
				}

				if (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor == 0)
				{
					enuTipoWindows = enumTipoWindows.WindowsVista;
					_logInstaller.EscribirRegistro(String.Format("Windows Vista o 2008: {0}.{1}", System.Environment.OSVersion.Version.Major, System.Environment.OSVersion.Version.Minor));
				}

				if (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor == 1)
				{
					enuTipoWindows = enumTipoWindows.Windows7;
					_logInstaller.EscribirRegistro(String.Format("Windows 7 o 2008 R2: {0}.{1}", System.Environment.OSVersion.Version.Major, System.Environment.OSVersion.Version.Minor));
				}

				if (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor == 2)
				{
					enuTipoWindows = enumTipoWindows.Windows8;
					_logInstaller.EscribirRegistro(String.Format("Windows 8: {0}.{1}", System.Environment.OSVersion.Version.Major, System.Environment.OSVersion.Version.Minor));
				}

				if (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor == 3)
				{
					enuTipoWindows = enumTipoWindows.Windows81;
					_logInstaller.EscribirRegistro(String.Format("Windows 8.1 o Windows Server 2012 R2: {0}.{1}", System.Environment.OSVersion.Version.Major, System.Environment.OSVersion.Version.Minor));
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and the method still returns the value set so far.
				_logInstaller.EscribirRegistro(ex.Message);
			}

			return enuTipoWindows;
		}

		/// <summary>
		/// Metodo para asignar el AppPool
		/// </summary>
		/// <param name="_appPoolName"></param>
		private void CambiarAppPool(string _appPoolName)
		{
			try
			{
				// Opens the local IIS configuration through Microsoft.Web.Administration; edits
				// take effect only after CommitChanges.
				ServerManager serverManager = new ServerManager();
				ApplicationPool appPool = null;

				// Linear search by exact pool name; if the name is absent appPool stays null and
				// nothing is changed.
				foreach (ApplicationPool ap in serverManager.ApplicationPools)
				{
					if (ap.Name == _appPoolName)
					{
						appPool = ap;
					}
				}

				// Always uses the first configured site; with no sites the indexer throws and the
				// catch logs it.
				Site sitio = serverManager.Sites[0];

				if (sitio != null && appPool != null)
				{
					// The site is stopped while its applications are reassigned and restarted
					// after the change is committed.
					sitio.Stop();
					_logInstaller.EscribirRegistro("Se detuvo el sitio: " + sitio.Name);
					foreach (Application aplicacion in sitio.Applications)
					{
						// Case-sensitive substring match on the application path, so every
						// application whose path contains the product name is moved.
						if (aplicacion.Path.Contains("SuperADMINISTRADOR"))
						{
							_logInstaller.EscribirRegistro("Es el SuperAdministrador con el AppPool: " + aplicacion.ApplicationPoolName);
							aplicacion.ApplicationPoolName = appPool.Name;
							_logInstaller.EscribirRegistro("Se Cambio a \"" + appPool.Name + "\"");
							_logInstaller.EscribirRegistro("Es el SuperAdministrador con el AppPool: " + aplicacion.ApplicationPoolName);
						}
					}

					// Saves the configuration changes before the site is started again.
					serverManager.CommitChanges();
					sitio.Start();
					_logInstaller.EscribirRegistro("Se inicio el sitio: " + sitio.Name);
				}
			}
			catch (System.Exception ex)
			{
				_logInstaller.EscribirRegistro(ex.Message);
			}
		}

		#endregion

		#region Funciones Aux. de classs
		// Clean up any resources being used.
        protected override void Dispose(bool disposing)
		{
			// Designer pattern: releases the component container only on explicit disposal.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		#region Generado por el diseñador: no modificar
		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar 
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}


	/// <summary>
	/// Clase para generar los archivos de Log de Instalacion, Desinstalacion o Base
	/// </summary>
	public class logIntallerSA
	{
		#region Campos
		/// <summary>
		/// Writer for the log file, open from construction until Dispose.
		/// </summary>
		private System.IO.StreamWriter _sw;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="path">Ruta</param>
		/// <param name="tipoInstalacion">Tipo de Log</param>
		public logIntallerSA(String path, TipoInstalacionSA tipoInstalacion)
		{
			// Each phase gets its own file name; a value not listed leaves the name empty, so the
			// path itself is opened as the file.
			string nombreLog = "";
			switch (tipoInstalacion)
			{
				case TipoInstalacionSA.Instalacion:
					nombreLog = "logInstallerSA.txt";
					break;

				case TipoInstalacionSA.InstalacionBase:
					nombreLog = "logInstallerSA_Base.txt";
					break;

				case TipoInstalacionSA.DesInstalacion:
					nombreLog = "logUnInstallerSA.txt";
					break;
			}

			// An existing log is deleted so each run starts a new file rather than appending.
			if (System.IO.File.Exists(path + nombreLog))
			{
				System.IO.File.Delete(path + nombreLog);
			}

			// path must end with a separator for the file to land inside the folder, since the
			// name is concatenated directly.
			_sw = new System.IO.StreamWriter(path + nombreLog);
		}
		#endregion

		#region Metodos
		/// <summary>
		/// Metodo para escribir un registro (linea) de log
		/// </summary>
		/// <param name="lineaMensaje">Mensaje</param>
		public void EscribirRegistro(String lineaMensaje)
		{

			// Each line is prefixed with the local date and time in the current culture's short
			// formats; writes are buffered until Dispose closes the stream.
			System.DateTime dateTimeInstaller = System.DateTime.Now;

			_sw.WriteLine(dateTimeInstaller.ToShortDateString() + " " + dateTimeInstaller.ToShortTimeString() + " " + lineaMensaje);
		}

		/// <summary>
		/// Cierra y libera los recursos utilizados
		/// </summary>
		public void Dispose()
		{
			// Must be the last call; a later EscribirRegistro fails on the closed writer.
			_sw.Close();
			_sw.Dispose();
		}
		#endregion
	}
}
