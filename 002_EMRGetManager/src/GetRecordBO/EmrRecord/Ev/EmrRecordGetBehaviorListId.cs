/*
 * Fetches the EMR_RECORD rows whose ids are in a given list by setting IDs on a new
 * EmrRecordFilterQuery and running it through the DAO. Exceptions are logged, HasException is set
 * on param, and the result is null.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetRecordBO.EmrRecord.Ev
{
    class EmrRecordGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrRecordGetBehaviorListId(List<long> ids)
        {
            filter = ids;
        }

        internal EmrRecordGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_RECORD> result = null;
            try
            {
                // A null list returns null without touching HasException. An empty list is still
                // passed to the query.
                if (filter != null)
                {
                    EmrRecordFilterQuery filterQuery = new EmrRecordFilterQuery();
                    filterQuery.IDs = filter;
                    result = DAOWorker.EmrRecordDAO.Get(filterQuery.Query(), param);
                }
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
