/*
 * Holds one sign id and fetches its V_EMR_SIGN view row through the sign DAO when Get runs. It
 * returns null and flags param on any exception.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrSign.V
{
    class EmrSignGetViewBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrSignGetViewBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrSignGetViewBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            V_EMR_SIGN result = null;
            try
            {
                // The view-by-id call takes a new, unset view filter query, and param is not
                // passed to the DAO.
                result = DAOWorker.EmrSignDAO.GetViewById(filter, new EmrSignViewFilterQuery().Query());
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
