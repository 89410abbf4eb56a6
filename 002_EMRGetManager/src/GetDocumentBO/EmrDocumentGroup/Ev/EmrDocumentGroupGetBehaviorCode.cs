/*
 * Looks up one EMR_DOCUMENT_GROUP by its code string and returns it as an object, or null when the
 * lookup throws.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentGroup.Ev
{
    class EmrDocumentGroupGetBehaviorCode : BusinessBase, IGet
    {
        private string filter;

        internal EmrDocumentGroupGetBehaviorCode(string code)
        {
            filter = code;
        }

        internal EmrDocumentGroupGetBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            filter = code;
        }

        object IGet.Get()
        {
            EMR_DOCUMENT_GROUP result = null;
            try
            {
                // The code lookup also applies a new default EmrDocumentGroupFilterQuery, and it
                // does not pass param to the DAO.
                result = DAOWorker.EmrDocumentGroupDAO.GetByCode(this.filter, new EmrDocumentGroupFilterQuery().Query());
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // HasException on the shared CommonParam marks that the null came from an error
                // and not from a missing code.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
