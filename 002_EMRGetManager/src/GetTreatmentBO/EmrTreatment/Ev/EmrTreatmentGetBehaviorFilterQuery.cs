/*
 * Runs an EmrTreatmentFilterQuery built by the caller against the EMR_TREATMENT DAO and returns
 * the list, typed as object, through IGet.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using System;
using System.Collections.Generic;
using EMR.EFMODEL.DataModels;
namespace EMR.GetManager.GetTreatmentBO.EmrTreatment.Ev
{
    partial class EmrTreatmentGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrTreatmentFilterQuery filterQuery;
        internal EmrTreatmentGetBehaviorFilterQuery(EmrTreatmentFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        /// <summary>
        /// The factory calls this constructor, so the caller's CommonParam is the one Get hands to
        /// the DAO and flags on failure.
        /// </summary>
        internal EmrTreatmentGetBehaviorFilterQuery(CommonParam param, EmrTreatmentFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_TREATMENT> result = null;
            try
            {
                // A null filterQuery throws here. That case, and any DAO failure, logs, sets
                // HasException and returns null.
                result = DAOWorker.EmrTreatmentDAO.Get(filterQuery.Query(), param);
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
