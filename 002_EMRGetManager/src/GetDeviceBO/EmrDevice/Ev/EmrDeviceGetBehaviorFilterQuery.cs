/*
 * Runs a caller-supplied device filter query against the device DAO and returns the matching
 * records as a list. The query object is kept from construction and used only in Get.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDeviceBO.EmrDevice.Ev
{
    partial class EmrDeviceGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrDeviceFilterQuery filterQuery;
        internal EmrDeviceGetBehaviorFilterQuery(EmrDeviceFilterQuery filter)
            : base()
        {
            this.filterQuery = filter;
        }

        internal EmrDeviceGetBehaviorFilterQuery(CommonParam param, EmrDeviceFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_DEVICE> result = null;
            try
            {
                // A null filterQuery or a DAO failure throws here, and the catch turns it into
                // null with HasException set.
                result = DAO.Base.DAOWorker.EmrDeviceDAO.Get(filterQuery.Query(), param);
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
