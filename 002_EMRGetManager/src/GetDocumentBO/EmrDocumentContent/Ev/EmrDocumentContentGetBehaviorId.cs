/*
 * Fetches a single EMR_DOCUMENT_CONTENT by id and returns it as an object; a thrown error gives
 * null and sets HasException.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentContent.Ev
{
    class EmrDocumentContentGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrDocumentContentGetBehaviorId(long id)
        {
            filter = id;
        }

        internal EmrDocumentContentGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            filter = id;
        }

        object IGet.Get()
        {
            EMR_DOCUMENT_CONTENT result = null;
            try
            {
                // The lookup combines the id with the conditions of a new default
                // EmrDocumentContentFilterQuery; param is not passed to this DAO call.
                result = DAOWorker.EmrDocumentContentDAO.GetById(this.filter, new EmrDocumentContentFilterQuery().Query());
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
