/*
 * Looks up a single V_EMR_DOCUMENT view row by id through GetViewById, with the defaults of a new
 * EmrDocumentViewFilterQuery. Exceptions are logged, set param.HasException and return null.
 */
using EMR.EFMODEL.DataModels;
using Inventec.Core;
using Inventec.Backend.MANAGER;
using System;
using EMR.DAO.Base;
using EMR.Filter;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.V
{
    class EmrDocumentGetViewBehaviorId : BusinessBase, IGet
    {
        private long filter;
        internal EmrDocumentGetViewBehaviorId(long id) : base()
        {
            this.filter = id;
        }
        internal EmrDocumentGetViewBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            V_EMR_DOCUMENT result = null; try
            {
                result = DAOWorker.EmrDocumentDAO.GetViewById(filter, new EmrDocumentViewFilterQuery().Query());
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
