/*
 * Looks up a single V_EMR_DOCUMENT view row by code through GetViewByCode, with the default
 * settings of a new EmrDocumentViewFilterQuery. Exceptions are logged, set param.HasException and
 * return null, so that flag is the only way to tell a failure from an empty result.
 */
using EMR.EFMODEL.DataModels;
using Inventec.Core;
using Inventec.Backend.MANAGER;
using System;
using EMR.DAO.Base;
using EMR.Filter;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.V
{
    class EmrDocumentGetViewBehaviorCode : BusinessBase, IGet
    {
        private string filter;
        internal EmrDocumentGetViewBehaviorCode(string code) : base()
        {
            this.filter = code;
        }
        internal EmrDocumentGetViewBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            this.filter = code;
        }

        object IGet.Get()
        {
            V_EMR_DOCUMENT result = null; try
            {
                result = DAOWorker.EmrDocumentDAO.GetViewByCode(filter, new EmrDocumentViewFilterQuery().Query());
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
