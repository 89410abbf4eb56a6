/*
 * Runs an EmrRecordFilterQuery against the record DAO and returns the matching EMR_RECORD list as
 * an object. Errors are logged, HasException is set on param, and the result becomes null.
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
    partial class EmrRecordGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrRecordFilterQuery filterQuery;
        internal EmrRecordGetBehaviorFilterQuery(EmrRecordFilterQuery filter)
        {
            filterQuery = filter;
        }

        internal EmrRecordGetBehaviorFilterQuery(CommonParam param, EmrRecordFilterQuery filter)
            : base(param)
        {
            filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_RECORD> result = null;
            try
            {
                // A null filterQuery throws here and is caught below. Passing param lets the DAO
                // work on the caller's CommonParam.
                result = DAOWorker.EmrRecordDAO.Get(filterQuery.Query(), param);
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
