/*
 * Runs an EmrRecordTypeFilterQuery built by the caller against the EMR_RECORD_TYPE DAO and returns
 * the list, typed as object, through IGet.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using System;
using System.Collections.Generic;
using EMR.EFMODEL.DataModels;
namespace EMR.GetManager.GetRecordBO.EmrRecordType.Ev
{
    partial class EmrRecordTypeGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrRecordTypeFilterQuery filterQuery;
        internal EmrRecordTypeGetBehaviorFilterQuery(EmrRecordTypeFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        /// <summary>
        /// The factory calls this constructor, so the caller's CommonParam is the one Get hands to
        /// the DAO and flags on failure.
        /// </summary>
        internal EmrRecordTypeGetBehaviorFilterQuery(CommonParam param, EmrRecordTypeFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_RECORD_TYPE> result = null;
            try
            {
                // A null filterQuery throws here. That case, and any DAO failure, logs, sets
                // HasException and returns null.
                result = DAOWorker.EmrRecordTypeDAO.Get(filterQuery.Query(), param);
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
