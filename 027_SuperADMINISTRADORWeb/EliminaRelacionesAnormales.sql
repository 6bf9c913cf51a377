-- The references to rows that no longer exist (Configuracion/DespuesDeEliminar through
-- ServiciosBaseDatos.RepararRelacionesBaseDatos; ServiciosBaseDatos.EliminarEmpresaSucursal runs it too, with @id and
-- @tabla, which it does not use), over the relations of BaseDatosDAO.ObtenerListaRelaciones, as Relacion.ImprimirEliminar
-- writes them: a reference of a nullable column is emptied, the rows of a cascading relation or of a column that may not
-- be empty are deleted; each change is logged in tblBitacoraRelaciones.
CREATE TABLE #relaciones (tabla1 varchar(128), tabla2 varchar(128), columna varchar(128), tipo varchar(20))
INSERT INTO #relaciones VALUES ('tblSucursales', 'tblEmpresas', 'idEmpresa', 'Delete')
INSERT INTO #relaciones VALUES ('tblUsuarios', 'tblPerfiles', 'idPerfil', 'Update')
INSERT INTO #relaciones VALUES ('tblUsuarioSucursales', 'tblUsuarios', 'idUsuario', 'Delete')
INSERT INTO #relaciones VALUES ('tblUsuarioSucursales', 'tblSucursales', 'idSucursal', 'Delete')
INSERT INTO #relaciones VALUES ('tblSesionesUsuarios', 'tblUsuarios', 'idUsuario', 'Delete')
INSERT INTO #relaciones VALUES ('tblPerfilesMenus', 'tblPerfiles', 'idPerfil', 'Delete')
DECLARE @tabla1 varchar(128), @tabla2 varchar(128), @columna varchar(128), @tipo varchar(20), @condicion nvarchar(max), @sql nvarchar(max)
DECLARE relaciones CURSOR FOR SELECT tabla1, tabla2, columna, tipo FROM #relaciones
OPEN relaciones
FETCH NEXT FROM relaciones INTO @tabla1, @tabla2, @columna, @tipo
WHILE @@FETCH_STATUS = 0
BEGIN
    SET @condicion = N' WHERE (ISNULL(' + @columna + N', 0) > 0 AND ' + @columna + N' NOT IN (SELECT id FROM ' + @tabla2 + N')) OR ' + @columna + N' = 0'
    SET @sql = N'DECLARE @registros int SET @registros = (SELECT COUNT(*) FROM ' + @tabla1 + @condicion + N') IF @registros > 0 BEGIN '
        + CASE @tipo WHEN 'Update' THEN N'UPDATE ' + @tabla1 + N' SET ' + @columna + N' = NULL' ELSE N'DELETE FROM ' + @tabla1 END + @condicion
        + N' INSERT INTO tblBitacoraRelaciones (tabla1, tabla2, columna, fecha, tipo, registros) VALUES (''' + @tabla1 + N''', ''' + @tabla2 + N''', ''' + @columna + N''', GETDATE(), ''' + @tipo + N''', @registros) END'
    EXEC sp_executesql @sql
    FETCH NEXT FROM relaciones INTO @tabla1, @tabla2, @columna, @tipo
END
CLOSE relaciones
DEALLOCATE relaciones
DROP TABLE #relaciones
