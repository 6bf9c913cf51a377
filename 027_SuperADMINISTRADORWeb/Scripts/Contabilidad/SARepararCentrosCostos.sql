-- Repairs the cost centres tree (tblCentrosCostos over tblNiveles), all companies.
-- Run by BaseDatosDAO.RepararCentrosICG (023).
-- The level number (numeroNivel) of each node is its depth from the root (1) and its print line (lineaImpresion) the
-- keys (clave) of its ancestors and its own, from the root, separated by spaces, each padded with zeros to the digits of
-- its level in the catalogue's level structure (tblEstructurasNivel tipo 3, tblEtiquetasNivel) of the node's company. Each level is
-- rebuilt from the one above, levels 1 to 9.
-- centroNivel1..9 take the keys of the centre's ancestors and its own by level (0 below its level).
-- Level 1: the roots.
UPDATE n SET numeroNivel = 1, lineaImpresion = CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20)))
FROM tblNiveles n
INNER JOIN tblCentrosCostos x ON x.idNivel = n.id
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 3 AND el.nivel = 1 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE x.idPadreNivel IS NULL;
UPDATE x SET centroNivel1 = n.clave, centroNivel2 = 0, centroNivel3 = 0, centroNivel4 = 0, centroNivel5 = 0, centroNivel6 = 0, centroNivel7 = 0, centroNivel8 = 0, centroNivel9 = 0
FROM tblCentrosCostos x
INNER JOIN tblNiveles n ON n.id = x.idNivel
WHERE n.numeroNivel = 1 AND x.idPadreNivel IS NULL;
-- Level 2: the children of level 1, after their parent's print line.
UPDATE n SET numeroNivel = 2, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCentrosCostos x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 3 AND el.nivel = 2 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 1;
UPDATE x SET centroNivel1 = ISNULL(xp.centroNivel1, 0), centroNivel2 = n.clave, centroNivel3 = 0, centroNivel4 = 0, centroNivel5 = 0, centroNivel6 = 0, centroNivel7 = 0, centroNivel8 = 0, centroNivel9 = 0
FROM tblCentrosCostos x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCentrosCostos xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 2;
-- Level 3: the children of level 2, after their parent's print line.
UPDATE n SET numeroNivel = 3, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCentrosCostos x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 3 AND el.nivel = 3 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 2;
UPDATE x SET centroNivel1 = ISNULL(xp.centroNivel1, 0), centroNivel2 = ISNULL(xp.centroNivel2, 0), centroNivel3 = n.clave, centroNivel4 = 0, centroNivel5 = 0, centroNivel6 = 0, centroNivel7 = 0, centroNivel8 = 0, centroNivel9 = 0
FROM tblCentrosCostos x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCentrosCostos xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 3;
-- Level 4: the children of level 3, after their parent's print line.
UPDATE n SET numeroNivel = 4, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCentrosCostos x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 3 AND el.nivel = 4 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 3;
UPDATE x SET centroNivel1 = ISNULL(xp.centroNivel1, 0), centroNivel2 = ISNULL(xp.centroNivel2, 0), centroNivel3 = ISNULL(xp.centroNivel3, 0), centroNivel4 = n.clave, centroNivel5 = 0, centroNivel6 = 0, centroNivel7 = 0, centroNivel8 = 0, centroNivel9 = 0
FROM tblCentrosCostos x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCentrosCostos xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 4;
-- Level 5: the children of level 4, after their parent's print line.
UPDATE n SET numeroNivel = 5, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCentrosCostos x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 3 AND el.nivel = 5 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 4;
UPDATE x SET centroNivel1 = ISNULL(xp.centroNivel1, 0), centroNivel2 = ISNULL(xp.centroNivel2, 0), centroNivel3 = ISNULL(xp.centroNivel3, 0), centroNivel4 = ISNULL(xp.centroNivel4, 0), centroNivel5 = n.clave, centroNivel6 = 0, centroNivel7 = 0, centroNivel8 = 0, centroNivel9 = 0
FROM tblCentrosCostos x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCentrosCostos xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 5;
-- Level 6: the children of level 5, after their parent's print line.
UPDATE n SET numeroNivel = 6, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCentrosCostos x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 3 AND el.nivel = 6 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 5;
UPDATE x SET centroNivel1 = ISNULL(xp.centroNivel1, 0), centroNivel2 = ISNULL(xp.centroNivel2, 0), centroNivel3 = ISNULL(xp.centroNivel3, 0), centroNivel4 = ISNULL(xp.centroNivel4, 0), centroNivel5 = ISNULL(xp.centroNivel5, 0), centroNivel6 = n.clave, centroNivel7 = 0, centroNivel8 = 0, centroNivel9 = 0
FROM tblCentrosCostos x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCentrosCostos xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 6;
-- Level 7: the children of level 6, after their parent's print line.
UPDATE n SET numeroNivel = 7, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCentrosCostos x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 3 AND el.nivel = 7 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 6;
UPDATE x SET centroNivel1 = ISNULL(xp.centroNivel1, 0), centroNivel2 = ISNULL(xp.centroNivel2, 0), centroNivel3 = ISNULL(xp.centroNivel3, 0), centroNivel4 = ISNULL(xp.centroNivel4, 0), centroNivel5 = ISNULL(xp.centroNivel5, 0), centroNivel6 = ISNULL(xp.centroNivel6, 0), centroNivel7 = n.clave, centroNivel8 = 0, centroNivel9 = 0
FROM tblCentrosCostos x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCentrosCostos xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 7;
-- Level 8: the children of level 7, after their parent's print line.
UPDATE n SET numeroNivel = 8, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCentrosCostos x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 3 AND el.nivel = 8 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 7;
UPDATE x SET centroNivel1 = ISNULL(xp.centroNivel1, 0), centroNivel2 = ISNULL(xp.centroNivel2, 0), centroNivel3 = ISNULL(xp.centroNivel3, 0), centroNivel4 = ISNULL(xp.centroNivel4, 0), centroNivel5 = ISNULL(xp.centroNivel5, 0), centroNivel6 = ISNULL(xp.centroNivel6, 0), centroNivel7 = ISNULL(xp.centroNivel7, 0), centroNivel8 = n.clave, centroNivel9 = 0
FROM tblCentrosCostos x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCentrosCostos xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 8;
-- Level 9: the children of level 8, after their parent's print line.
UPDATE n SET numeroNivel = 9, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCentrosCostos x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 3 AND el.nivel = 9 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 8;
UPDATE x SET centroNivel1 = ISNULL(xp.centroNivel1, 0), centroNivel2 = ISNULL(xp.centroNivel2, 0), centroNivel3 = ISNULL(xp.centroNivel3, 0), centroNivel4 = ISNULL(xp.centroNivel4, 0), centroNivel5 = ISNULL(xp.centroNivel5, 0), centroNivel6 = ISNULL(xp.centroNivel6, 0), centroNivel7 = ISNULL(xp.centroNivel7, 0), centroNivel8 = ISNULL(xp.centroNivel8, 0), centroNivel9 = n.clave
FROM tblCentrosCostos x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCentrosCostos xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 9;
