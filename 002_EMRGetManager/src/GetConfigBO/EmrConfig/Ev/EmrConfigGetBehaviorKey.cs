/*
 * Reads one configuration record by its key string from the config DAO, holding the key from
 * construction until Get runs.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;

namespace EMR.GetManager.GetConfigBO.EmrConfig.Ev
{
    class EmrConfigGetBehaviorKey : BusinessBase, IGet
    {
        private string filter;

        internal EmrConfigGetBehaviorKey(String code)
            : base()
        {
            this.filter = code;
        }

        internal EmrConfigGetBehaviorKey(CommonParam param, String code)
            : base(param)
        {
            this.filter = code;
        }

        object IGet.Get()
        {
            EMR_CONFIG result = null;
            try
            {
                // The key goes to GetByKey as given, with a newly built config filter query; a
                // thrown exception yields null and marks param.HasException.
                result = DAO.Base.DAOWorker.EmrConfigDAO.GetByKey(filter, new EmrConfigFilterQuery().Query());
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
