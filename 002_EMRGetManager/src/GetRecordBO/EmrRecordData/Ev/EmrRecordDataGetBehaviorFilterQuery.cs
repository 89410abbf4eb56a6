/*
 * Runs an EmrRecordDataFilterQuery built by the caller against the EMR_RECORD_DATA DAO and hands
 * back the list, typed as object, through IGet.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using System;
using System.Collections.Generic;
using EMR.EFMODEL.DataModels;
namespace EMR.GetManager.GetRecordBO.EmrRecordData.Ev
{
    partial class EmrRecordDataGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrRecordDataFilterQuery filterQuery;
        internal EmrRecordDataGetBehaviorFilterQuery(EmrRecordDataFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        /// <summary>
        /// The factory uses this constructor, so the caller's CommonParam becomes the param that
        /// Get passes to the DAO and flags on failure.
        /// </summary>
        internal EmrRecordDataGetBehaviorFilterQuery(CommonParam param, EmrRecordDataFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_RECORD_DATA> result = null;
            try
            {
                // A null filterQuery throws here. That case, and any DAO failure, ends in the
                // catch, which logs, sets HasException and returns null.
                result = DAOWorker.EmrRecordDataDAO.Get(filterQuery.Query(), param);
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
