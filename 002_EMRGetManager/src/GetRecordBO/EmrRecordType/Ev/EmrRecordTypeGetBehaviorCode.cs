/*
 * Reads one EMR_RECORD_TYPE by its code for the IGet path. The factory chooses it when the filter
 * object is a string.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using System;
namespace EMR.GetManager.GetRecordBO.EmrRecordType.Ev
{
    class EmrRecordTypeGetBehaviorCode : BusinessBase, IGet
    {
        private string filter;
        internal EmrRecordTypeGetBehaviorCode(string code)
        {
            this.filter = code;
        }

        internal EmrRecordTypeGetBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            this.filter = code;
        }

        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_RECORD_TYPE result = null;
            try
            {
                // The code is passed exactly as given, with a new default EmrRecordTypeFilterQuery
                // as the query argument. Any exception yields null and sets param.HasException.
                result = DAOWorker.EmrRecordTypeDAO.GetByCode(this.filter, new EmrRecordTypeFilterQuery().Query());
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
