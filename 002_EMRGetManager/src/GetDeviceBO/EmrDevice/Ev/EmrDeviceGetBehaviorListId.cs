/*
 * Reads device records for several ids by setting a new device filter query's IDs to the caller's
 * list and passing it, with param, to the device DAO.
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

namespace EMR.GetManager.GetDeviceBO.EmrDevice.Ev
{
    class EmrDeviceGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrDeviceGetBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrDeviceGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_DEVICE> result = null;
            try
            {
                // A null list returns null without a query and leaves HasException unchanged.
                if (filter != null)
                {
                    EmrDeviceFilterQuery contain = new EmrDeviceFilterQuery();
                    // The caller's list object is used as is, so its contents at Get time decide
                    // the ids.
                    contain.IDs = filter;
                    result = DAO.Base.DAOWorker.EmrDeviceDAO.Get(contain.Query(), param);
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
