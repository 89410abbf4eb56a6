/*
 * Holds one relation id and fetches that single EMR_RELATION through the relation DAO when Get
 * runs. It returns null and sets HasException on any exception.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrRelation.Ev
{
    class EmrRelationGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrRelationGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrRelationGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR_RELATION result = null;
            try
            {
                // A new, unset filter query goes to GetById, and param is not handed to the DAO;
                // only the catch uses it.
                result = DAOWorker.EmrRelationDAO.GetById(filter, new EmrRelationFilterQuery().Query());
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
