-- Removes the automatic movements of the accounting payables portfolio (those an entry's line made) that no entry
-- line points at any more (ServiciosCarteraContabilidadCXP.EliminarCarteraAutomaticaSinPoliza, in the caller's
-- transaction, after an entry is saved or deleted).
DELETE FROM tblCarteraContabilidadCXP
WHERE automatica = 1
  AND NOT EXISTS (SELECT 1 FROM tblCapturasPolizaDetalle cpd WHERE cpd.idCarteraContabilidadCXP = tblCarteraContabilidadCXP.id);
