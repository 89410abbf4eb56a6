/*
 * Reads one device record by its code string from the device DAO, holding the code from
 * construction until Get runs.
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
    class EmrDeviceGetBehaviorCode : BusinessBase, IGet
    {
        private string filter;

        internal EmrDeviceGetBehaviorCode(String code)
            : base()
        {
            this.filter = code;
        }

        internal EmrDeviceGetBehaviorCode(CommonParam param, String code)
            : base(param)
        {
            this.filter = code;
        }

        object IGet.Get()
        {
            EMR_DEVICE result = null;
            try
            {
                // The code goes to GetByCode as given, with a newly built device filter query and
                // not param; exceptions give null and set param.HasException.
                result = DAO.Base.DAOWorker.EmrDeviceDAO.GetByCode(filter, new EmrDeviceFilterQuery().Query());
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
