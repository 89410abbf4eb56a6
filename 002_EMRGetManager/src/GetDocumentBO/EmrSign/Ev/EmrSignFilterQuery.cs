/*
 * Turns the properties of a sign filter into LINQ conditions on EMR_SIGN rows and returns them,
 * with the ordering, in an EmrSignSO. The constructor prepares the condition list and order
 * processor, and Query adds one condition for each property that holds a value. The filters cover
 * document, version, flow and status IDs, sign and reject time and date ranges, exact login,
 * department and patient codes, whether a sign time exists, and a keyword. The watermark reader
 * uses this class with DOCUMENT_ID set and NUM_ORDER ascending. An exception is logged and leaves
 * only the NEGATIVE_ID condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;

namespace EMR.GetManager.GetDocumentBO.EmrSign.Ev
{
    public class EmrSignFilterQuery : EmrSignFilter
    {
        public EmrSignFilterQuery()
        {
            // Query appends every condition here before copying them into the result.
            this.listExpression = new List<Expression<Func<EMR_SIGN, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal EmrSignSO Query()
        {
            EmrSignSO result = new EmrSignSO();
            try
            {
                // Each lambda captures this. A property is read when the DAO evaluates the
                // expression, not when the condition is added.
                if (this.ID.HasValue)
                {
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                // FROM and TO are inclusive, and FROM__GREATER and TO__LESS exclusive. MODIFY_TIME
                // below follows the same pattern independently.
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
                }
                // Null or empty user and group values are skipped. Whitespace-only ones still add
                // an exact match.
                if (!string.IsNullOrEmpty(this.CREATOR))
                {
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!string.IsNullOrEmpty(this.MODIFIER))
                {
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!string.IsNullOrEmpty(this.GROUP_CODE))
                {
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }
                // A null list adds nothing; an empty list matches no rows.
                if (this.IDs != null)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                // DOCUMENT_ID is compared with no HasValue test on the row, unlike VERSION_ID,
                // FLOW_ID and SIGN_STT_ID below. A null DOCUMENT_IDs list adds nothing, and an
                // empty one matches no row.
                if (this.DOCUMENT_ID.HasValue)
                {
                    this.listExpression.Add(o => o.DOCUMENT_ID == this.DOCUMENT_ID.Value);
                }
                if (this.DOCUMENT_IDs != null)
                {
                    this.listExpression.Add(o => this.DOCUMENT_IDs.Contains(o.DOCUMENT_ID));
                }
                if (this.VERSION_ID.HasValue)
                {
                    // The HasValue test means a sign with no VERSION_ID never matches VERSION_ID
                    // or VERSION_IDs, whatever value is requested. The same applies to FLOW_ID and
                    // SIGN_STT_ID below.
                    this.listExpression.Add(o => o.VERSION_ID.HasValue && o.VERSION_ID == this.VERSION_ID.Value);
                }
                if (this.VERSION_IDs != null)
                {
                    this.listExpression.Add(o => o.VERSION_ID.HasValue && this.VERSION_IDs.Contains(o.VERSION_ID.Value));
                }
                if (this.FLOW_ID.HasValue)
                {
                    this.listExpression.Add(o => o.FLOW_ID.HasValue && o.FLOW_ID == this.FLOW_ID.Value);
                }
                if (this.FLOW_IDs != null)
                {
                    this.listExpression.Add(o => o.FLOW_ID.HasValue && this.FLOW_IDs.Contains(o.FLOW_ID.Value));
                }
                if (this.SIGN_STT_ID.HasValue)
                {
                    this.listExpression.Add(o => o.SIGN_STT_ID.HasValue && o.SIGN_STT_ID == this.SIGN_STT_ID.Value);
                }
                if (this.SIGN_STT_IDs != null)
                {
                    this.listExpression.Add(o => o.SIGN_STT_ID.HasValue && this.SIGN_STT_IDs.Contains(o.SIGN_STT_ID.Value));
                }
                if (this.SIGN_TIME_FROM.HasValue)
                {
                    // Both ends are inclusive. For example, SIGN_TIME_FROM = 100 and SIGN_TIME_TO
                    // = 200 add conditions met by SIGN_TIME 100 and 200 alike. An unsigned row,
                    // with SIGN_TIME null, fails either condition.
                    this.listExpression.Add(o => o.SIGN_TIME.HasValue && o.SIGN_TIME.Value >= this.SIGN_TIME_FROM.Value);
                }
                if (this.SIGN_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.SIGN_TIME.HasValue && o.SIGN_TIME.Value <= this.SIGN_TIME_TO.Value);
                }
                if (this.SIGN_DATE_FROM.HasValue)
                {
                    // SIGN_DATE has its own pair of bounds, separate from SIGN_TIME. Setting both
                    // pairs adds four conditions.
                    this.listExpression.Add(o => o.SIGN_DATE.HasValue && o.SIGN_DATE.Value >= this.SIGN_DATE_FROM.Value);
                }
                if (this.SIGN_DATE_TO.HasValue)
                {
                    this.listExpression.Add(o => o.SIGN_DATE.HasValue && o.SIGN_DATE.Value <= this.SIGN_DATE_TO.Value);
                }
                if (this.REJECT_TIME_FROM.HasValue)
                {
                    // The reject time and date bounds work like the sign ones. A row that was
                    // never rejected, with REJECT_TIME or REJECT_DATE null, fails every one of
                    // them.
                    this.listExpression.Add(o => o.REJECT_TIME.HasValue && o.REJECT_TIME.Value >= this.REJECT_TIME_FROM.Value);
                }
                if (this.REJECT_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.REJECT_TIME.HasValue && o.REJECT_TIME.Value <= this.REJECT_TIME_TO.Value);
                }
                if (this.REJECT_DATE_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.REJECT_DATE.HasValue && o.REJECT_DATE.Value >= this.REJECT_DATE_FROM.Value);
                }
                if (this.REJECT_DATE_TO.HasValue)
                {
                    this.listExpression.Add(o => o.REJECT_DATE.HasValue && o.REJECT_DATE.Value <= this.REJECT_DATE_TO.Value);
                }
                if (!string.IsNullOrWhiteSpace(this.LOGINNAME__EXACT))
                {
                    // The exact login, department and patient codes are compared as given, with no
                    // trimming or case change. Whitespace-only values add nothing.
                    this.listExpression.Add(o => o.LOGINNAME == this.LOGINNAME__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.DEPARTMENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.DEPARTMENT_CODE == this.DEPARTMENT_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.PATIENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.PATIENT_CODE == this.PATIENT_CODE__EXACT);
                }
                if (this.HAS_SIGN_TIME.HasValue)
                {
                    // HAS_SIGN_TIME separates signs by whether SIGN_TIME is set. With
                    // HAS_SIGN_TIME false and a SIGN_TIME bound also set, no row can meet both
                    // conditions.
                    if (this.HAS_SIGN_TIME.Value)
                    {
                        this.listExpression.Add(o => o.SIGN_TIME.HasValue);
                    }
                    else
                    {
                        this.listExpression.Add(o => !o.SIGN_TIME.HasValue);
                    }
                }
                if (!string.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The keyword is lowered and trimmed back into KEY_WORD, so " Nguyen " is
                    // stored as "nguyen". A sign matches when any one of the listed columns
                    // contains it after lowering, whether that column is a name, code, room field,
                    // title or reject reason.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    this.listExpression.Add(o => o.APP_CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.DEPARTMENT_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.DEPARTMENT_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.FIRST_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.LAST_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.LOGINNAME.ToLower().Contains(this.KEY_WORD)
                        || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.PATIENT_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.REJECT_REASON.ToLower().Contains(this.KEY_WORD)
                        || o.TITLE.ToLower().Contains(this.KEY_WORD)
                        || o.USERNAME.ToLower().Contains(this.KEY_WORD)
                        || o.VIR_PATIENT_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.ROOM_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.ROOM_TYPE_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.ROOM_NAME.ToLower().Contains(this.KEY_WORD));
                }

                result.listEmrSignExpression.AddRange(this.listExpression);
                // The order processor is given EMR_SIGN as the entity type. For the watermark
                // reader, ORDER_FIELD is "NUM_ORDER" and ORDER_DIRECTION is "ASC".
                result.OrderField = this.OrderProcess.GetOrderField<EMR_SIGN>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // If an order lookup throws, the conditions have already been copied over. The
                // catch therefore clears them, so only NEGATIVE_ID remains in the returned staging
                // object.
                LogSystem.Error(ex);
                // Drop any partly built conditions: the query must match nothing.
                result.listEmrSignExpression.Clear();
                result.listEmrSignExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
