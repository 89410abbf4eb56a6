/*
 * Holds one version id and returns that EMR_VERSION from the version DAO when Get runs. An
 * exception is logged, flags param and yields null.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrVersion.Ev
{
    class EmrVersionGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrVersionGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrVersionGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR_VERSION result = null;
            try
            {
                // GetById receives a fresh, unset filter query; param is not handed to the DAO and
                // is used only in the catch.
                result = DAOWorker.EmrVersionDAO.GetById(filter, new EmrVersionFilterQuery().Query());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
