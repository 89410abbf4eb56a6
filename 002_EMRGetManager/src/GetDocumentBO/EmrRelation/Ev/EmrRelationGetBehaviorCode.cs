/*
 * Looks up a single EMR_RELATION by its code string through the relation DAO. It returns null and
 * sets param.HasException if the call throws.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrRelation.Ev
{
    class EmrRelationGetBehaviorCode : BusinessBase, IGet
    {
        private string filter;

        internal EmrRelationGetBehaviorCode(string code)
        {
            this.filter = code;
        }

        internal EmrRelationGetBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            this.filter = code;
        }

        object IGet.Get()
        {
            EMR_RELATION result = null;
            try
            {
                // As with the id lookup, the DAO receives an unset relation filter query and not
                // param, so param records only the exception flag.
                result = DAOWorker.EmrRelationDAO.GetByCode(filter, new EmrRelationFilterQuery().Query());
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
