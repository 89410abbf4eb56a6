/*
 * Reads one device record by numeric id from the device DAO. The id is fixed at construction and
 * used only when Get runs.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;

namespace EMR.GetManager.GetDeviceBO.EmrDevice.Ev
{
    class EmrDeviceGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrDeviceGetBehaviorId(long id)
            : base()
        {
            this.filter = id;
        }

        internal EmrDeviceGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR_DEVICE result = null;
            try
            {
                // Only the id and a newly built device filter query's Query() reach GetById; any
                // exception yields null with param.HasException set.
                result = DAO.Base.DAOWorker.EmrDeviceDAO.GetById(filter, new EmrDeviceFilterQuery().Query());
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
