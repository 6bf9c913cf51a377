-- Predefined rows of a new company database, run by ServiciosBaseDatos.CargarPredefinidosSQL:
-- profile 1, the supervisor profile that the repair gives every menu of the system.
IF (SELECT COUNT(*) FROM tblPerfiles) = 0
    INSERT INTO tblPerfiles (clave, nombre, accesoWeb) VALUES (1, 'SUPERVISOR', 1)
