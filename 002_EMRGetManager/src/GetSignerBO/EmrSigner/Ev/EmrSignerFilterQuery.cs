/*
 * Turns the filter's set properties into query conditions in two forms. Query builds LINQ
 * predicates over EMR_SIGNER and packs them, with sort settings, into an EmrSignerSO, while
 * ToQuery builds SQL condition strings. Each optional property adds one condition only when it
 * holds a value, and a keyword adds one condition that ORs substring matches over several text
 * columns. On any exception, both methods replace their conditions with a single ID test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System.Linq.Expressions;
using Inventec.Common.String;
using EMR.Filter;
using EMR.EFMODEL.DataModels;
using EMR.UTILITY;

namespace EMR.GetManager.GetSignerBO.EmrSigner.Ev
{
    /// <summary>
    /// The condition lists and order processor it fills are inherited fields, since they are
    /// assigned here without being declared.
    /// </summary>
    public class EmrSignerFilterQuery : EmrSignerFilter
    {
        /// <summary>
        /// Each call to Query or ToQuery appends to these lists, and only the error paths clear
        /// them, so a second call on one instance adds its conditions again.
        /// </summary>
        public EmrSignerFilterQuery()
        {
            listExpression = new List<Expression<Func<EMR_SIGNER, bool>>>();
            listExpressionSql = new List<string>();
            OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// The lambdas capture this, so they read the property values when the expression is
        /// evaluated, not when it is added to the list.
        /// </summary>
        internal EMR.DAO.StagingObject.EmrSignerSO Query()
        {
            EMR.DAO.StagingObject.EmrSignerSO SO = new EMR.DAO.StagingObject.EmrSignerSO();
            try
            {
                if (this.ID.HasValue)
                {
                    listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }
                // IsNullOrEmpty is used for these three, so a whitespace-only value still adds an
                // exact-match condition. LOGINNAME__EXACT and DEPARTMENT_CODE__EXACT below are
                // ignored when they hold only whitespace.
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }
                // An empty IDs list adds no condition, so it does not narrow the result.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                if (!string.IsNullOrWhiteSpace(this.LOGINNAME__EXACT))
                {
                    listExpression.Add(o => o.LOGINNAME == this.LOGINNAME__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.DEPARTMENT_CODE__EXACT))
                {
                    listExpression.Add(o => o.DEPARTMENT_CODE == this.DEPARTMENT_CODE__EXACT);
                }
                // Unlike IDs, an empty but non-null list is kept, and Contains on it matches no
                // rows.
                if (LOGINNAMEs != null)
                {
                    listExpression.Add(o => o.LOGINNAME != null && LOGINNAMEs.Contains(o.LOGINNAME));	
                }
                if (!string.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The keyword is normalized in place, so "  Ward A " becomes "ward a", and the
                    // captured lambda compares against that value. The property stays changed
                    // after the call. Each column is lowercased too, so matching ignores case.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    listExpression.Add(o => o.APP_CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.DEPARTMENT_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.DEPARTMENT_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.LOGINNAME.ToLower().Contains(this.KEY_WORD)
                        || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.TITLE.ToLower().Contains(this.KEY_WORD)
                        || o.USERNAME.ToLower().Contains(this.KEY_WORD)
                    );
                }
                SO.listEmrSignerExpression.AddRange(listExpression);
                SO.OrderField = OrderProcess.GetOrderField<EMR_SIGNER>(ORDER_FIELD);
                SO.OrderDirection = OrderProcess.GetOrderDirection(ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // Any exception drops the predicates gathered so far and leaves a single test
                // against NEGATIVE_ID, so the caller never receives a partial set of conditions.
                LogSystem.Error(ex);
                SO.listEmrSignerExpression.Clear();
                SO.listEmrSignerExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return SO;
        }

        /// <summary>
        /// Returns the instance's own list, with one SQL condition per set property. The strings
        /// carry no connecting keyword, so joining them is left to the caller.
        /// </summary>
        internal List<string> ToQuery()
        {
            try
            {
                if (this.ID.HasValue)
                {
                    // Numeric and time values are written unquoted, so ID 42 gives "ID = 42"; only
                    // text values go inside quotes.
                    listExpressionSql.Add(String.Format("ID = {0}", this.ID.Value));
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    listExpressionSql.Add(String.Format("IS_ACTIVE = {0}", this.IS_ACTIVE.Value));
                }
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    listExpressionSql.Add(String.Format("CREATE_TIME >= {0}", this.CREATE_TIME_FROM.Value));
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    listExpressionSql.Add(String.Format("CREATE_TIME <= {0}", this.CREATE_TIME_TO.Value));
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    listExpressionSql.Add(String.Format("MODIFY_TIME >= {0}", this.MODIFY_TIME_FROM.Value));
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    listExpressionSql.Add(String.Format("MODIFY_TIME <= {0}", this.MODIFY_TIME_TO.Value));
                }
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    listExpressionSql.Add(String.Format("CREATOR = '{0}' ", EscapeSql(this.CREATOR)));
                }
                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    listExpressionSql.Add(String.Format("MODIFIER = '{0}' ", EscapeSql(this.MODIFIER)));
                }
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    listExpressionSql.Add(String.Format("GROUP_CODE = '{0}' ", EscapeSql(this.GROUP_CODE)));
                }
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    listExpressionSql.Add(new DAO.Sql.SqlDAO().AddInClause(this.IDs, "%IN_CLAUSE%", "ID"));
                }
                if (!string.IsNullOrWhiteSpace(this.LOGINNAME__EXACT))
                {
                    listExpressionSql.Add(String.Format("LOGINNAME = '{0}'", EscapeSql(this.LOGINNAME__EXACT)));
                }
                if (!string.IsNullOrWhiteSpace(this.DEPARTMENT_CODE__EXACT))
                {
                    listExpressionSql.Add(String.Format("DEPARTMENT_CODE = '{0}'", EscapeSql(this.DEPARTMENT_CODE__EXACT)));
                }
                if (LOGINNAMEs != null)
                {
                    // Each login name is quoted after doubling its single quotes, e.g. O'Hara
                    // becomes 'O''Hara'. An empty but non-null LOGINNAMEs matches no rows, as in
                    // Query.
                    string expStr = "(" + string.Join(",", LOGINNAMEs.Select(s => String.Format("'{0}'", EscapeSql(s))).ToList()) + ")"; ;
                    listExpressionSql.Add(LOGINNAMEs.Count > 0 ? String.Format("LOGINNAME IN {0}", expStr) : "1 = 0");
                }
                if (!string.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // Each column condition comes from the Constant.keyWordSql template, with the
                    // escaped keyword as {0} and the column name as {1}.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    List<string> wheres = new List<string>();
                    wheres.Add(String.Format(Constant.keyWordSql, EscapeSql(KEY_WORD), "CREATOR"));
					wheres.Add(String.Format(Constant.keyWordSql, EscapeSql(KEY_WORD), "MODIFIER"));
					wheres.Add(String.Format(Constant.keyWordSql, EscapeSql(KEY_WORD), "DEPARTMENT_CODE"));
					wheres.Add(String.Format(Constant.keyWordSql, EscapeSql(KEY_WORD), "DEPARTMENT_NAME"));
					wheres.Add(String.Format(Constant.keyWordSql, EscapeSql(KEY_WORD), "LOGINNAME"));
					wheres.Add(String.Format(Constant.keyWordSql, EscapeSql(KEY_WORD), "TITLE"));
					// The seven column conditions are joined with OR and wrapped in parentheses,
					// so the keyword match stays one term beside the other conditions. That
					// combined string is added on the same line as the last column.
					wheres.Add(String.Format(Constant.keyWordSql, EscapeSql(KEY_WORD), "USERNAME"));	            listExpressionSql.Add(String.Format("({0})", string.Join(" OR ", wheres)));
                }
            }
            catch (Exception ex)
            {
                // As in Query, any exception drops all conditions built so far and leaves "ID =
                // -1" as the only one.
                LogSystem.Error(ex);
                listExpressionSql.Clear();
                listExpressionSql.Add("ID = -1");
            }
            return listExpressionSql;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. Null
        /// returns null, which String.Format writes as an empty string, giving ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
