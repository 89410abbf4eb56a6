/*
 * Turns the optional criteria on a sign-order view filter into a staging object that a query layer
 * can apply. The constructor must run first, because Query appends to the expression list and uses
 * the order processor that it creates. Query checks each criterion in a fixed sequence and adds
 * one predicate for every criterion that is set. It then copies those predicates into the result
 * together with the resolved sort field and direction. The list lives on the instance and is never
 * cleared before adding, so calling Query twice on the same object adds every predicate again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EMR.DAO.Base;
using EMR.DAO.StagingObject;
using EMR.Filter;
using EMR.EFMODEL.DataModels;
using Inventec.Common.Logging;

namespace EMR.GetManager.GetSignTempBO.EmrSignOrder.V
{
    public class EmrSignOrderViewFilterQuery : EmrSignOrderViewFilter
    {
        public EmrSignOrderViewFilterQuery()
            : base()
        {
            // Query calls Add on this list without checking it for null, so it relies on the list
            // existing here.
            this.listExpression = new List<Expression<Func<V_EMR_SIGN_ORDER, bool>>>();
            this.OrderProcess = new Inventec.Backend.MANAGER.OrderProcessorBase();
        }

        internal EmrSignOrderSO Query()
        {
            EmrSignOrderSO result = new EmrSignOrderSO();
            try
            {
                if (this.ID.HasValue)
                {
                	// These lambdas capture this rather than copying the values, so each filter
                	// value is read when the expression is compiled or translated, not when it is
                	// added.
                	Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.ID == this.ID.Value;
					listExpression.Add(expression);
                }
                if (this.IS_ACTIVE.HasValue) {
                	Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.IS_ACTIVE == this.IS_ACTIVE.Value;
					listExpression.Add(expression);
                } 
                // The inclusive FROM and exclusive FROM__GREATER bounds are independent, so both
                // can apply. With FROM set to 10 and FROM__GREATER set to 10, only rows with
                // CREATE_TIME above 10 pass.
                if (this.CREATE_TIME_FROM.HasValue)
		        {
		            Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value;								
					listExpression.Add(expression);
		        }
                 if (this.CREATE_TIME_FROM__GREATER.HasValue)
		        {
		            Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value;			
					listExpression.Add(expression);					
		        }
		       
		        // The upper bounds follow the same pattern: TO keeps equal values and TO__LESS
		        // excludes them.
		        if (this.CREATE_TIME_TO.HasValue)
		        {
		            Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value;								
					listExpression.Add(expression);
		        }
		        if (this.CREATE_TIME_TO__LESS.HasValue)
		        {
		            Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value;			
					listExpression.Add(expression);		
		        }
                if (this.MODIFY_TIME_FROM.HasValue)
		        {
		            Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value;								
					listExpression.Add(expression);
		        }
                 if (this.MODIFY_TIME_FROM__GREATER.HasValue)
		        {
		            Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value;			
					listExpression.Add(expression);					
		        }
		       
		        if (this.MODIFY_TIME_TO.HasValue)
		        {
		            Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value;								
					listExpression.Add(expression);
		        }
		        if (this.MODIFY_TIME_TO__LESS.HasValue)
		        {
		            Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value;			
					listExpression.Add(expression);		
		        }
                if (!string.IsNullOrEmpty(this.CREATOR))
                {
                    Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.CREATOR == this.CREATOR;
                    listExpression.Add(expression);
                }
                if (!string.IsNullOrEmpty(this.MODIFIER))
                {
                    Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.MODIFIER == this.MODIFIER;
                    listExpression.Add(expression);
                }
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.GROUP_CODE == this.GROUP_CODE;
                    listExpression.Add(expression);
                }
                // A non-null but empty IDs list still adds a predicate, and Contains on an empty
                // list matches no rows.
                if (!(this.IDs == null))
                {
                    Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => this.IDs.Contains(o.ID);
                    listExpression.Add(expression);
                }
                 if (this.SIGN_TEMP_ID.HasValue)
                {
                    Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.SIGN_TEMP_ID == this.SIGN_TEMP_ID.Value;
                    listExpression.Add(expression);
                }
                if (!(this.SIGN_TEMP_IDs == null))
                {
                    Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => this.SIGN_TEMP_IDs.Contains(o.SIGN_TEMP_ID);
                    listExpression.Add(expression);
                }
                // The explicit null test on the row keeps rows with no signer out of the result.
                if (this.SIGNER_ID != null)
                {
                    Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.SIGNER_ID != null && o.SIGNER_ID == this.SIGNER_ID;
                    listExpression.Add(expression);
                }
                if (!(this.SIGNER_IDs == null))
                {
                    Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.SIGNER_ID != null && this.SIGNER_IDs.Contains(o.SIGNER_ID.Value);
                    listExpression.Add(expression);
                }
                // A null flag adds no filter. True keeps rows whose value is 1. False keeps rows
                // whose value is null or anything other than 1, such as 0 or 2.
                if (this.IS_PATIENT_SIGN != null)
                {
                    if ((bool)this.IS_PATIENT_SIGN)
                    {
                        Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.IS_PATIENT_SIGN != null && o.IS_PATIENT_SIGN == 1;
                        listExpression.Add(expression);
                    }
                    else
                    {
                        Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.IS_PATIENT_SIGN == null || o.IS_PATIENT_SIGN != 1;
                        listExpression.Add(expression);
                    }
                }

                if (!String.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The keyword is written back onto the filter, so the captured closure sees
                    // the normalized value. An input of "  Abc " becomes "abc". Because both sides
                    // are lowercased, the substring match ignores case.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // A row passes if any one of the listed text columns contains the keyword.
                    Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o =>
                        o.APP_CREATOR.ToLower().Contains(this.KEY_WORD) ||
                        o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD) ||
                        o.CREATOR.ToLower().Contains(this.KEY_WORD) ||
                        o.GROUP_CODE.ToLower().Contains(this.KEY_WORD) ||
                        o.MODIFIER.ToLower().Contains(this.KEY_WORD) ||
                        o.DEPARTMENT_NAME.ToLower().Contains(this.KEY_WORD) ||
                        o.LOGINNAME.ToLower().Contains(this.KEY_WORD) ||
                        o.SIGN_TEMP_CODE.ToLower().Contains(this.KEY_WORD) ||
                        o.SIGN_TEMP_NAME.ToLower().Contains(this.KEY_WORD) ||
                        o.TITLE.ToLower().Contains(this.KEY_WORD) ||
                        o.USERNAME.ToLower().Contains(this.KEY_WORD);
                    listExpression.Add(expression);
                }

                // Only at this point do the accumulated predicates reach the result. Earlier steps
                // build them in the instance list.
                result.listVEmrSignOrderExpression.AddRange(this.listExpression);

                // The requested field name is resolved against the V_EMR_SIGN_ORDER type, and the
                // direction is resolved separately.
                result.OrderField = OrderProcess.GetOrderField<V_EMR_SIGN_ORDER>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the partial predicate list is discarded. If the
                // failure happens before the ordering lines, the sort settings stay unset.
                LogSystem.Error(ex);
                result.listVEmrSignOrderExpression.Clear();
                // A single predicate comparing ID with NEGATIVE_ID replaces whatever filters were
                // built.
                Expression<Func<V_EMR_SIGN_ORDER, bool>> expression = o => o.ID == NEGATIVE_ID;
                result.listVEmrSignOrderExpression.Add(expression);
            }
            return result;
        }
    }
}
