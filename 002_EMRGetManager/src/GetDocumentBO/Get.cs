/*
 * Routes a plain-entity read to the right per-table factory. Execute<T> tests which TypeCollection
 * list holds the requested result type T, then hands the stored filter object to that table's
 * factory. The factory picks an id, id-list, code or filter-query lookup from the object's runtime
 * type. The returned IGet has not run yet; calling its Get performs the DAO read.
 */
using EMR.GetManager.GetDocumentBO.EmrAttachment.Ev;
using EMR.GetManager.GetDocumentBO.EmrDocument.Ev;
using EMR.GetManager.GetDocumentBO.EmrDocumentContent.Ev;
using EMR.GetManager.GetDocumentBO.EmrDocumentGroup.Ev;
using EMR.GetManager.GetDocumentBO.EmrDocumentType.Ev;
using EMR.GetManager.GetDocumentBO.EmrOfflineSign.Ev;
using EMR.GetManager.GetDocumentBO.EmrRelation.Ev;
using EMR.GetManager.GetDocumentBO.EmrSign.Ev;
using EMR.GetManager.GetDocumentBO.EmrVersion.Ev;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Linq;

namespace EMR.GetManager.GetDocumentBO
{
    class Get : BusinessBase
    {
        /// <summary>
        /// The caller's filter, passed untouched to whichever factory is chosen. Its runtime type,
        /// not T, decides the lookup kind.
        /// </summary>
        private object entity;

        internal Get(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet result = null;
            try 
	        {	        
		        // Branches are tried in order, and the first list containing T wins; each type
		        // sits in only one list, so the order does not change the result. Example: T =
		        // List<EMR_SIGN> with entity List<long>{1, 2} matches EmrSign and yields an
		        // id-list sign lookup.
		        if (TypeCollection.EmrDocument.Contains(typeof(T)))
                {
                    result = EmrDocumentGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrDocumentType.Contains(typeof(T)))
                {
                    result = EmrDocumentTypeGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrSign.Contains(typeof(T)))
                {
                    result = EmrSignGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrVersion.Contains(typeof(T)))
                {
                    result = EmrVersionGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrRelation.Contains(typeof(T)))
                {
                    result = EmrRelationGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrOfflineSign.Contains(typeof(T)))
                {
                    result = EmrOfflineSignGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrDocumentGroup.Contains(typeof(T)))
                {
                    result = EmrDocumentGroupGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrAttachment.Contains(typeof(T)))
                {
                    result = EmrAttachmentGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrDocumentContent.Contains(typeof(T)))
                {
                    result = EmrDocumentContentGetBehaviorFactory.MakeIGet(param, entity);
                }
                else
                {
                    // A T outside these nine lists is only warned about, and the method returns
                    // null without setting HasException.
                    Inventec.Common.Logging.LogSystem.Warn("Type Do not in TypeCollection - GetDocumentBO." + (this.ClassName ?? "") + Inventec.Common.Logging.LogUtil.TraceData(". Type", typeof(T)));
                }
	        }
	        catch (Exception ex)
	        {
		        // An exception here does set HasException, which the unmatched-type branch above
		        // does not.
		        Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
		        result = null;
	        }
            return result;
        }
    }
}
