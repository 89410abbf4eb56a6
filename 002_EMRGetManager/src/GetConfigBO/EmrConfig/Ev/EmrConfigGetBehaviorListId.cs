/*
 * Reads configuration records for several ids by setting a new config filter query's IDs to the
 * caller's list and running it through the config DAO with param.
 */
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetConfigBO.EmrConfig.Ev
{
    class EmrConfigGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrConfigGetBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrConfigGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_CONFIG> result = null;
            try
            {
                // A null list returns null without a query and without marking HasException.
                if (filter != null)
                {
                    EmrConfigFilterQuery contain = new EmrConfigFilterQuery();
                    // The list reference is stored, so the caller's list as it stands when Get
                    // runs decides which ids are queried.
                    contain.IDs = filter;
                    result = DAO.Base.DAOWorker.EmrConfigDAO.Get(contain.Query(), param);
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
