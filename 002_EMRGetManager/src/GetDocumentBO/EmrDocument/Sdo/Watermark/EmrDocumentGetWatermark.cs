using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using EMR.GetManager.GetDocumentBO.EmrDocument.V;
using EMR.GetManager.GetDocumentBO.EmrSign.Ev;
using EMR.SDO;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Sdo.Watermark
{
    /// <summary>
    /// The document found by DOCUMENT_ID, else by DOCUMENT_CODE__EXACT, with its signs in sign
    /// order; null when there is no such document.
    /// </summary>
    class EmrDocumentGetWatermark : BusinessBase, IGet
    {
        private EmrDocumentWatermarkFilter filter;

        internal EmrDocumentGetWatermark(CommonParam param, EmrDocumentWatermarkFilter filter)
            : base(param)
        {
            this.filter = filter;
        }

        object IGet.Get()
        {
            EmrDocumentWatermarkSDO result = null;
            try
            {
                V_EMR_DOCUMENT document = filter.DOCUMENT_ID.HasValue
                    ? DAOWorker.EmrDocumentDAO.GetViewById(filter.DOCUMENT_ID.Value, new EmrDocumentViewFilterQuery().Query())
                    : DAOWorker.EmrDocumentDAO.GetViewByCode(filter.DOCUMENT_CODE__EXACT, new EmrDocumentViewFilterQuery().Query());
                if (document != null)
                {
                    EmrSignFilterQuery signFilter = new EmrSignFilterQuery() { DOCUMENT_ID = document.ID, ORDER_FIELD = "NUM_ORDER", ORDER_DIRECTION = "ASC" };
                    // A fresh CommonParam, as the merge view does, so the caller's paging neither cuts the signs
                    // nor overwrites param.Count.
                    List<EMR_SIGN> signs = DAOWorker.EmrSignDAO.Get(signFilter.Query(), new CommonParam());
                    if (filter.IS_INCLUDE_POINT != true)
                    {
                        // The page and position of each sign are given only on request.
                        foreach (EMR_SIGN sign in signs)
                        {
                            sign.PAGE_NUMBER = null;
                            sign.MAX_PAGE_NUMBER = null;
                            sign.COOR_X_RECTANGLE = null;
                            sign.COOR_Y_RECTANGLE = null;
                        }
                    }
                    result = new EmrDocumentWatermarkSDO() { Document = document, Signs = signs };
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
