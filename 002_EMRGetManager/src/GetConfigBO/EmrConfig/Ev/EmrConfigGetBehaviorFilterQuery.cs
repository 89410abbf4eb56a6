/*
 * Runs a caller-supplied config filter query against the config DAO and returns the matching
 * records as a list. The query object is held from construction until Get runs.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetConfigBO.EmrConfig.Ev
{
    partial class EmrConfigGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrConfigFilterQuery filterQuery;
        internal EmrConfigGetBehaviorFilterQuery(EmrConfigFilterQuery filter)
            : base()
        {
            this.filterQuery = filter;
        }

        internal EmrConfigGetBehaviorFilterQuery(CommonParam param, EmrConfigFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_CONFIG> result = null;
            try
            {
                // A null filterQuery or a DAO failure throws here and is turned into null with
                // HasException set on param.
                result = DAO.Base.DAOWorker.EmrConfigDAO.Get(filterQuery.Query(), param);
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
