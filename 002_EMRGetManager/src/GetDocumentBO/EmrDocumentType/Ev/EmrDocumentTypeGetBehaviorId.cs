/*
 * Fetches a single EMR_DOCUMENT_TYPE by numeric id for the factory's long filter, using a fresh
 * EmrDocumentTypeFilterQuery as the query. Exceptions are logged, mark HasException on the shared
 * CommonParam and yield null.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentType.Ev
{
    class EmrDocumentTypeGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrDocumentTypeGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrDocumentTypeGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR_DOCUMENT_TYPE result = null;
            try
            {
                // Unlike the list behaviours, this call does not pass param to the DAO, so only
                // the catch block writes to it.
                result = DAOWorker.EmrDocumentTypeDAO.GetById(filter, new EmrDocumentTypeFilterQuery().Query());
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
