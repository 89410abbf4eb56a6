/*
 * Reads one EMR_TREATMENT by its code for the IGet path. The factory chooses it when the filter
 * object is a string.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using System;
namespace EMR.GetManager.GetTreatmentBO.EmrTreatment.Ev
{
    class EmrTreatmentGetBehaviorCode : BusinessBase, IGet
    {
        private string filter;
        internal EmrTreatmentGetBehaviorCode(string code)
        {
            this.filter = code;
        }

        internal EmrTreatmentGetBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            this.filter = code;
        }

        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_TREATMENT result = null;
            try
            {
                // The code is passed exactly as given, with a new default EmrTreatmentFilterQuery
                // as the query argument. Any exception gives null and sets param.HasException.
                result = DAOWorker.EmrTreatmentDAO.GetByCode(this.filter, new EmrTreatmentFilterQuery().Query());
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
