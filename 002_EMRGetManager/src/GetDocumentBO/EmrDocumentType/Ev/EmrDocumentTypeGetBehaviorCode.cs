/*
 * Looks up one EMR_DOCUMENT_TYPE row by its code through the DAO layer. It is the IGet behaviour
 * the factory picks when the filter is a string. Failures are logged, flagged on the shared
 * CommonParam and give a null result.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentType.Ev
{
    class EmrDocumentTypeGetBehaviorCode : BusinessBase, IGet
    {
        private string filter;

        internal EmrDocumentTypeGetBehaviorCode(string code)
        {
            this.filter = code;
        }

        internal EmrDocumentTypeGetBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            this.filter = code;
        }

        object IGet.Get()
        {
            EMR_DOCUMENT_TYPE result = null;
            try
            {
                // GetByCode is typed to a single EMR_DOCUMENT_TYPE, so the result is one row or
                // null, never a list.
                result = DAOWorker.EmrDocumentTypeDAO.GetByCode(filter, new EmrDocumentTypeFilterQuery().Query());
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Both a failed lookup and a missing row return null, so callers check
                // HasException to tell them apart.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
