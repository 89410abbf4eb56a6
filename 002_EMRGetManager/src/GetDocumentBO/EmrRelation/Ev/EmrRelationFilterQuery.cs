/*
 * Turns the filter's optional properties into LINQ predicates over EMR_RELATION and packs them,
 * with sort settings, into an EmrRelationSO for the data layer. Each set property adds one
 * predicate to listExpression, and unset ones add nothing. Query reads the inherited filter
 * values, so they must be set before it is called. If building fails, the result holds a single ID
 * == FilterBase.NEGATIVE_ID predicate instead of the partial list, and the caller still gets a
 * result object rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EMR.EFMODEL.DataModels;
using EMR.DAO.StagingObject;
using EMR.Filter;

namespace EMR.GetManager.GetDocumentBO.EmrRelation.Ev
{
    public class EmrRelationFilterQuery : EmrRelationFilter
    {
        /// <summary>
        /// Creates the predicate list and order processor that Query depends on.
        /// </summary>
        public EmrRelationFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<EMR_RELATION, bool>>>();
            this.OrderProcess = new Inventec.Backend.MANAGER.OrderProcessorBase();
        }

        internal EMR.DAO.StagingObject.EmrRelationSO Query()
        {
            EMR.DAO.StagingObject.EmrRelationSO result = new EMR.DAO.StagingObject.EmrRelationSO();
            try
            {
                // The lambdas capture this, so each property is read when the expression runs, not
                // when it is added.
                if (this.ID.HasValue)
                    listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    listExpression.Add(o => o.IS_ACTIVE == (int)this.IS_ACTIVE.Value);
                // FROM and TO bounds include the given value, while __GREATER and __LESS exclude
                // it: a CREATE_TIME of 5 passes CREATE_TIME_FROM = 5 but fails
                // CREATE_TIME_FROM__GREATER = 5.
                if (this.CREATE_TIME_FROM.HasValue)
                    listExpression.Add(o => o.CREATE_TIME >= CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                    listExpression.Add(o => o.CREATE_TIME > CREATE_TIME_FROM__GREATER.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    listExpression.Add(o => o.CREATE_TIME <= CREATE_TIME_TO.Value);
                if (this.CREATE_TIME_TO__LESS.HasValue)
                    listExpression.Add(o => o.CREATE_TIME < CREATE_TIME_TO__LESS.Value);
                if (this.MODIFY_TIME_FROM.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME >= MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME > MODIFY_TIME_FROM__GREATER.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME <= MODIFY_TIME_TO.Value);
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME < MODIFY_TIME_TO__LESS.Value);
                // Only null or "" skip this filter, so a whitespace-only CREATOR is still
                // compared.
                if (!String.IsNullOrEmpty(this.CREATOR))
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);

                // An empty but non-null IDs list still adds a predicate, and no row can match it.
                if (this.IDs != null)
                    listExpression.Add(o => this.IDs.Contains(o.ID));

                if (!String.IsNullOrWhiteSpace(this.RELATION_CODE__EXACT))
                    listExpression.Add(o => o.RELATION_CODE == this.RELATION_CODE__EXACT);

                if (!String.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The trimmed, lowercased value is written back to KEY_WORD. For example, "
                    // Abc " becomes "abc", which matches a RELATION_NAME of "XABCY".
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();

                    // A row is kept if any one of these seven columns contains the keyword,
                    // ignoring case.
                    listExpression.Add(o =>
                           (o.APP_CREATOR.ToLower().Contains(this.KEY_WORD)
                           || o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD)
                           || o.CREATOR.ToLower().Contains(this.KEY_WORD)
                           || o.RELATION_CODE.ToLower().Contains(this.KEY_WORD)
                           || o.RELATION_NAME.ToLower().Contains(this.KEY_WORD)
                           || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)
                           || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                       ));
                }

                result.listEmrRelationExpression.AddRange(this.listExpression);

                // Converts the requested field name and direction into the ordering used by the
                // data layer.
                result.OrderField = OrderProcess.GetOrderField<EMR.EFMODEL.DataModels.EMR_RELATION>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.listEmrRelationExpression.Clear();
                result.listEmrRelationExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID);
            }
            return result;
        }
    }
}
