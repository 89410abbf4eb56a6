/*
 * Reads one EMR_SIGNER by its numeric id for the IGet path and returns the entity, or null, as an
 * object.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using System;
namespace EMR.GetManager.GetSignerBO.EmrSigner.Ev
{
    class EmrSignerGetBehaviorId : BusinessBase, IGet
    {
        private long filter;
        internal EmrSignerGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrSignerGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_SIGNER result = null;
            try
            {
                // A new default EmrSignerFilterQuery supplies the query argument. param is not
                // passed to GetById, so only the catch writes to it.
                result = DAOWorker.EmrSignerDAO.GetById(this.filter, new EmrSignerFilterQuery().Query());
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
