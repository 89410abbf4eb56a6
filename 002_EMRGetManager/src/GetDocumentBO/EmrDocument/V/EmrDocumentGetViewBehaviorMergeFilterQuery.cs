/*
 * Returns document view rows and can collapse merged documents into one row per merge group within
 * each treatment. With IS_MERGE true and a treatment id or ids, it loads every document of those
 * treatments in the requested order. It keeps unmerged rows as they are and picks one
 * representative per merge code. It then applies the type, signer, rejecter and delete filters and
 * pages the result in memory. Otherwise it runs a normal view query.
 */
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using EMR.DAO.Base;
using Inventec.Common.Logging;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.V
{
    partial class EmrDocumentGetViewBehaviorMergeFilterQuery : Inventec.Backend.MANAGER.BusinessBase, IGet
    {
        private EmrDocumentMergeViewFilterQuery filterQuery;
        internal EmrDocumentGetViewBehaviorMergeFilterQuery(EmrDocumentMergeViewFilterQuery filter) : base()
        {
            this.filterQuery = filter;
        }
        internal EmrDocumentGetViewBehaviorMergeFilterQuery(CommonParam param, EmrDocumentMergeViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            // The list starts empty, so the merge path returns an empty list rather than null when
            // no treatment is given or no documents are found; only an exception gives null.
            List<V_EMR_DOCUMENT> result = new List<V_EMR_DOCUMENT>();
            try
            {
                if (filterQuery.IS_MERGE.HasValue && filterQuery.IS_MERGE.Value)
                {
                    if ((filterQuery.TREATMENT_ID.HasValue || this.IsNotNullOrEmpty(filterQuery.TREATMENT_IDs)))
                    {
                        // Keys look like "DOC_CODE_<code>" or "MER_CODE_<treatment>_<code>", so an unmerged
                        // document and a merge group share one dictionary without clashing, even
                        // when a document code equals a merge code.
                        string format = "{0}_{1}";
                        string prefixDocCode = "DOC_CODE";
                        string prefixMerCode = "MER_CODE";

                        Dictionary<string, V_EMR_DOCUMENT> rs = new Dictionary<string, V_EMR_DOCUMENT>();
                        // This local CommonParam hides base.param in this block, so the caller's
                        // Start and Limit never reach the DAO. Every document of the treatments is
                        // loaded, and paging is done further down on base.param after merging.
                        CommonParam param = new CommonParam();
                        // Only the treatment scope and the ordering fields are copied. The type,
                        // signer, rejecter and delete conditions are applied after merging, to the
                        // representatives rather than to raw rows.
                        EmrDocumentMergeViewFilterQuery filterTemp = new EmrDocumentMergeViewFilterQuery();
                        // TREATMENT_ID takes precedence when both it and TREATMENT_IDs are set.
                        if (filterQuery.TREATMENT_ID.HasValue)
                        {
                            filterTemp.TREATMENT_ID = filterQuery.TREATMENT_ID.Value;
                        }
                        else
                        {
                            filterTemp.TREATMENT_IDs = filterQuery.TREATMENT_IDs;
                        }

                        filterTemp.ORDER_DIRECTION = filterQuery.ORDER_DIRECTION;
                        filterTemp.ORDER_FIELD = filterQuery.ORDER_FIELD;
                        filterTemp.ORDER_DIRECTION1 = filterQuery.ORDER_DIRECTION1;
                        filterTemp.ORDER_FIELD1 = filterQuery.ORDER_FIELD1;
                        filterTemp.ORDER_DIRECTION2 = filterQuery.ORDER_DIRECTION2;
                        filterTemp.ORDER_FIELD2 = filterQuery.ORDER_FIELD2;
                        filterTemp.ORDER_DIRECTION3 = filterQuery.ORDER_DIRECTION3;
                        filterTemp.ORDER_FIELD3 = filterQuery.ORDER_FIELD3;
                        filterTemp.ORDER_DIRECTION4 = filterQuery.ORDER_DIRECTION4;
                        filterTemp.ORDER_FIELD4 = filterQuery.ORDER_FIELD4;

                        var documents = DAOWorker.EmrDocumentDAO.GetView(filterTemp.Query(), param);

                        if (this.IsNotNullOrEmpty(documents))
                        {
                            // Grouping by treatment keeps the same merge code in different
                            // treatments as separate groups.
                            List<IGrouping<long, V_EMR_DOCUMENT>> treatments = documents.GroupBy(g => g.TREATMENT_ID).ToList();
                            foreach (var treatment in treatments)
                            {
                                List<V_EMR_DOCUMENT> temps = treatment.ToList();

                                foreach (var item in temps)
                                {
                                    // A row joins a merge group only if it has a nonblank
                                    // MERGE_CODE, IS_DELETE is not 1 and REJECTER is blank. Any
                                    // other row stands alone: its MERGE_CODE is cleared on the
                                    // loaded entity and it is keyed by document code, so a later
                                    // row with the same code replaces an earlier one.
                                    if (!(!String.IsNullOrWhiteSpace(item.MERGE_CODE) && item.IS_DELETE != 1 && String.IsNullOrWhiteSpace(item.REJECTER)))
                                    {
                                        item.MERGE_CODE = null;
                                        var key = String.Format(format, prefixDocCode, item.DOCUMENT_CODE);
                                        rs[key] = item;
                                    }
                                    else
                                    {
                                        var key = String.Format(format, prefixMerCode, treatment.Key + "_" + item.MERGE_CODE);
                                        // Once a merge group has a representative, its remaining
                                        // members are skipped.
                                        if (rs.ContainsKey(key))
                                        {
                                            continue;
                                        }

                                        // The current item meets these same conditions, so mers
                                        // holds at least that item and firstItem below is never
                                        // null.
                                        var mers = temps.Where(o => o.MERGE_CODE == item.MERGE_CODE && o.IS_DELETE != 1 && String.IsNullOrWhiteSpace(o.REJECTER)).ToList();

                                        V_EMR_DOCUMENT firstItem = null;

                                        // Members still awaiting a signer (nonblank NEXT_SIGNER or
                                        // a set NEXT_FLOW_ID) take priority, and within the chosen
                                        // set the highest DOCUMENT_CODE in string order wins.
                                        // Example: with members 0003, 0005 and 0007 where only
                                        // 0003 awaits a signer, 0003 is picked; if none awaits a
                                        // signer, 0007 is picked.
                                        if (mers.Any(a => !String.IsNullOrWhiteSpace(a.NEXT_SIGNER) || a.NEXT_FLOW_ID.HasValue))
                                        {
                                            firstItem = mers.Where(o => !String.IsNullOrWhiteSpace(o.NEXT_SIGNER) || o.NEXT_FLOW_ID.HasValue).OrderByDescending(d => d.DOCUMENT_CODE).FirstOrDefault();
                                        }
                                        else
                                        {
                                            firstItem = mers.OrderByDescending(o => o.DOCUMENT_CODE).FirstOrDefault();
                                        }

                                        // All members share item's MERGE_CODE, so this key is the
                                        // same one checked above.
                                        key = String.Format(format, prefixMerCode, treatment.Key + "_" + firstItem.MERGE_CODE);
                                        rs[key] = firstItem;
                                    }
                                }
                            }

                            result = rs.Select(s => s.Value).ToList();

                            if (filterQuery.DOCUMENT_TYPE_ID.HasValue)
                            {
                                result = result.Where(o => o.DOCUMENT_TYPE_ID == filterQuery.DOCUMENT_TYPE_ID.Value).ToList();
                            }

                            if (filterQuery.HAS_NEXT_SIGNER.HasValue)
                            {
                                if (filterQuery.HAS_NEXT_SIGNER.Value == true)
                                {
                                    result = result.Where(o => !String.IsNullOrWhiteSpace(o.NEXT_SIGNER) || o.NEXT_FLOW_ID.HasValue).ToList();
                                }
                                else
                                {
                                    result = result.Where(o => String.IsNullOrWhiteSpace(o.NEXT_SIGNER) && !o.NEXT_FLOW_ID.HasValue).ToList();
                                }
                            }

                            // Merge representatives never have a rejecter or IS_DELETE 1, so
                            // HAS_REJECTER true and IS_DELETE true below can keep only standalone
                            // rows.
                            if (filterQuery.HAS_REJECTER.HasValue)
                            {
                                if (filterQuery.HAS_REJECTER.Value == true)
                                {
                                    result = result.Where(o => !String.IsNullOrWhiteSpace(o.REJECTER)).ToList();
                                }
                                else
                                {
                                    result = result.Where(o => String.IsNullOrWhiteSpace(o.REJECTER)).ToList();
                                }
                            }

                            if (filterQuery.IS_DELETE.HasValue)
                            {
                                if (filterQuery.IS_DELETE.Value == true)
                                {
                                    result = result.Where(o => o.IS_DELETE == 1).ToList();
                                }
                                else
                                {
                                    result = result.Where(o => o.IS_DELETE != 1).ToList();
                                }
                            }

                            // Count is the total after merging and filtering but before paging.
                            // Example: 25 rows with Start 20 and Limit 10 give Count 25 and return
                            // 5 rows.
                            base.param.Count = result.Count;

                            // A missing Start means 0, and a missing Limit means no limit.
                            var skip = base.param.Start.HasValue ? base.param.Start.Value : 0;
                            var take = base.param.Limit.HasValue ? base.param.Limit.Value : int.MaxValue;
                            result = result.Skip(skip).Take(take).ToList();
                        }
                    }
                    else
                    {
                        LogSystem.Info("IsMerge is true but TreatmentId is null. \n" + LogUtil.TraceData("Filter", filterQuery));
                    }
                }
                else
                {
                    // Without IS_MERGE the whole filter and the caller's param go straight to the
                    // DAO, and none of the in-memory merging, filtering or paging above is
                    // applied.
                    result = DAOWorker.EmrDocumentDAO.GetView(filterQuery.Query(), base.param);
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // This is base.param, because the local param from the merge block is out of scope
                // here.
                param.HasException = true;
                result = null;
            }

            return result;
        }
    }
}
