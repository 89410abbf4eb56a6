/*
 * Reads one configuration record by numeric id from the config DAO when Get runs. The id is fixed
 * at construction.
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
    class EmrConfigGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrConfigGetBehaviorId(long id)
            : base()
        {
            this.filter = id;
        }

        internal EmrConfigGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR_CONFIG result = null;
            try
            {
                // The DAO receives the id and a newly built config filter query's Query(), not
                // param; exceptions still set param.HasException and give null.
                result = DAO.Base.DAOWorker.EmrConfigDAO.GetById(filter, new EmrConfigFilterQuery().Query());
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
