/*
 * Looks up a single EMR_DOCUMENT by its code through the document DAO, with the default query
 * settings from a new EmrDocumentFilterQuery. Any exception is logged, sets param.HasException and
 * yields null, so a caller checks that flag to tell a failure from an empty lookup.
 */
using EMR.EFMODEL.DataModels;
using Inventec.Core;
using Inventec.Backend.MANAGER;
using System;
using EMR.DAO.Base;
using EMR.Filter;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Ev
{
    class EmrDocumentGetBehaviorCode : BusinessBase, IGet
    {
        private string filter;
        internal EmrDocumentGetBehaviorCode(string code) : base()
        {
            this.filter = code;
        }
        internal EmrDocumentGetBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            this.filter = code;
        }

        object IGet.Get()
        {
            EMR_DOCUMENT result = null; try
            {
                result = DAOWorker.EmrDocumentDAO.GetByCode(filter, new EmrDocumentFilterQuery().Query());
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
