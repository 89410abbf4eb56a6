using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Renvelio.Backend.MANAGER;
using Renvelio.Common.Logging;
using Renvelio.Core;
using Renvelio.Token.ResourceSystem;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentGroup.Ev
{
    partial class EmrDocumentGroupGetBehaviorFilterQuery : BusinessBase, IGet
    {
        /// <summary>
        /// This constructor skips base(param), so param is whatever BusinessBase holds without one.
        /// </summary>
        internal EmrDocumentGroupGetBehaviorFilterQuery(EmrDocumentGroupFilterQuery filter)
        {
            filterQuery = filter;
        }

        internal EmrDocumentGroupGetBehaviorFilterQuery(CommonParam param, EmrDocumentGroupFilterQuery filter)
            : base(param)
        {
            filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_DOCUMENT_GROUP> result = null;
            try
            {
                
                // filterQuery is declared in another part of this partial class; if it is null the
                // call throws and the result is null.
                result = DAOWorker.EmrDocumentGroupDAO.Get(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Marks an error-caused null so callers can tell it apart from an empty result.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
