/*
 * Reads one EMR_SIGNER by login name for the IGet path. The factory chooses it when the filter
 * object is a string.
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
    class EmrSignerGetBehaviorLoginname : BusinessBase, IGet
    {
        private string filter;
        internal EmrSignerGetBehaviorLoginname(string loginname)
        {
            this.filter = loginname;
        }

        internal EmrSignerGetBehaviorLoginname(CommonParam param, string loginname)
            : base(param)
        {
            this.filter = loginname;
        }

        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_SIGNER result = null;
            try
            {
                // The login name is passed unchanged, with a new default EmrSignerFilterQuery as
                // the query argument. Any exception gives null and sets param.HasException.
                result = DAOWorker.EmrSignerDAO.GetByLoginname(this.filter, new EmrSignerFilterQuery().Query());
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
