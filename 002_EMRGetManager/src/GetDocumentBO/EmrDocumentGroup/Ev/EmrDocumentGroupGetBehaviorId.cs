/*
 * Fetches one EMR_DOCUMENT_GROUP by numeric id and returns it as an object, or null if the DAO
 * throws.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentGroup.Ev
{
    class EmrDocumentGroupGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrDocumentGroupGetBehaviorId(long id)
        {
            filter = id;
        }

        internal EmrDocumentGroupGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            filter = id;
        }

        object IGet.Get()
        {
            EMR_DOCUMENT_GROUP result = null;
            try
            {
                // The id is combined with the conditions of a new default
                // EmrDocumentGroupFilterQuery; this call gets no param.
                result = DAOWorker.EmrDocumentGroupDAO.GetById(this.filter, new EmrDocumentGroupFilterQuery().Query());
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // HasException on the shared CommonParam separates an error from a missing record.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
