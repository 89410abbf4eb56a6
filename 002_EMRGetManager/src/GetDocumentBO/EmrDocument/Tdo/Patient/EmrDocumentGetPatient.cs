/*
 * Reads the document view rows whose CARD_CODE is in the filter's list and copies six identifying
 * fields of each into a DocumentPatientTDO. The DAO receives the caller's own param. A failure is
 * logged, flagged on param.HasException and returned as null.
 */
using EMR.DAO.Base;
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using EMR.TDO;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Tdo.Patient
{
    /// <summary>
    /// One DocumentPatientTDO per document whose patient holds one of the card codes.
    /// </summary>
    class EmrDocumentGetPatient : BusinessBase, IGet
    {
        private EmrDocumentPatientFilter filter;

        internal EmrDocumentGetPatient(CommonParam param, EmrDocumentPatientFilter filter)
            : base(param)
        {
            this.filter = filter;
        }

        object IGet.Get()
        {
            List<DocumentPatientTDO> result = null;
            try
            {
                EmrDocumentSO staging = new EmrDocumentSO();
                // The view expression list is used because CARD_CODE comes from V_EMR_DOCUMENT
                // rows. filter.CARD_CODEs is read when the DAO evaluates the condition, and an
                // empty list matches no document.
                staging.listVEmrDocumentExpression.Add(o => filter.CARD_CODEs.Contains(o.CARD_CODE));
                List<V_EMR_DOCUMENT> documents = DAOWorker.EmrDocumentDAO.GetView(staging, param);
                // There is one TDO per document, not per patient. For example, a card with three
                // documents gives three entries that repeat CARD_CODE, PATIENT_CODE and
                // VIR_PATIENT_NAME.
                result = documents.Select(o => new DocumentPatientTDO()
                {
                    CARD_CODE = o.CARD_CODE,
                    PATIENT_CODE = o.PATIENT_CODE,
                    VIR_PATIENT_NAME = o.VIR_PATIENT_NAME,
                    TREATMENT_CODE = o.TREATMENT_CODE,
                    DOCUMENT_CODE = o.DOCUMENT_CODE,
                    DOCUMENT_NAME = o.DOCUMENT_NAME
                }).ToList();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
