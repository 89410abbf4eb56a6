/*
 * Runs a caller-built EmrOfflineSignFilterQuery against the EMR_OFFLINE_SIGN DAO and returns the
 * matching rows as a list. It is the factory's choice for a filter-query filter. Exceptions are
 * logged, set HasException on the shared CommonParam and produce null.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;

namespace EMR.GetManager.GetDocumentBO.EmrOfflineSign.Ev
{
    partial class EmrOfflineSignGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrOfflineSignFilterQuery filterQuery;
        internal EmrOfflineSignGetBehaviorFilterQuery(EmrOfflineSignFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        internal EmrOfflineSignGetBehaviorFilterQuery(CommonParam param, EmrOfflineSignFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_OFFLINE_SIGN> result = null;
            try
            {
                // A null filterQuery throws at Query() and is caught, so the caller sees null with
                // HasException set rather than an exception.
                result = DAOWorker.EmrOfflineSignDAO.Get(filterQuery.Query(), param);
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
