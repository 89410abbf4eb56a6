/*
 * Holds one document id and, when Get runs, asks the document DAO for that single EMR_DOCUMENT. It
 * returns null and flags param if the lookup throws.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Ev
{
    class EmrDocumentGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrDocumentGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrDocumentGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR_DOCUMENT result = null;
            try
            {
                // The DAO gets a freshly built, unset filter query instead of param, so param is
                // touched only in the catch.
                result = DAOWorker.EmrDocumentDAO.GetById(filter, new EmrDocumentFilterQuery().Query());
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
